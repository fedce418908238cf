namespace DrillProject.Data.Reference
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Diagnostics;
	using DrillProject.Data.Base;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	/// <summary>
	/// Справочник ПФП бурение
	/// </summary>
	[Table(Schema = "crs", Name = "ref_contractor")]
	[DebuggerDisplay("Id={Id}, Name={Name}, SourceId={SourceId}")]
	public abstract class RefContractorBase : BaseReferenceObject
	{
		/// <summary>
		/// Объект является работами по заканчиванию скважин
		/// </summary>
		[JsonIgnore]
		[NotColumn]
		public bool IsCompletion { get { return this.LineId == LineCompletion; } }

		/// <summary>
		/// Объект является бурением скважин
		/// </summary>
		[JsonIgnore]
		[NotColumn]
		public bool IsDrilling
		{
			// A contractor is drilling only when LineId equals LineDrilling; a zero or unknown
			// LineId makes both IsDrilling and IsCompletion false.
			get
			{
				return this.LineId == LineDrilling;
			}
		}

		/// <summary>
		/// Id направления
		/// </summary>
		public static readonly Guid LineCompletion = Guid.Parse("6EB26E38-331E-4C98-AB26-8D301D2EAC0E");

		/// <summary>
		/// Id направления
		/// </summary>
		public static readonly Guid LineDrilling = Guid.Parse("A7588DFD-1E2E-4CB9-A60D-3A5B875BD216");

		/// <summary>
		/// Name
		/// </summary>
		[JsonProperty("_name")]
		[Column("value")]
		[Required(AllowEmptyStrings = false, ErrorMessage = "Не указано название")]
		public String Name
		{
			get { return this._name; }
			set
			{
				if (this._name != value)
				{
					this._name = value;
					this.RaisePropertyChanged(() => this.Name);
				}
			}
		}

		/// <summary>
		/// Направление
		/// </summary>
		[JsonProperty("_lineId")]
		[Column("uidLine")]
		public Guid LineId
		{
			// Both contractor kinds share one table and are told apart only by this "uidLine"
			// value.
			get { return this._lineId; }
			set
			{
				if (this._lineId != value)
				{
					this._lineId = value;
					this.RaisePropertyChanged(() => this.LineId);
				}
			}
		}

		/// <summary>
		/// Дочернее общество (Идентификатор)
		/// </summary>
		[JsonProperty("_uidSMBCompany")]
		[Column("uidSMBCompany")]
		public Guid? SMBCompanyId
		{
			get
			{
				return this._uidSMBCompany;
			}
			set
			{
				this.SetProperty(
					ref this._uidSMBCompany,
					value,
					nameof(this.SMBCompanyId));
			}
		}


		#region Данные

		/// <summary>
		/// Конструктор
		/// </summary>
		protected RefContractorBase() { }

		private String _name;
		private Guid _lineId;
		private Guid? _uidSMBCompany;

		#endregion

	}

	/// <inheritdoc cref="RefContractorBase" />
	/// <summary>
	/// ПФП заканчивание
	/// </summary>
	public class RefContractorCompletion : RefContractorBase
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public RefContractorCompletion()
		{
			// The constructor fixes the line, so the subclass determines IsCompletion; a later
			// LineId assignment can still override it.
			this.LineId = RefContractorBase.LineCompletion;
		}
	}

	/// <inheritdoc cref="RefContractorBase" />
	/// <summary>
	/// ПФП бурение
	/// </summary>
	public class RefContractorDrilling : RefContractorBase
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public RefContractorDrilling()
		{
			// Presets LineDrilling; deserialization may set LineId again from "_lineId".
			this.LineId = RefContractorBase.LineDrilling;
		}
	}
}
