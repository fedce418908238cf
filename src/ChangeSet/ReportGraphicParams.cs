/*
 * Wraps an array of SettingGraphicParam values in one object; the array starts null.
 */
using DrillProject.Data.Setting;

namespace DrillProject.Data.ChangeSet
{
    public class ReportGraphicParams
    {
        /// <summary>
        /// Параметры подписей графиков 
        /// </summary>
        public SettingGraphicParam[] RefReportGraphicParams { get; set; }
    }
}
