/*
 * Maps one row of crs.ref_drilling_estimate, which describes an estimate by year, plan kind,
 * field, well kind and category, rig category, well design, offset and ГС-length ranges,
 * geological target and fund kind, along with DrillRate and DrillingDuration. Each property stores
 * its value in a private backing field through the base class's SetProperty. Its Column attribute
 * names the database column, and JsonProperty uses the backing field's name as the JSON key.
 * Validation rules sit in attributes: Name and WellKindId carry required checks, DrillingDuration
 * has a lower bound, and RefEstimateValidator checks each From/To pair against each other. Setting
 * either end of a pair also raises a change for the other end, because the pair's check reads both
 * ends.
 */
namespace DrillProject.Data.Reference
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using DrillProject.Data.Base;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	using DrillPlan = crs.DrillPlan;

	/// <inheritdoc />
	[Table(Schema = "crs", Name = "ref_drilling_estimate")]
	public class RefDrillingEstimate : BaseObject
	{

		/// <summary>
		/// Nazvanie
		/// </summary>
		[JsonProperty(
            nameof(_name))]
		[Column(
            "name")]
		[Required(
            AllowEmptyStrings = false,
            ErrorMessage = "Не указано название ЦО")]
		public String Name
		{
            // A null or empty Name fails Required; its ErrorMessage is the text shown when
            // validation fails.
            get
			{
                return this._name;
            }
            set
			{
                // The JSON key is "_name", taken from nameof of the backing field, so renaming
                // _name also changes the serialized key.
                this.SetProperty(
                    ref this._name,
                    value,
                    nameof(this.Name));
            }
        }

		/// <summary>
		/// Year
		/// </summary>
		[JsonProperty(
            nameof(_year))]
		[Column(
            "year")]
		public Int32 Year
		{
            get
			{
                return this._year;
            }
            set
			{
                // Year is a plain Int32 with no validation attribute, so an estimate whose year
                // was never set is stored with year 0.
                this.SetProperty(
                    ref this._year,
                    value,
                    nameof(this.Year));
            }
        }
        
		/// <summary>
		/// Вид плана
		/// </summary>
		[JsonProperty(
            nameof(_planKind))]
		[Column(
            "uidPlanKind")]
		public DrillPlan.DrillPlanKind PlanKind
		{
            get
			{
                return this._planKind;
            }
            set
			{
                // The type comes through the alias DrillPlan = crs.DrillPlan, and the value is
                // stored in column uidPlanKind.
                this.SetProperty(
                    ref this._planKind,
                    value,
                    nameof(this.PlanKind));
            }
        }

		/// <summary>
		/// Месторождение
		/// </summary>
		[JsonProperty(
            nameof(_fieldId))]
		[Column(
            "uidLocality")]
		public Guid FieldId
		{
            get
			{
				// The column is uidLocality, not uidField. The value is a non-nullable Guid with
				// no validation attribute, so an unset field id stays Guid.Empty.
				return this._fieldId;
			}
            set
			{
                this.SetProperty(
                    ref this._fieldId,
                    value,
                    nameof(this.FieldId));
            }
        }

		/// <summary>
		/// Тип скважины
		/// </summary>
		[JsonProperty(
            nameof(_wellKindId))]
		[Column(
            "uidWellKind")]
		[RequiredGuid(
            AllowEmptyGuid = false,
            ErrorMessage = "Не указан тип скважины")]
		public Guid WellKindId
		{
            get
			{
                return this._wellKindId;
            }
            set
			{
                // The RequiredGuid attribute with AllowEmptyGuid = false carries the message shown
                // when the well kind is missing.
                this.SetProperty(
                    ref this._wellKindId,
                    value,
                    nameof(this.WellKindId));
            }
        }

		/// <summary>
		/// Категория скважины
		/// </summary>
		[JsonProperty(
            nameof(_wellCategoryId))]
		[Column(
            "uidWellCategory")]
		[RequiredGuid(
            AllowEmptyGuid = false,
            ErrorMessage = "Не указано назначение скважины")]
		public Guid? WellCategoryId
		{
            get
			{
                return this._wellCategoryId;
            }
            set
			{
                // This property is nullable but carries the same RequiredGuid attribute as
                // WellKindId, with its own message.
                this.SetProperty(
                    ref this._wellCategoryId,
                    value,
                    nameof(this.WellCategoryId));
            }
        }

		/// <summary>
		/// Категория буровой
		/// </summary>
		[JsonProperty(
            nameof(_rigCategoryId))]
		[Column(
            "uidRigCategory")]
		public Guid? RigCategoryId
		{
            get
			{
                return this._rigCategoryId;
            }
            set
			{
                // RigCategoryId and WellDesignId are optional nullable Guids with no validation
                // attribute, so null is stored as a database null.
                this.SetProperty(
                    ref this._rigCategoryId,
                    value,
                    nameof(this.RigCategoryId));
            }
        }

		/// <summary>
		/// Конструкция скважины
		/// </summary>
		[JsonProperty(
            nameof(_wellDesignId))]
		[Column(
            "uidWellDesign")]
		public Guid? WellDesignId
		{
            get
			{
                return this._wellDesignId;
            }
            set
			{
                this.SetProperty(
                    ref this._wellDesignId,
                    value,
                    nameof(this.WellDesignId));
            }
        }

		/// <summary>
		/// Отход от 
		/// </summary>
		[JsonProperty(
            nameof(_offsetFrom))]
		[Column(
            "offsetFrom")]
		[CustomValidation(
            typeof(RefEstimateValidator),
            nameof(RefEstimateValidator.ValidateOffset))]
		public Double? OffsetFrom
		{
            get
			{
                return this._offsetFrom;
            }
            set
			{
                // OffsetFrom and OffsetTo form a range that RefEstimateValidator.ValidateOffset
                // checks. That check reads both ends from this object, not just the value being
                // set.
                this.SetProperty(
                    ref this._offsetFrom,
                    value,
                    nameof(this.OffsetFrom));
                // A change is raised for OffsetTo as well because its check result depends on
                // OffsetFrom. For example, with OffsetTo = 300, raising OffsetFrom from 200 to 500
                // makes OffsetTo invalid even though OffsetTo itself did not change.
                this.OnPropertyChanged(() => this.OffsetTo);
            }
        }

		/// <summary>
		/// Отход до
		/// </summary>
		[JsonProperty(
            nameof(_offsetTo))]
		[Column(
            "offsetTo")]
		[CustomValidation(
            typeof(RefEstimateValidator),
            nameof(RefEstimateValidator.ValidateOffset))]
		public Double? OffsetTo
		{
            get
			{
                return this._offsetTo;
            }
            set
			{
                this.SetProperty(
                    ref this._offsetTo,
                    value,
                    nameof(this.OffsetTo));
                // This mirrors OffsetFrom, so a listener re-reads OffsetFrom, whose ValidateOffset
                // result changes with this value.
                this.OnPropertyChanged(() => this.OffsetFrom);
            }
        }

		/// <summary>
		/// Длина ГС от 
		/// </summary>
		[JsonProperty(
            nameof(_horizontFrom))]
		[Column(
            "horizontFrom")]
		[CustomValidation(
            typeof(RefEstimateValidator),
            nameof(RefEstimateValidator.ValidateHorizont))]
		public Double? HorizontFrom
		{
            get
			{
                return this._horizontFrom;
            }
            set
			{
                this.SetProperty(
                    ref this._horizontFrom,
                    value,
                    nameof(this.HorizontFrom));
                // HorizontFrom and HorizontTo form a range checked by ValidateHorizont, so the
                // partner end is announced here too.
                this.OnPropertyChanged(() => this.HorizontTo);
            }
        }

		/// <summary>
		/// Длина ГС до
		/// </summary>
		[JsonProperty(
            nameof(_horizontTo))]
		[Column(
            "horizontTo")]
		[CustomValidation(
            typeof(RefEstimateValidator),
            nameof(RefEstimateValidator.ValidateHorizont))]
		public Double? HorizontTo
		{
            get
			{
                return this._horizontTo;
            }
            set
			{
                this.SetProperty(
                    ref this._horizontTo,
                    value,
                    nameof(this.HorizontTo));
                // This mirrors HorizontFrom: changing the upper end can make or clear an error
                // shown on the lower end.
                this.OnPropertyChanged(() => this.HorizontFrom);
            }
        }

		/// <summary>
		/// Геологический фонд
		/// </summary>
		[JsonProperty(
            nameof(_idGeoFactorKind))]
		[Column(
            "idGeoFactorKind")]
		public Int32? GeoFactorKindId
		{
            get
			{
                return this._idGeoFactorKind;
            }
            set
			{
                // This is a nullable Int32 key; its JSON key is "_idGeoFactorKind" and its column
                // is idGeoFactorKind.
                this.SetProperty(
                    ref this._idGeoFactorKind,
                    value,
                    nameof(this.GeoFactorKindId));
            }
        }

		/// <summary>
		/// Геологическая цель
		/// </summary>
		[JsonProperty(
            nameof(_uidGeoTarget))]
		[Column(
            "uidGeoTarget")]
		public Int32 GeoTargetId
		{
            get
			{
                return this._uidGeoTarget;
            }
            set
			{
                // The column is uidGeoTarget, but the value is an Int32 that defaults to 0 until
                // set.
                this.SetProperty(
                    ref this._uidGeoTarget,
                    value,
                    nameof(this.GeoTargetId));
            }
        }

		/// <summary>
		/// Признак основного
		/// </summary>
		[JsonProperty(
            nameof(_isPrimary))]
		[Column(
            "isPrimary")]
		public Boolean IsPrimary
		{
            get
			{
                return this._isPrimary;
            }
            set
			{
                this.SetProperty(
                    ref this._isPrimary,
                    value,
                    nameof(this.IsPrimary));
            }
        }
        
		/// <summary>
		/// ДБН уд.
		/// </summary>
		[JsonProperty(
            nameof(_drillRate))]
		[Column(
            "drillRate")]
		public Double? DrillRate
		{
            get
			{
                return this._drillRate;
            }
            set
			{
                // DrillRate is nullable and carries no validation attribute, so any value,
                // including null, is accepted.
                this.SetProperty(
                    ref this._drillRate,
                    value,
                    nameof(this.DrillRate));
            }
        }

		/// <summary>
		/// Продолжительность бурения
		/// </summary>
		[JsonProperty(
            "_duration")]
		[Column(
            "duration")]
		[Range(
			1,
            Double.MaxValue,
            ErrorMessage = "Некорректно указана продолжительность бурения")]
		public Double? DrillingDuration
		{
            get
			{
                return this._drillingDuration;
            }
            set
			{
                // The JSON key is the literal "_duration", not the backing field's name. Range
                // skips null, so an empty duration passes, 0.5 fails and 1 or more passes.
                this.SetProperty(
                    ref this._drillingDuration,
                    value,
                    nameof(this.DrillingDuration));
            }
        }

		/// <summary>
		/// Защищенный
		/// </summary>
		[JsonProperty(
            nameof(_protected))]
		[Column(
            "protected")]
		public Boolean? Protected
		{
            get
			{
                return this._protected;
            }
            set
			{
                // Protected is a nullable Boolean, so it has three states (null, true and false),
                // and null is stored as a database null.
                this.SetProperty(
                    ref this._protected,
                    value,
                    nameof(this.Protected));
            }
        }

        #region Данные

		/// <summary>
		/// These are the backing fields behind the properties above. The nullable ones hold values
		/// that may be absent; the non-nullable ones start at 0, false or Guid.Empty.
		/// </summary>
		private String _name;
		private Int32 _year;
		private DrillPlan.DrillPlanKind _planKind;
		private Guid _fieldId;
		private Guid _wellKindId;
		private Guid? _wellCategoryId;
		private Guid? _rigCategoryId;
		private Guid? _wellDesignId;
		private Double? _offsetFrom;
		private Double? _offsetTo;
		private Double? _horizontFrom;
		private Double? _horizontTo;
		private Int32? _idGeoFactorKind;
		private Int32 _uidGeoTarget;
		private Boolean _isPrimary;
		private Double? _drillRate;
		private Double? _drillingDuration;
		private Boolean? _protected;

    #endregion
	}
}
