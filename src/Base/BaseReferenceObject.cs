/*
 * Adds three nullable columns to BaseObject: a plan link, a source reference and a protection
 * flag. Each setter raises a notification only when the value actually changes.
 */
using System;

using BLToolkit.DataAccess;

using LinqToDB.Mapping;

using Newtonsoft.Json;

#pragma warning disable 659

namespace DrillProject.Data.Base {
    /// <summary>
    /// Базовый справочник
    /// </summary>
    public abstract class BaseReferenceObject : BaseObject {

        private Guid? _planId;
        [Newtonsoft.Json.JsonProperty("_planId")]
        [LinqToDB.Mapping.Column("uidDrillPlan")]
        public Guid? PlanId {
            get {
                return _planId;
            }
            set {
                if (_planId != value) {
                    _planId = value;
                    // The lambda overload goes through OnPropertyChanged, so a real change marks
                    // the object dirty.
                    RaisePropertyChanged(() => PlanId);
                }
            }
        }

#pragma warning restore 659


        private Guid? _sourceId;
        [JsonProperty("_sourceId"), Column("refId")]
        public Guid? SourceId {
            get { return _sourceId; }
            set {
                if (_sourceId != value) {
                    _sourceId = value;
                    RaisePropertyChanged(() => SourceId);
                }
            }
        }
        private bool? _protected;
        [JsonProperty("_protected"), Column("protected")]
        public bool? Protected {
            get { return _protected; }
            set {
                if (_protected != value) {
                    _protected = value;
                    RaisePropertyChanged(() => Protected);
                }
            }
        }


        /// <summary>
        /// True whenever PlanId has a value. It is not a column, and no notification is raised for
        /// it when PlanId changes.
        /// </summary>
        [JsonIgnore]
        [NotColumn]
        public bool IsPlanObject {
            get {
                return PlanId.HasValue;
            }
        }
        /// <summary>
        /// EmptyId equals Guid.Empty.
        /// </summary>
        public static readonly Guid EmptyId = Guid.Empty;
        public static readonly string EmptyName = "(нет)";
    }
}
