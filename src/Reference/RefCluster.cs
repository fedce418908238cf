using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using LinqToDB.Data;
using LinqToDB.Mapping;
using DrillProject.Data.Base;
using BLToolkit.EditableObjects;

namespace DrillProject.Data.Reference {
	/// <summary>Куст</summary>
	[Table(Schema="crs", Name="v_ref_cluster")]
	[System.Diagnostics.DebuggerDisplay("Id={Id}, FieldId={FieldId}, Name={Name}, SourceId={SourceId}")]
	public class RefCluster : BaseReferenceObject {
		/// <summary>Идентификатор лицензионного участка</summary>
		private Guid _fieldId;
		[JsonProperty("_fieldId")]
		[Column("uidLocality")]
		public Guid FieldId    {
			get { return _fieldId; }
			// Uses OnPropertyChanged, unlike the scheme item, but equally skips notification when
			// the value is unchanged.
			set { if (_fieldId != value) { _fieldId = value; OnPropertyChanged(() => FieldId); } } }

		/// <summary>Идентификатор куста в СБМ</summary>
		private Guid? _smbClusterId;
		[JsonProperty("_smbClusterId")]
		[Column("uidWSCluster")]
		public Guid? SmbClusterId    {
			get { return _smbClusterId; }
			set { if (_smbClusterId != value) { _smbClusterId = value; OnPropertyChanged(() => SmbClusterId); } } }

		/// <summary>Идентификатор НЗ</summary>
		private Guid? _nzId;
		[JsonProperty("_nzId")]
		[Column("uidNarZakaz")]
		public Guid? NzId    {
			get { return _nzId; }
			set { if (_nzId != value) { _nzId = value; OnPropertyChanged(() => NzId); } } }

		/// <summary>Лицензионный участок</summary>
		[NotColumn]
		[JsonIgnore]
		public RefField Field    {
			// Looked up by FieldId on each read; null when the field repository is not loaded or
			// the id is not found.
			get { if (DataRepository.RefField == null) return null; return DataRepository.RefField.ByIdOrDefault(FieldId); } }

		/// <summary>Название</summary>
		private string _name; 
		[JsonProperty("_name")]
		[Column("name")]
		[Required(AllowEmptyStrings=false, ErrorMessage="Не указано название")]
		public string Name    {
			get { return _name; }
			set { if (_name != value) { _name = value; OnPropertyChanged(() => Name); } } }

		/// <summary>Признак, что куст удален и не отображается в списке объектов выбора</summary>
		private bool _isVirtual; 
		[JsonProperty("_isVirtual")]
		[Column("isVirtual")]
		public bool IsVirtual    {
			get { return _isVirtual; }
			set { if (_isVirtual != value) { _isVirtual = value; OnPropertyChanged(() => IsVirtual); } } }

		/// <summary>Автономность по подъездным путям</summary>
		private AutonomyOnRoadsKind _autonomyOnRoads; 
		[JsonProperty("_autonomyOnRoads")]
		[Column("autonomyOnRoads")]
		public AutonomyOnRoadsKind AutonomyOnRoads    {
			get { return _autonomyOnRoads; }
			set { if (_autonomyOnRoads != value) { _autonomyOnRoads = value; OnPropertyChanged(() => AutonomyOnRoads); } } }

		/// <summary>Имеющиеся технические условия автономного энергоснабжения</summary>
		private bool _autonomyOnElectricity; 
		[JsonProperty("_autonomyOnElectricity")]
		[Column("autonomyOnElectricity")]
		public bool AutonomyOnElectricity    {
			get { return _autonomyOnElectricity; }
			set { if (_autonomyOnElectricity != value) { _autonomyOnElectricity = value; OnPropertyChanged(() => AutonomyOnElectricity); } } }

		/// <summary>Идентификатор основания на выполнение работ</summary>
		private Guid? _workBasisId;
		[JsonProperty("_workBasisId")]
		[Column("uidWorkBasis")]
		public Guid? WorkBasisId    {
			get { return _workBasisId; }
			set { if (_workBasisId != value) { _workBasisId = value; OnPropertyChanged(() => WorkBasisId); } } }

		/// <summary>Список документов определяющих порядок бурения на объекте</summary>
		[NotColumn]
		[JsonIgnore]
		public EditableListEx<DocumentHeader> Documents { get; set; }

		/// <summary>Признак равенства действительных или бухгалтерских значений глубин скважин</summary>
		private bool? _isTerra; 
		[JsonProperty("_isTerraObj")]
		[Column("isTerraObj")]
		public bool? IsTerra    {
			get { return _isTerra; }
			set { if (_isTerra != value) { _isTerra = value; OnPropertyChanged(() => IsTerra); } } }

		/// <summary>Название сезонной опоры</summary>
		private int? _autonomySpring;
		[JsonProperty("_autonomySpring")]
		[Column("autonomySpring")]
		[CustomValidation(typeof(RefClusterValidator), "ValidateAutonomySpring")]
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
		[CustomValidation(typeof(RefClusterValidator), "ValidateAutonomyAutumn")]
		public int? AutonomyAutumn    { get { return _autonomyAutumn; } set { SetProperty(ref _autonomyAutumn, value, "AutonomyAutumn"); } }

		/// <summary>Признак наличия ошибок в зимней опоре</summary>
		private bool _autonomyAutumnHasErrors; 
		[JsonIgnore]
		[NotColumn]
		public bool AutonomyAutumnHasErrors    { get { return _autonomyAutumnHasErrors; } set { SetProperty(ref _autonomyAutumnHasErrors, value, "AutonomyAutumnHasErrors"); ValidateProperty("AutonomyAutumn"); } }

		/// <summary>Метод для подтверждения внесения изменений</summary>
		public override void AcceptChanges() {
			// Base state is accepted first, then the child list, so after the call IsDirty is
			// false for both the cluster and its documents.
			base.AcceptChanges();
			if (Documents != null)
				Documents.AcceptChanges();
		}

		/// <summary>Метод для копирования свойств объекта</summary>
		/// <param name="property">Копируемое свойство объекта</param>
		/// <param name="source">Исходный объект</param>
		/// <param name="target">Объект-приемник</param>
		/// <returns>Признак, что копирование выполнено, то базовый класс делать ничего не должен</returns>
		protected override bool CopyProperty(System.Reflection.PropertyInfo property, BaseObject source, BaseObject target) {
			// Documents are skipped when copying: returning true tells the base class the property
			// is handled, so the copy never shares or clones this list.
			if (property.Name == "Documents")
				return true;

			return base.CopyProperty(property, source, target);
		}

		/// <summary>Метод для отмены внесенных изменений</summary>
		public override void RejectChanges() {
			// Rolls back the cluster fields and then the documents list; with Documents null only
			// the own fields are restored.
			base.RejectChanges();
			if (Documents != null)
				Documents.RejectChanges();
		}

		/// <summary>Метод обеспечивает сквозную проверку на наличие ошибки в данных объекта</summary>
		[NotColumn]
		[JsonIgnore]
		public override bool HasErrors { 
			get {
				// Own validation errors win; child documents are checked only when the cluster
				// itself is valid.
				if (!base.HasErrors) {
					if (Documents != null)
						return Documents.Any(i => i.IsDirty && i.HasErrors);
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
				// Editing only a document still makes the cluster dirty, so save prompts cover the
				// child list as well.
				return 
					base.IsDirty || 
					(Documents != null && Documents.IsDirty);
			}
		}

	} // class
} // namespace
