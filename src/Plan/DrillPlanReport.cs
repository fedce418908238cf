/*
 * Maps only the report column of the crs.v_drill_plan view, holding the report as raw bytes apart
 * from the header fields read from that view.
 */
using Newtonsoft.Json;
using System.Linq.Expressions;
using LinqToDB.Mapping;

namespace DrillProject.Data.Plan
{
    /// <summary>
    /// Отчет
    /// </summary>
    [Table(Schema = "crs", Name = "v_drill_plan")]
    public class DrillPlanReport : Base.BaseObject
    {
        /// <summary>
        /// Отчет
        /// </summary>
        [JsonIgnore]
        [Column("report")]
        public byte[] Report
        {
            get { return this._report; }
            // Arrays compare by reference, so a new array with the same bytes still raises a
            // change.
            set { if (this._report != value) { this._report = value; RaisePropertyChanged(() => this.Report); } }
        }

        #region Поля

        private byte[] _report;

        #endregion

    }
}
