/*
 * A step of a work scheme, mapped by LinqToDB to the crs.v_ref_scheme_item view and serialized by
 * Newtonsoft.Json under underscore-prefixed names. Every setter compares the old and new value and
 * raises a change notification only when they differ, so assigning the same value again raises
 * nothing. CurrentWork and PrevWork are not stored: each read looks the stored id up in a
 * DataRepository cache, so they follow the id setters. Steps are ordered by Number and chained to
 * another step through PrevWorkId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using LinqToDB.Data;
using LinqToDB.Mapping;
using DrillProject.Data.Base;

namespace DrillProject.Data.Reference {
	/// <summary>Этапы работ (точки воздействия) внутри регламентной схемеы</summary>
	[Table(Schema="crs", Name="v_ref_scheme_item")]
	[System.Diagnostics.DebuggerDisplay("CurrentWorkName={CurrentWork.Name}, CurrentWellNumber={CurrentWellNumber}, PrevWorkName={PrevWork.CurrentWork.Name}, PrevWellNumber={PrevWellNumber}")]
	public class RefWorkSchemeItem : BaseObject {
		/// <summary>Идентификатор схемы в которой этап исользуется</summary>
		private Guid schemeId;
		[JsonProperty("_schemeId")]
		[Column("uidScheme")]
		[RequiredGuid(ErrorMessage = "Не указана схема")]
		public Guid SchemeId    {
			get { return schemeId; }
			set { if (schemeId != value) { schemeId = value; RaisePropertyChanged(() => SchemeId); } } }

		/// <summary>Тип кустового (внекустового) передвижения</summary>
		private Guid? _movementId; 
		[JsonProperty("_movementId")]
		[Column("uidMovement")]
		[CustomValidation(typeof(RefWorkSchemeItemValidator), "ValidateMovementId")]
		public Guid? MovementId    {
			get { return _movementId; }
			set { if (_movementId != value) { _movementId = value; RaisePropertyChanged(() => MovementId); } } }

		/// <summary>Порядковый номер внутри регламентной схемы</summary>
		private int _number; 
		[JsonProperty("_number")]
		[Column("num")]
		public int Number    {
			get { return _number; }
			set { if (_number != value) { _number = value; RaisePropertyChanged(() => Number); } } }

		/// <summary>Идентификатор работы</summary>
		private Guid _currentWorkId; 
		[JsonProperty("_currentWorkId")]
		[Column("uidCurrentWork")]
		[RequiredGuid(ErrorMessage = "Не указана работа")]
		public Guid CurrentWorkId    {
			get { return _currentWorkId; }
			// Validation runs before the notifications, so handlers reacting to them already see
			// the errors for the new id. CurrentWork is notified too because it is computed from
			// this id.
			set { if (_currentWorkId != value) { _currentWorkId = value; ValidateProperty("CurrentWorkId"); RaisePropertyChanged(() => CurrentWorkId); RaisePropertyChanged(() => CurrentWork); 
					// MovementId itself keeps its value; only its notification is raised again,
					// because the form's use of it depends on the current work.
					RaisePropertyChanged(() => MovementId); // на форме влияет на видимость редактора
			} } }

		/// <summary>Работа</summary>
		[NotColumn]
		[JsonIgnore]
		public RefWork CurrentWork    {
			// Computed on every read rather than cached, so it reflects the current CurrentWorkId.
			// It returns null while DataRepository.RefWork is null; otherwise it returns whatever
			// ByIdOrDefault gives for the id.
			get { if (DataRepository.RefWork == null) return null; return DataRepository.RefWork.ByIdOrDefault(CurrentWorkId); } }

		/// <summary>Идентификатор предыдущего этапа</summary>
		private Guid? _prevWorkId; 
		[JsonProperty("_prevWorkId")]
		[Column("uidPrevWork")]
		public Guid? PrevWorkId    {
			get { return _prevWorkId; }
			// PrevWork is raised as well because it is derived from this id.
			set { if (_prevWorkId != value) { _prevWorkId = value; RaisePropertyChanged(() => PrevWorkId); RaisePropertyChanged(() => PrevWork); } } }

		/// <summary>Предыдущий этап</summary>
		[NotColumn]
		[JsonIgnore]
		public RefWorkSchemeItem PrevWork    {
			// The previous step is looked up in the RefSchemeItem cache, not among this scheme's
			// items held elsewhere. A null cache yields null, and the nullable PrevWorkId is
			// passed as it is.
			get { if (DataRepository.RefSchemeItem == null) return null; return DataRepository.RefSchemeItem.ByIdOrDefault(PrevWorkId); } }

		/// <summary>Количество скважин на кусте</summary>
		private int _currentWellNumber; 
		[JsonProperty("_currentWellNumber")]
		[Column("currentWellNum")]
		public int CurrentWellNumber    {
			get { return _currentWellNumber; }
			set { if (_currentWellNumber != value) { _currentWellNumber = value; RaisePropertyChanged(() => CurrentWellNumber); } } }

		/// <summary>Количество скважин на кусте с которого выполнено передвижение</summary>
		private int? _prevWellNumber; 
		[JsonProperty("_prevWellNumber")]
		[Column("prevWellNum")]
		public int? PrevWellNumber    {
			get { return _prevWellNumber; }
			// Unlike CurrentWellNumber, this count is nullable, so a step may leave it unset.
			set { if (_prevWellNumber != value) { _prevWellNumber = value; RaisePropertyChanged(() => PrevWellNumber); } } }

		/// <summary>Задержка после выполнения работы, сутки</summary>
		private double? _delay; 
		[JsonProperty("_delay")]
		[Column("delay")]
		public double? Delay    {
			get { return _delay; }
			// Nullable, so a step may have no delay at all, unlike Duration. The != comparison on
			// double is exact, so any difference, however small, raises a notification.
			set { if (_delay != value) { _delay = value; RaisePropertyChanged(() => Delay); } } }

		/// <summary>Продолжительность, сутки</summary>
		private double _duration; 
		[JsonProperty("_duration")]
		[Column("duration")]
		public double Duration    {
			get { return _duration; }
			set { if (_duration != value) { _duration = value; RaisePropertyChanged(() => Duration); } } }

		/// <summary>Доступность мощностей в процессе выполнения основных работ ВСМР</summary>
		private bool _afterDrilling; 
		[JsonProperty("_afterDrilling")]
		[Column("afterDrilling")]
		public bool AfterDrilling    {
			get { return _afterDrilling; }
			set { if (_afterDrilling != value) { _afterDrilling = value; RaisePropertyChanged(() => AfterDrilling); } } }

		/// <summary>Доступность мощностей на момент окончания строительства скважины</summary>
		private bool _beforeDrilling; 
		[JsonProperty("_beforeDrilling")]
		[Column("beforeDrilling")]
		public bool BeforeDrilling    {
			get { return _beforeDrilling; }
			set { if (_beforeDrilling != value) { _beforeDrilling = value; RaisePropertyChanged(() => BeforeDrilling); } } }

	} // class
} // namespace
