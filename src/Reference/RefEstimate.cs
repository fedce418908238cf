/*
 * Holds one estimate reference record, mapped to the crs.v_ref_estimate view and serialized with
 * Newtonsoft.Json under the backing-field names, and can build a new record from a RefWell. The
 * well-based constructor copies the well's attributes. It then looks up the well kind in
 * DataRepository.RefWellKind to decide whether the planned offset and the horizontal length are
 * bucketed into fixed ranges by CountOffsets and CountHorizont. CreateName then composes a display
 * name from the same directories and the offset range. Paired range properties also notify for
 * their partner, since each pair shares one validator, and Error and HasErrors add an interval
 * flag on top of the base checks.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using LinqToDB.DataProvider.MySql;
using crs;
using crs.model;
using LinqToDB.Mapping;
using crs.DrillPlan;
using DrillProject.Data.Base;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
    /// <summary>
    /// Each property's Column attribute names its column and its JsonProperty keeps the field-style
    /// key, so renaming a property in C# changes neither the mapped nor the serialized name.
    /// </summary>
    [Table(Schema = "crs", Name = "v_ref_estimate")]
    public class RefEstimate : BaseReferenceObject
    {
        /// <summary>
        /// Создание сметы с параметрами по умолчанию
        /// </summary>
        public RefEstimate()
        { }

        /// <summary>
        /// Создание сметы по параметрам скважины
        /// </summary>
        public RefEstimate(RefWell rw)
        {
            //сгенерим новый уникальный идентификатор для записи
            Id = Guid.NewGuid();
            // Year is taken from the local clock at creation time, not from the well.
            Year = DateTime.Now.Year;
            
            // rw.Field is dereferenced without a null check, so the well must have its field set
            // before this constructor is called.
            FieldId = rw.Field.Id;
            SourceId = null; // пустота, так как не расформированная скважина , а новосозданная

            HasPilot = rw.HasPilot;
            WellKindId = rw.KindId;
            WellCategoryId = rw.CategoryId;
            UidGeoTarget = rw.GeoTargetId;
            Hydrofracturing = rw.Hydrofracturing;
            // Every estimate built from a well starts as the main plan kind.
            PlanKind = DrillPlanKind.Основная;
            // Without a planned penetration the property keeps its default of 0, which is below
            // the Range(1, ...) bound on Penetration.
            if (rw.PenetrationMainPlan.HasValue)
                Penetration = rw.PenetrationMainPlan.Value;

            // If the kind directory is not loaded or the kind is not found, both range pairs stay
            // null and the name gets no offset part.
            if (WellKindId.HasValue && DataRepository.RefWellKind != null)
            {
                var kind = DataRepository.RefWellKind.Find(i => i.Id == WellKindId);
                if (kind != null)
                {
                    // Offsets are bucketed for each kind that is neither vertical nor Mz nor Gs;
                    // the results go straight into the backing fields, so no change notification
                    // is raised for them here.
                    if (!kind.IsVert && !kind.IsMz && !kind.IsGs)
                        CountOffsets(rw.OffsetPlan, out _offsetFrom, out _offsetTo);
                    // Horizontal length is bucketed for each kind that is neither vertical nor
                    // Nns, also writing the backing fields directly.
                    if (!kind.IsVert && !kind.IsNns)
                        CountHorizont(rw.HorizontLength, out _horizontFrom, out _horizontTo);
                }
                    
            }
            // CreateName also allows for directories that are not loaded: a missing part is left
            // out of the name.
            Name = CreateName(WellKindId, WellCategoryId, _offsetFrom, _offsetTo, UidGeoTarget);
        }


        /// <summary>
        /// Создать промежутки на основе имеешйся информации по скважине
        /// </summary>
        /// <param name="wellOffset"></param>
        /// <param name="offsetFrom"></param>
        /// <param name="offsetTo"></param>
        private void CountOffsets(double? wellOffset, out double? offsetFrom, out double? offsetTo)
        {
            // Both bounds start null so that a missing offset yields no range.
            offsetFrom = null;
            offsetTo = null;

            if (wellOffset.HasValue)
            {
                var done = false;
                // Upper bounds are inclusive and lower bounds exclusive, apart from 0, so 800
                // falls in 0-800 and 800.5 in 800-1200.
                if (wellOffset >= 0.0 && wellOffset <= 800)
                {
                    offsetFrom = 0.0;
                    offsetTo = 800;
                    done = true;
                }
                if (wellOffset > 800 && wellOffset <= 1200)
                {
                    offsetFrom = 800;
                    offsetTo = 1200;
                    done = true;
                }
                if (wellOffset > 1200 && wellOffset <= 1800)
                {
                    offsetFrom = 1200;
                    offsetTo = 1800;
                    done = true;
                }
                if (wellOffset > 1800 && wellOffset <= 2000)
                {
                    offsetFrom = 1800;
                    offsetTo = 2000;
                    done = true;
                }
                // Beyond 2000 the lower bound stays 2000 while the upper bound climbs in steps of
                // 500 to the first value not below the offset: 2300 gives 2000-2500, and 3100
                // passes 2500 and 3000 to give 2000-3500.
                if (!done)
                {
                    var offsetUp = 2000;
 
                    while (!done)
                    {
                        if (wellOffset <= offsetUp)
                        {
                            //range
                            offsetFrom = 2000;
                            offsetTo = offsetUp;
                            done = true;
                        }
                        else
                        {
                            offsetUp += 500;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Buckets a horizontal length into consecutive 100-wide ranges starting at 0, or leaves
        /// both bounds null when no length is given.
        /// </summary>
        private void CountHorizont(double? wellHorizont, out double? horizontFrom, out double? horizontTo)
        {
            horizontFrom = null;
            horizontTo = null;

            if (wellHorizont.HasValue)
            {
                var done = false;
                int from = 0;
                int to = 100;

                // A negative length or NaN matches no range and leaves both bounds null.
                while (!done && wellHorizont >= from)
                {
                    // Both ends are inclusive and the loop climbs upward, so the lower range wins
                    // on a shared boundary: 100 gives 0-100, 150 gives 100-200.
                    if (wellHorizont >= from && wellHorizont <= to)
                    {
                        horizontFrom = from;
                        horizontTo = to;
                        done = true;
                    }
                    from += 100;
                    to += 100;
                }

            }
        }

        /// <summary>
        /// Создать автонаименование
        /// </summary>
        /// <returns></returns>
        private string CreateName(Guid? wellKindId, Guid? wellCategoryId, double? offsetFrom, double? offsetTo, int uidGeoTarget)
        {
            // Builds the name from up to four parts joined by single spaces, each added only when
            // its data is found.
            var name = string.Empty;

            var kind = DataRepository.RefWellKind?.Find(i => i.Id == wellKindId);

            // A found kind that has a Name contributes its ShortName as the first part.
            if (kind?.Name != null)
            {
                name = kind.ShortName;
            }
            // Only the Водозаборная category is written into the name; other categories add
            // nothing.
            if (wellCategoryId != null && (wellCategoryId == RefWellCategory.Водозаборная))
            {
                var category = DataRepository.RefWellCategory?.Find(i => i.Id == wellCategoryId)?.Name;
                name = String.Join(" ", name, category);
            }
            if (kind != null && kind.IsNns && offsetFrom != null && offsetTo != null)
            {
                // Only Nns kinds get the offset part; bounds of 800 and 1200 give "отход
                // 800-1200".
                name = String.Join(" ", name, $"отход {offsetFrom}-{offsetTo}");
            }
            // Zero means no geo target; an id missing from the directory adds nothing.
            if (uidGeoTarget != 0)
            {
                var geoTarget = DataRepository.RefGeoTarget?.Find(i => i.IdGeoTarget == uidGeoTarget)?.Name;
                if (geoTarget != null)
                {
                    name = String.Join(" ", name, geoTarget);
                }
            }

            return name;
        }

        #region Поля
        /// <summary>
        /// The constructor writes _offsetFrom, _offsetTo, _horizontFrom and _horizontTo directly
        /// through out parameters, bypassing the property setters.
        /// </summary>
        private DrillPlanKind _planKind;
        private Guid _fieldId;
        private int _year;
        private double? _offsetFrom;
        private double? _offsetTo;
        private Guid? _wellKindId;
        private Guid? _wellCategoryId;
        private Guid? _formationId;
        private Guid? _rigModelId;
        private bool _hasPilot;
        private int _hydrofracturing;
        private double? _complationDuration;
        private double _drillingDuration;
        private double? _developDuration;
        private double? _improveDuration;
        private double? _treatmentDuration;
        private double _penetration;
        private int _uidGeoTarget;
        private double? _horizontFrom;
        private double? _horizontTo;
        private double? _sidetrackFrom;
        private double? _sidetrackTo;
        private double? _pilotFrom;
        private double? _pilotTo;
        private string _name;
        private Guid? _uidGeoHorizon;
        private Guid? _uidRigCategory;
        private Guid? _uidWellDesign;
        #endregion

        #region Свойства, корессодержащие диапазон, с переопределеным валидатором
        /// <summary> Идентификатор типа плана скважины </summary>
        [JsonProperty("_planKind")]
        [Column("uidPlanKind")]
        public DrillPlanKind PlanKind
        {
            get { return _planKind; }
            // Setters in this style store and notify only when the value actually changes, so
            // assigning the same value raises nothing.
            set { if (_planKind != value) { _planKind = value; RaisePropertyChanged(() => PlanKind); } }
        }
        /// <summary> Геополе </summary>
        [JsonProperty("_fieldId")]
        [Column("uidLocality")]
        public Guid FieldId
        {
            get { return _fieldId; }
            set { if (_fieldId != value) { _fieldId = value; RaisePropertyChanged(() => FieldId); } }
        }
        [JsonProperty("_year")]
        [Column("year")]
        public int Year
        {
            get { return _year; }
            set { if (_year != value) { _year = value; RaisePropertyChanged(() => Year); } }
        }
        /// <summary>
        /// Смещение с
        /// </summary>
        [JsonProperty("_offsetFrom")]
        [Column("offsetFrom")]
        [CustomValidation(typeof(RefEstimateValidator), "ValidateOffset")]
        public double? OffsetFrom
        {
            get { return _offsetFrom; }
            // Notifies for OffsetTo as well, since both ends carry the same ValidateOffset check.
            set { if (_offsetFrom != value) { _offsetFrom = value; RaisePropertyChanged(() => OffsetFrom); RaisePropertyChanged(() => OffsetTo); } }
        }
        /// <summary>
        /// Смещение по
        /// </summary>
        [JsonProperty("_offsetTo")]
        [Column("offsetTo")]
        [CustomValidation(typeof(RefEstimateValidator), "ValidateOffset")]
        public double? OffsetTo
        {
            get { return _offsetTo; }
            // Mirrors OffsetFrom: a change to the upper bound also notifies for the lower one.
            set { if (_offsetTo != value) { _offsetTo = value; RaisePropertyChanged(() => OffsetTo); RaisePropertyChanged(() => OffsetFrom); } }
        }
        /// <summary>
        /// Идентификатор категории скважины
        /// </summary>
        [JsonProperty("_wellKindId")]
        [Column("uidWellKind")]
        [RequiredGuid(AllowEmptyGuid = false, ErrorMessage = "Не указан тип скважины")]
        public Guid? WellKindId
        {
            get { return _wellKindId; }
            // The constructor fills this from the well's KindId; the RequiredGuid attribute
            // reports its message when no kind is set.
            set { if (_wellKindId != value) { _wellKindId = value; RaisePropertyChanged(() => WellKindId); } }
        }
        /// <summary>
        /// Идентификатор назначения
        /// </summary>
        [JsonProperty("_wellCategoryId")]
        [Column("uidWellCategory")]
        [RequiredGuid(AllowEmptyGuid = false, ErrorMessage = "Не указано назначение скважины")]
        public Guid? WellCategoryId
        {
            get { return _wellCategoryId; }
            set { if (_wellCategoryId != value) { _wellCategoryId = value; RaisePropertyChanged(() => WellCategoryId); } }
        }
        /// <summary>
        /// Идентификатор целевого горизонта
        /// </summary>
        [JsonProperty("_formationId")]
        [Column("uidFormation")]
        public Guid? FormationId
        {
            get { return _formationId; }
            set { if (_formationId != value) { _formationId = value; RaisePropertyChanged(() => FormationId); } }
        }
        /// <summary>
        /// Идентификатор модели буровой в смете
        /// </summary>
        [JsonProperty("_rigModelId")]
        [Column("uidRigModel")]
        [RequiredGuid(AllowEmptyGuid = false, ErrorMessage = "Не указана модель буровой установки")]
        public Guid? RigModelId
        {
            get { return _rigModelId; }
            set { if (_rigModelId != value) { _rigModelId = value; RaisePropertyChanged(() => RigModelId); } }
        }
        [JsonProperty("_hasPilot")]
        [Column("hasPilot")]
        public bool HasPilot
        {
            get { return _hasPilot; }
            set { if (_hasPilot != value) { _hasPilot = value; RaisePropertyChanged(() => HasPilot); } }
        }
        /// <summary>
        ///     гидроразрыов пласта: 1 - ГРП, 0 - нет
        /// </summary>
        [JsonProperty("_hydrofracturing")]
        [Column("hydrofracturing")]
        public int Hydrofracturing
        {
            get { return _hydrofracturing; }
            set { if (_hydrofracturing != value) { _hydrofracturing = value; RaisePropertyChanged(() => Hydrofracturing); } }
        }

        /// <summary>
        /// The JSON key and column name differ from the property name, so both must stay as written
        /// to keep matching the serialized and mapped names.
        /// </summary>
        [JsonProperty("_complationDuration")]
        [Column("competionDuration")]
        [Range(1.0, Double.MaxValue, ErrorMessage = "Некорректно указана продолжительность освоения")]
        public double? CompletionDuration
        {
            // Completion duration, when set, must be at least 1 under its Range attribute.
            get { return _complationDuration; }
            set { if (_complationDuration != value) { _complationDuration = value; RaisePropertyChanged(() => CompletionDuration); } }
        }
        /// <summary>
        /// Длительность бурения
        /// </summary>
        [JsonProperty("_duration")]
        [Column("duration")]
        [Range(1.0, Double.MaxValue, ErrorMessage = "Некорректно указана продолжительность бурения")]
        public double DrillingDuration
        {
            // Serialized as "_duration" and mapped to column "duration", not to names matching the
            // property.
            get { return _drillingDuration; }
            set { if (_drillingDuration != value) { _drillingDuration = value; RaisePropertyChanged(() => DrillingDuration); } }
        }

        /// <summary>
        /// Длительность освоения
        /// </summary>
        [JsonProperty("_developDuration")]
        [Column("developDuration")]
        [Range(0, Double.MaxValue, ErrorMessage = "Некорректно указана продолжительность освоения")]
        public double? DevelopDuration
        {
            // The development duration range starts at 0, unlike completion and drilling, which
            // require at least 1.
            get { return _developDuration; }
            set { if (_developDuration != value) { _developDuration = value; RaisePropertyChanged(() => DevelopDuration); } }
        }

        [JsonProperty("_improveDuration")]
        [Column("improveDuration")]
        public double? ImproveDuration
        {
            get { return _improveDuration; }
            set { if (_improveDuration != value) { _improveDuration = value; RaisePropertyChanged(() => ImproveDuration); } }
        }

        [JsonProperty("_treatmentDuration")]
        [Column("treatmentDuration")]
        public double? TreatmentDuration
        {
            get { return _treatmentDuration; }
            set { if (_treatmentDuration != value) { _treatmentDuration = value; RaisePropertyChanged(() => TreatmentDuration); } }
        }

        /// <summary>
        /// Проходка
        /// </summary>
        [JsonProperty("_penetration")]
        [Column("penetration")]
        [Range(1, Double.MaxValue, ErrorMessage = "Некорректно указана проходка")]
        public double Penetration
        {
            // Penetration must be at least 1; see the constructor, which leaves it at 0 when the
            // well has no planned penetration.
            get { return _penetration; }
            set { if (_penetration != value) { _penetration = value; RaisePropertyChanged(() => Penetration); } }
        }
        /// <summary>
        /// Neither mapped nor serialized; set from outside and folded into Error and HasErrors
        /// below.
        /// </summary>
        [NotColumn]
        [JsonIgnore]
        public bool IsIncorrectInterval { get; set; }

        [NotColumn]
        [JsonIgnore]
        public int UsingCriterios
        {
            get
            {
                // Counts how many of six optional criteria are set, from 0 to 6: both offset
                // bounds plus a well kind give 3. Horizontal, sidetrack and pilot ranges and the
                // geo target are not counted.
                var result = 0;
                if (OffsetFrom != null)
                    result ++;
                if (OffsetTo != null)
                    result++;
                if (WellKindId != null)
                    result++;
                if (WellCategoryId != null)
                    result++;
                if (FormationId != null)
                    result++;
                if (RigModelId != null)
                    result++;
                return result;
            }
        }
        [JsonProperty("_uidGeoTarget")]
        [Column("uidGeoTarget")]
        public int UidGeoTarget
        {
            get { return _uidGeoTarget; }
            set
            {
                if (_uidGeoTarget != value)
                    SetProperty(ref _uidGeoTarget, value);
            }
        }
        [JsonProperty("_horizontFrom")]
        [Column("horizontFrom")]
        [CustomValidation(typeof(RefEstimateValidator), "ValidateHorizont")]
        public double? HorizontFrom
        {
            get { return _horizontFrom; }
            // Notifies for HorizontTo as well, since both ends share ValidateHorizont.
            set { if (_horizontFrom != value) { _horizontFrom = value; RaisePropertyChanged(() => HorizontFrom); RaisePropertyChanged(() => HorizontTo); } }
        }
        [JsonProperty("_horizontTo")]
        [Column("horizontTo")]
        [CustomValidation(typeof(RefEstimateValidator), "ValidateHorizont")]
        public double? HorizontTo
        {
            get { return _horizontTo; }
            // Mirrors HorizontFrom: a change to the upper bound also notifies for the lower one.
            set { if (_horizontTo != value) { _horizontTo = value; RaisePropertyChanged(() => HorizontTo); RaisePropertyChanged(() => HorizontFrom); } }
        }
        [JsonProperty("_sidetrackFrom")]
        [Column("sidetrackFrom")]
        [CustomValidation(typeof(RefEstimateValidator), "ValidateSidetrack")]
        public double? SidetrackFrom
        {
            get { return _sidetrackFrom; }
            set
            {
                // Unlike the setters above, the partner notification here is raised on every
                // assignment, whether or not the value changed.
                SetProperty(ref _sidetrackFrom, value);
                OnPropertyChanged(() => SidetrackTo);
            }
        }
        [JsonProperty("_sidetrackTo")]
        [Column("sidetrackTo")]
        [CustomValidation(typeof(RefEstimateValidator), "ValidateSidetrack")]
        public double? SidetrackTo
        {
            get { return _sidetrackTo; }
            set
            {
                // Same pattern for the upper sidetrack bound, notifying for SidetrackFrom on every
                // assignment.
                SetProperty(ref _sidetrackTo, value);
                OnPropertyChanged(() => SidetrackFrom);
            }
        }
        [JsonProperty("_pilotFrom")]
        [Column("pilotFrom")]
        [CustomValidation(typeof(RefEstimateValidator), "ValidatePilot")]
        public double? PilotFrom
        {
            get { return _pilotFrom; }
            set
            {
                // The pilot pair follows the sidetrack pattern, with a partner notification on
                // every assignment.
                SetProperty(ref _pilotFrom, value);
                OnPropertyChanged(() => PilotTo);
            }
        }
        [JsonProperty("_pilotTo")]
        [Column("pilotTo")]
        [CustomValidation(typeof(RefEstimateValidator), "ValidatePilot")]
        public double? PilotTo
        {
            get { return _pilotTo; }
            set
            {
                SetProperty(ref _pilotTo, value);
                OnPropertyChanged(() => PilotFrom);
            }
        }
        [JsonProperty("_name")]
        [Column("name")]
        public string Name
        {
            get { return _name; }
            set
            {
                // The name is not rebuilt when kind, category, offsets or geo target change later;
                // CreateName runs only in the well-based constructor.
                SetProperty(ref _name, value);
            }
        }
        [JsonProperty("_uidGeoHorizon")]
        [Column("uidGeoHorizon")]
        public Guid? GeoHorizonId
        {
            get { return _uidGeoHorizon; }
            set
            {
                SetProperty(ref _uidGeoHorizon, value);
            }
        }
        [JsonProperty("_uidRigCategory")]
        [Column("uidRigCategory")]
        public Guid? RigCategoryId
        {
            get { return _uidRigCategory; }
            set
            {
                SetProperty(ref _uidRigCategory, value);
            }
        }
        [JsonProperty("_uidWellDesign")]
        [Column("uidWellDesign")]
        public Guid? WellDesignId
        {
            get { return _uidWellDesign; }
            set { SetProperty(ref _uidWellDesign, value); }
        }
        [NotColumn]
        [JsonIgnore]
        public override string Error
        {
            get
            {
                // The interval flag takes precedence: while it is set, any base error message is
                // hidden behind this one.
                if (IsIncorrectInterval)
                    return "Некорректно указан интервал отхода от вертикали";
                return base.Error;
            }
        }
        [NotColumn]
        [JsonIgnore]
        public override bool HasErrors
        {
            // True if either the base validation or the interval flag reports a problem.
            get { return base.HasErrors || IsIncorrectInterval; }
        }

        [NotColumn]
        [JsonIgnore]
        protected override string IsDuplicateMessage
        {
            // Overrides the duplicate message for this record type.
            get { return "Целевой ориентир дублируется"; }
        }
        #endregion
    }
}
