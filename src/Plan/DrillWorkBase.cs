/*
 * Abstract base for plan and fact work records on a well, holding a plan id, a well id, a work
 * type id and a date range. Each setter notifies only when the value changes. IsPlan has a
 * protected setter, so only derived classes set it, and IsFact is always its negation.
 */
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;

namespace DrillProject.Data.Plan
{
    public abstract class DrillWorkBase : BaseObject
    {
        private Guid _planId;
        /// <summary>
        /// ID плана
        /// </summary>
        [JsonProperty("_planId")]
        [Column("uidDrillPlan")]
        public Guid PlanId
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
        /// Neither flag is a column or a JSON field, so after loading or deserialising, the value
        /// comes from the concrete type's constructor, for example true for DrillWorkPlan.
        /// </summary>
        [NotColumn]
        [JsonIgnore]
        public bool IsFact { get { return !IsPlan; } }

        [NotColumn]
        [JsonIgnore]
        public bool IsPlan { get; protected set; }

        /// <summary>
        /// The column here is uidWell, while DrillWell maps its RefWellId to uidRefWell, so the two
        /// classes use different column names for the same property name.
        /// </summary>
        private Guid _refWellId;
        /// <summary>
        /// ID скважины
        /// </summary>
        [JsonProperty("_refWellId")]
        [Column("uidWell")]
        public Guid RefWellId
        {
            get { return _refWellId; }
            set
            {
                if (_refWellId != value)
                {
                    _refWellId = value;
                    RaisePropertyChanged(() => RefWellId);
                }
            }
        }

        private Guid _workId;
        /// <summary>
        /// ID типа работы
        /// </summary>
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

        private DateTime _beginDate;
        /// <summary>
        /// Начальная дата
        /// </summary>
        [JsonProperty("_beginDate")]
        [Column("beginDate")]
        public DateTime BeginDate
        {
            get { return _beginDate; }
            set
            {
                // DateTime inequality compares ticks only. Assigning the same moment with a
                // different Kind, say Utc instead of Local, raises no notification and keeps the
                // old Kind.
                if (_beginDate != value)
                {
                    _beginDate = value;
                    RaisePropertyChanged(() => BeginDate);
                }
            }
        }

        private DateTime _endDate;
        /// <summary>
        /// Конечная дата
        /// </summary>
        [JsonProperty("_endDate")]
        [Column("endDate")]
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                if (_endDate != value)
                {
                    _endDate = value;
                    RaisePropertyChanged(() => EndDate);
                }
            }
        }
    }
}
