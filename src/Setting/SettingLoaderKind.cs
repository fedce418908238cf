/*
 * Enumerates setting kinds, grouped by prefix into object-loader and estimate-loader entries, each
 * named for what it configures.
 */
namespace DrillProject.Data.Setting
{
    public enum SettingLoaderKind
    {
        LoaderObjects_ColumnsAndRows,
        LoaderObjects_WellKind,
        LoaderObjects_WellCategory,
        LoaderObjects_HasPilot,
        LoaderObjects_Hydrofracturing,
        LoaderObjects_HasGas,
        LoaderEstimates_ColumnsAndRows,
        LoaderEstimates_WellProperties,
        LoaderEstimates_RigModel,
    }
}
