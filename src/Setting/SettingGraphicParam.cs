/*
 * Holds one row of the CRS.ui_graphic_params_settings table: a drill plan, a user, a report type,
 * a work item and four optional flags. LinqToDB maps each property to the named column, and
 * Newtonsoft.Json gives each an underscore-prefixed JSON name, several with a capital letter after
 * the underscore. Every setter skips a value equal to the current one and raises a change
 * notification through the base class only after storing a new one.
 */
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;
using System.Linq.Expressions;
using DrillProject.Data.Base;

namespace DrillProject.Data.Setting
{
    [Table(Schema = "CRS", Name = "ui_graphic_params_settings")]
    public class SettingGraphicParam : BaseObject
    {

        private Guid? _planId;
        [JsonProperty("_planId")]
        [Column("uidDrillPlan")]
        public Guid? PlanId
        {
            get { return _planId; }
            set
            {
                if (_planId != value)
                {
                    _planId = value;
                    RaisePropertyChanged(() => PlanId);
                }
            }
        }

        /// <summary>
        /// The user key is kept as a string, unlike the Guid keys beside it; string inequality is
        /// ordinal, so a change in letter case alone counts as a new value and raises a
        /// notification.
        /// </summary>
        private string _userId;

        [JsonProperty("_userId")]
        [Column("uidUser")]
        public string UserId
        {
            get { return _userId; }
            set
            {
                if (_userId != value)
                {
                    _userId = value;
                    RaisePropertyChanged(() => UserId);
                }
            }
        }

        /// <summary>
        /// Plain int, so the report type is 0 until it is assigned.
        /// </summary>
        private int _typeReport;

        [JsonProperty("_TypeReport")]
        [Column("uidTypeReport")]
        public Int32 TypeReport
        {
            get { return _typeReport; }
            set
            {
                if (_typeReport != value)
                {
                    _typeReport = value;
                    RaisePropertyChanged(() => TypeReport);
                }
            }
        }

        /// <summary>
        /// The four bool? flags each have three states, null, false and true; moving between any
        /// two of them counts as a change, while assigning null to a flag that is already null does
        /// not.
        /// </summary>
        private bool? _numberWell;

        [JsonProperty("_NumberWell")]
        [Column("NumberWell")]
        public bool? NumberWell
        {
            get { return _numberWell; }
            set
            {
                if (_numberWell != value)
                {
                    _numberWell = value;
                    RaisePropertyChanged(() => NumberWell);
                }
            }
        }

        private bool? _penetration;

        [JsonProperty("_Penetration")]
        [Column("Penetration")]
        public bool? Penetration
        {
            get { return _penetration; }
            set
            {
                if (_penetration != value)
                {
                    _penetration = value;
                    RaisePropertyChanged(() => Penetration);
                }
            }
        }

        private bool? _duration;

        [JsonProperty("_Duration")]
        [Column("Duration")]
        public bool? Duration
        {
            get { return _duration; }
            set
            {
                if (_duration != value)
                {
                    _duration = value;
                    RaisePropertyChanged(() => Duration);
                }
            }
        }

        private bool? _datetime;

        [JsonProperty("_Datetime")]
        [Column("Datetime")]
        public bool? Datetime
        {
            get { return _datetime; }
            set
            {
                if (_datetime != value)
                {
                    _datetime = value;
                    RaisePropertyChanged(() => Datetime);
                }
            }
        }

        /// <summary>
        /// Non-nullable, unlike PlanId, so it holds Guid.Empty rather than null until it is
        /// assigned.
        /// </summary>
        private Guid _workId;

        [JsonProperty("_workId")]
        [Column("uidWork")]
        public Guid WorkId
        {
            get { return _workId; }
            set
            {
                if (_workId != value)
                {
                    _workId = value;
                    RaisePropertyChanged(() => WorkId);
                }
            }
        }
    }
}
