/*
 * Represents one well inside a drill plan, mapped from the crs.v_drill_well view. It links a plan,
 * a drilling cluster and a reference well, with an optional scheme, brigades, work basis,
 * movement, horizon and geo target. Every setter follows one pattern: compare with the stored
 * value, and only on a change store it and call RaisePropertyChanged with a lambda naming the
 * property. Assigning the same value again therefore stays silent. The JSON keys name private
 * fields rather than properties, and two of them differ from the actual field names.
 */
using System;
using System.Diagnostics;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Plan
{
    [Table(Schema = "crs", Name = "v_drill_well")]
    [DebuggerDisplay("Id={Id}, DrillClusterId={DrillClusterId}, RefWellId={RefWellId}")]
    public class DrillWell : BaseObject
    {

        /// <summary>
        /// Plan, cluster and well ids are non-nullable Guids, so they always hold a value. The
        /// optional links further down use Guid? and may be null.
        /// </summary>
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
                // The inequality check stops an unchanged assignment from raising a notification;
                // without it, every assignment would raise one.
                if (_planId != value)
                {
                    _planId = value;
                    RaisePropertyChanged(() => PlanId);
                }
            }
        }

        private Guid _drillCluserId;
        /// <summary>
        /// ID куста бурения
        /// </summary>
        [JsonProperty("_drillCluserId")]
        [Column("uidDrillCluster")]
        public Guid DrillClusterId
        {
            get { return _drillCluserId; }
            set
            {
                if (_drillCluserId != value)
                {
                    _drillCluserId = value;
                    RaisePropertyChanged(() => DrillClusterId);
                }
            }
        }

        /// <summary>
        /// This value is serialised under the key _wellId, not its field name, while its column is
        /// uidRefWell. Renaming either one breaks reading of existing JSON or of the view.
        /// </summary>
        private Guid _refWellId;
        /// <summary>
        /// ID cкважины
        /// </summary>
        [JsonProperty("_wellId")]
        [Column("uidRefWell")]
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

        /// <summary>
        /// Comparison on int? treats null and null as equal, so clearing an already empty number
        /// raises nothing, while going from null to 3 counts as a change.
        /// </summary>
        private int? _number;
        /// <summary>
        /// Порядковый номер
        /// </summary>
        [JsonProperty("_number")]
        [Column("num")]
        public int? Number
        {
            get { return _number; }
            set
            {
                if (_number != value)
                {
                    _number = value;
                    RaisePropertyChanged(() => Number);
                }
            }
        }

        private Guid? _schemeId;
        /// <summary>
        /// ID схемы строительства
        /// </summary>
        [JsonProperty("_schemeId")]
        [Column("uidScheme")]
        public Guid? SchemeId
        {
            get { return _schemeId; }
            set
            {
                if (_schemeId != value)
                {
                    _schemeId = value;
                    RaisePropertyChanged(() => SchemeId);
                }
            }
        }

        /// <summary>
        /// The completion and drilling brigade links map to separate columns, and each may be null
        /// independently of the other.
        /// </summary>
        private Guid? _completionBrigadeId;
        /// <summary>
        /// ID бригады заканчивания
        /// </summary>
        [JsonProperty("_completionBrigadeId")]
        [Column("uidCompletionBrigade")]
        public Guid? CompletionBrigadeId
        {
            get { return _completionBrigadeId; }
            set
            {
                if (_completionBrigadeId != value)
                {
                    _completionBrigadeId = value;
                    RaisePropertyChanged(() => CompletionBrigadeId);
                }
            }
        }

        private Guid? _drillingingBrigadeId;
        /// <summary>
        /// ID бригады бурения
        /// </summary>
        [JsonProperty("_drillingingBrigadeId")]
        [Column("uidDrillBrigade")]
        public Guid? DrillingBrigadeId
        {
            get { return _drillingingBrigadeId; }
            set
            {
                if (_drillingingBrigadeId != value)
                {
                    _drillingingBrigadeId = value;
                    RaisePropertyChanged(() => DrillingBrigadeId);
                }
            }
        }

        private Guid? _workBasisId;
        /// <summary>
        /// ID основания на выполнение
        /// </summary>
        [JsonProperty("_workBasisId")]
        [Column("uidWorkBasis")]
        public Guid? WorkBasisId
        {
            get { return _workBasisId; }
            set
            {
                if (_workBasisId != value)
                {
                    _workBasisId = value;
                    RaisePropertyChanged(() => WorkBasisId);
                }
            }
        }

        private bool _isManualInput;
        /// <summary>
        /// Флаг ручного ввода
        /// </summary>
        [JsonProperty("_isManualInput")]
        [Column("isManualInput")]
        public bool IsManualInput
        {
            get { return _isManualInput; }
            set
            {
                if (_isManualInput != value)
                {
                    _isManualInput = value;
                    RaisePropertyChanged(() => IsManualInput);
                }
            }
        }

        private Guid? _movementId;
        /// <summary>
        /// ID перемещения, последнее действие
        /// </summary>
        [JsonProperty("_movementId")]
        [Column("uidMovement")]
        public Guid? MovementId
        {
            get { return _movementId; }
            set
            {
                if (_movementId != value)
                {
                    _movementId = value;
                    RaisePropertyChanged(() => MovementId);
                }
            }
        }

        /// <summary>
        /// The JSON key _uidHorizon differs from the field name _horizonId, so serialised output
        /// carries the key, not the field name.
        /// </summary>
        private Guid? _horizonId;

        [JsonProperty("_uidHorizon")]
        [Column("uidHorizon")]
        public Guid? HorizonId
        {
            get { return _horizonId; }
            set
            {
                if (_horizonId != value)
                {
                    _horizonId = value;
                    RaisePropertyChanged(() => HorizonId);
                }
            }
        }

        /// <summary>
        /// Unlike every other id in this class, the geo target id is an int? rather than a Guid, so
        /// it is compared and stored as an integer.
        /// </summary>
        private int? _uidGeoTarget;

        [JsonProperty("_uidGeoTarget")]
        [Column("uidGeoTarget")]
        public int? GeoTargetId
        {
            get { return _uidGeoTarget; }
            set
            {
                if (_uidGeoTarget != value)
                {
                    _uidGeoTarget = value;
                    RaisePropertyChanged(() => GeoTargetId);
                }
            }
        }
    }
}
