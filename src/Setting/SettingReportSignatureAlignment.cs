/*
 * Gives vertical and horizontal placement options for a report signature; the first member of each
 * is the enum's default value.
 */
namespace DrillProject.Data.Setting
{
    using Base;
    using BLToolkit.DataAccess;
    using LinqToDB.Mapping;

    public enum SettingReportSignatureVerticalAlignment
    {
        Bottom,
        Top,
    }

    public enum SettingReportSignatureHorizontalAlignment
    {
        Left,
        Center,
        Right,
    }
}
