using Sql = LinqToDB.Sql;
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LinqToDB;
using LinqToDB.Mapping;
using DrillProject.Data.Base;
using BLToolkit.EditableObjects;

namespace DrillProject.Data.Reference {
	/// <summary>Лицензионный участок</summary>
	[Table(Schema="crs", Name="v_ref_field")]
	public class RefField : BaseReferenceObject {
		/// <summary>Название</summary>
		private string _name;
		[JsonProperty("_name")]
		[Column("value")]
		[Required(AllowEmptyStrings=false, ErrorMessage="Не указано название")]
		public string Name    { get { return _name; } set { SetProperty(ref _name, value, "Name"); } }

		/// <summary>Идентификатор организации - заказчика на выполнение работ</summary>
		private Guid? _companyId;
		[JsonProperty("_companyId")]
		[Column("uidOwner")]
		public Guid? CompanyId    { get { return _companyId; } set { SetProperty(ref _companyId, value, "CompanyId"); } }

		/// <summary>Идентификатор месторожденя в СБМ</summary>
		private Guid? _smbFieldId;
		[JsonProperty("_smbFieldId")]
		[Column("uidWSLocality")]
		public Guid? SmbFieldId    { get { return _smbFieldId; } set { SetProperty(ref _smbFieldId, value, "SmbFieldId"); } }

		/// <summary>Автономность вахт по подъездным путям</summary>
		private AutonomyOnRoadsKind _autonomyOnRoads;
		[JsonProperty("_autonomyOnRoads")]
		[Column("autonomyOnRoads")]
		public AutonomyOnRoadsKind AutonomyOnRoads    { get { return _autonomyOnRoads; } set { SetProperty(ref _autonomyOnRoads, value, "AutonomyOnRoads"); } }

		/// <summary>Список смет для расчета стоимости буровых работ</summary>
		[NotColumn]
		[JsonIgnore]
		public EditableListEx<RefEstimate> Estimates { get; set; }

		/// <summary>Сокращенное наименование</summary>
		private string _shortName;
		[JsonProperty("_reducedValue")]
		[Column("reducedValue")]
		public string ShortName    { get { return _shortName; } set { SetProperty(ref _shortName, value, "ShortName"); } }

		/// <summary>Признак равенства действительных или бухгалтерских значений глубин скважин</summary>
		private bool? _isTerra;
		[JsonProperty("_isTerraObj")]
		[Column("isTerraObj")]
		public bool? IsTerra    {
			get { return _isTerra; } 
			set { SetProperty(ref _isTerra, value, "IsTerra"); } 
		}

		/// <summary>Название сезонной опоры</summary>
		private int? _autonomySpring;
		[JsonProperty("_autonomySpring")]
		[Column("autonomySpring")]
		[CustomValidation(typeof(RefFieldValidator), "ValidateAutonomySpring")]
		public int? AutonomySpring    { get { return _autonomySpring; } set { SetProperty(ref _autonomySpring, value, "AutonomySpring"); } }

		/// <summary>Признак наличия ошибок в сезонной опоре</summary>
		private bool _autonomySpringHasErrors; 
		[JsonIgnore]
		[NotColumn]
		public bool AutonomySpringHasErrors    { get { return _autonomySpringHasErrors; } set { SetProperty(ref _autonomySpringHasErrors, value, "AutonomySpringHasErrors"); ValidateProperty("AutonomySpring"); } }

		/// <summary>Название зимней опоры</summary>
		private int? _autonomyAutumn;
		[JsonProperty("_autonomyAutumn")]
		[Column("autonomyAutumn")]
		[CustomValidation(typeof(RefFieldValidator), "ValidateAutonomyAutumn")]
		public int? AutonomyAutumn    { get { return _autonomyAutumn; } set { SetProperty(ref _autonomyAutumn, value, "AutonomyAutumn"); } }

		/// <summary>Признак наличия ошибок в зимней опоре</summary>
		private bool _autonomyAutumnHasErrors; 
		[JsonIgnore]
		[NotColumn]
		public bool AutonomyAutumnHasErrors    { get { return _autonomyAutumnHasErrors; } set { SetProperty(ref _autonomyAutumnHasErrors, value, "AutonomyAutumnHasErrors"); ValidateProperty("AutonomyAutumn"); } }

		/// <summary>Безопасное расстояние</summary>
		private double? _thermalSafeDistance;
		[JsonProperty("_thermalSafeDistance")]
		[Column("thermalSafeDistance")]
		public double? ThermalSafeDistance    { get { return _thermalSafeDistance; } set { SetProperty(ref _thermalSafeDistance, value, "ThermalSafeDistance"); } }

		/// <summary>Метод для подтверждения внесения изменений</summary>
		public override void AcceptChanges() {
			// Accepts estimates after the field itself so the whole tree is clean after saving.
			base.AcceptChanges();
			if (Estimates != null)
				Estimates.AcceptChanges();
		}

		/// <summary>Метод для копирования свойств объекта</summary>
		/// <param name="property">Копируемое свойство объекта</param>
		/// <param name="source">Исходный объект</param>
		/// <param name="target">Объект-приемник</param>
		/// <returns>Признак, что копирование выполнено, то базовый класс делать ничего не должен</returns>
		protected override bool CopyProperty(System.Reflection.PropertyInfo property, BaseObject source, BaseObject target) {
			// Estimates are deep-copied rather than shared, so editing the copy never alters the
			// source field's estimates.
			if (property.Name == "Estimates") {
				RefField sourceSelf = (RefField)source;
				// A null source list leaves the target's list untouched, including any estimates
				// it already holds.
				if (sourceSelf.Estimates == null)
					return true;

				RefField targetSelf = (RefField)target;
				// An existing target list is cleared instead of replaced, so bindings holding that
				// list instance stay attached.
				if (targetSelf.Estimates == null)
					targetSelf.Estimates = new EditableListEx<RefEstimate>();
				else
					targetSelf.Estimates.Clear();

				foreach (RefEstimate item in sourceSelf.Estimates) {
					RefEstimate clone = item.Clone<RefEstimate>(true);
					// Each clone is re-parented to the target, so copying estimates into another
					// field does not leave them pointing at the source field.
					clone.FieldId = targetSelf.Id;
					targetSelf.Estimates.Add(clone);
				}

				// A single notification after the whole refill, rather than one per added
				// estimate.
				targetSelf.OnPropertyChanged(() => Estimates);
				return true;
			}

			return base.CopyProperty(property, source, target);
		}

		/// <summary>Метод для отмены внесенных изменений</summary>
		public override void RejectChanges() {
			// Restores field values and then estimate changes; a null list is skipped.
			base.RejectChanges();
			if (Estimates != null)
				Estimates.RejectChanges();
		}

		/// <summary>Метод обеспечивает сквозную проверку на наличие ошибки в данных объекта</summary>
		[NotColumn]
		[JsonIgnore]
		public override string Error { 
			get {
				// The field's own error is returned first; an estimate error is reported only when
				// the field itself is valid.
				string error = base.Error;
				if (!string.IsNullOrWhiteSpace(error))
					return error;

				if (Estimates != null) {
					// Only the first unsaved invalid estimate is reported; others surface one at a
					// time as each is corrected.
					RefEstimate item = Estimates.FirstOrDefault(i => i.IsDirty && i.HasErrors);
					if (item != null)
						return item.Error;
				}

				return null;
			}
		}

		/// <summary>Метод обеспечивает сквозную проверку на наличие ошибки в данных объекта</summary>
		[NotColumn]
		[JsonIgnore]
		public override bool HasErrors { 
			get {
				// Mirrors Error: unsaved invalid estimates make the field invalid even when its
				// own values pass validation.
				if (!base.HasErrors) {
					if (Estimates != null)
						return Estimates.Any(i => i.IsDirty && i.HasErrors);
					return false;
				} else {
					return true;
				}
			}
		}

		/// <summary>Метод обеспечивает сквозную проверку наличия несохраненных изменений данных объекта</summary>
		[NotColumn]
		[JsonIgnore]
		public override bool IsDirty {
			get {
				// A field counts as unsaved when any estimate in its list has pending changes.
				return 
					base.IsDirty || 
					(Estimates != null && Estimates.IsDirty);
			}
		}

	} // class
} // namespace
