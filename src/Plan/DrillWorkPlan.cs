/*
 * Planned work record mapped from the crs.v_drill_work view; its constructor marks it as a plan.
 * It adds a movement, a rig model, a brigade, a delay and four flags for manually entered delay,
 * begin date, end date and duration. All of them use the same compare-then-notify setter as the
 * base class.
 */
using System;
using System.Diagnostics;
using System.Windows;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;


namespace DrillProject.Data.Plan
{
    [Table(Schema = "crs", Name = "v_drill_work")]
    [DebuggerDisplay("Id={Id}, RefWellId={RefWellId}")]
    public class DrillWorkPlan : DrillWorkBase
    {
        /// <summary>
        /// Because this constructor sets IsPlan to true, instances built while reading the view or
        /// JSON still report IsFact as false.
        /// </summary>
        public DrillWorkPlan()
        {
            IsPlan = true;
        }

        private Guid? _movementId;
        /// <summary>
        /// ID перемещения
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

        private Guid? _rigModelId;
        /// <summary>
        /// ID модели оборудования
        /// </summary>
        [JsonProperty("_rigModelId")]
        
        [Column("uidRigModel")]
        public Guid? RigModelId
        {
            get { return _rigModelId; }
            set
            {
                if (_rigModelId != value)
                {
                    _rigModelId = value;
                    RaisePropertyChanged(() => RigModelId);
                }
            }
        }

        

        /// <summary>
        /// A single brigade link, unlike DrillWell, which keeps separate completion and drilling
        /// brigade ids.
        /// </summary>
        private Guid? _brigadeId;
        /// <summary>
        /// ID бригады
        /// </summary>
        [JsonProperty("_brigadeId")]
       
        [Column("uidBrigade")]
        public Guid? BrigadeId
        {
            get { return _brigadeId; }
            set
            {
                if (_brigadeId != value)
                {
                    _brigadeId = value;
                    RaisePropertyChanged(() => BrigadeId);
                }
            }
        }
        

        /// <summary>
        /// The nullable double is compared with !=, and NaN never equals itself. Assigning NaN when
        /// NaN is already stored therefore still raises a notification, whereas null to null raises
        /// none.
        /// </summary>
        private double? _delay;
        /// <summary>
        /// Задержка
        /// </summary>
        [JsonProperty("_delay")]

        [Column("delay")]
        public double? Delay
        {
            get { return _delay; }
            set
            {
                if (_delay != value)
                {
                    _delay = value;
                    RaisePropertyChanged(() => Delay);
                }
            }
        }

        /// <summary>
        /// Each manual flag maps to an isCustom column, for example IsManualDelayInput to
        /// isCustomDelay. Because property and column names differ, a search by one name will not
        /// find the other.
        /// </summary>
        private bool _isManualDelayInput;

        [JsonProperty("_isManualDelayInput")]
        [Column("isCustomDelay")]
        public bool IsManualDelayInput
        {
            get { return _isManualDelayInput; }
            set
            {
                if (_isManualDelayInput != value)
                {
                    _isManualDelayInput = value;
                    RaisePropertyChanged(() => IsManualDelayInput);
                }
            }
        }

        private bool _isManualBeginInput;

        [JsonProperty("_isManualBeginInput")]
        [Column("isCustomBeginDate")]
        public bool IsManualBeginInput
        {
            get { return _isManualBeginInput; }
            set
            {
                if (_isManualBeginInput != value)
                {
                    _isManualBeginInput = value;
                    RaisePropertyChanged(() => IsManualBeginInput);
                }
            }
        }

        private bool _isManualEndInput;

        [JsonProperty("_isManualEndInput")]
        [Column("isCustomEndDate")]
        public bool IsManualEndInput
        {
            get { return _isManualEndInput; }
            set
            {
                if (_isManualEndInput != value)
                {
                    _isManualEndInput = value;
                    RaisePropertyChanged(() => IsManualEndInput);
                }
            }
        }

        /// <summary>
        /// Plain bools default to false, so a new plan work starts with every value treated as not
        /// manually entered.
        /// </summary>
        private bool _isManualDurationInput;

        [JsonProperty("_isManualDurationInput")]
        [Column("isCustomDuration")]
        public bool IsManualDurationInput
        {
            get { return _isManualDurationInput; }
            set
            {
                if (_isManualDurationInput != value)
                {
                    _isManualDurationInput = value;
                    RaisePropertyChanged(() => IsManualDurationInput);
                }
            }
        }
    }
}
