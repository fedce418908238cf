/*
 * Maps a row of crs.ref_geological_horizon: a named horizon tied to a field by FieldId, optionally
 * to a formation by FormationId, and to an integer geological target by UidGeoTarget. Every setter
 * follows one pattern (compare with the stored value, assign, then raise PropertyChanged), so no
 * event fires when the value is unchanged.
 */
namespace DrillProject.Data.Reference
{
	using System;
	using DrillProject.Data.Base;
	using LinqToDB.Data;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	/// <summary>
	/// Геологические горизонты (пласты)
	/// </summary>
	[Table(Schema = "crs", Name = "ref_geological_horizon")]
	public class RefGeologicalHorizon : BaseReferenceObject
	{

		/// <summary>
		/// Месторождение
		/// </summary>
		[JsonProperty(nameof(_fieldId))]
		[Column("uidField")]
		public Guid FieldId
		{
			get { return this._fieldId; }
			set
			{
				// The field id is stored in column uidField and, as a non-nullable Guid, stays
				// Guid.Empty until set.
				if (this._fieldId != value)
				{
					this._fieldId = value;
					this.RaisePropertyChanged(() => this.FieldId);
				}
			}
		}

		/// <summary>
		/// Если может: ссылка на пласт из справочника пластов
		/// </summary>
		[JsonProperty(nameof(_formationId))]
		[Column("uidFormation")]
		public Guid? FormationId
		{
			get { return this._formationId; }
			set
			{
				// The Guid? comparison is lifted: null to null counts as equal and raises nothing,
				// while null to a Guid, or back, raises the event.
				if (this._formationId != value)
				{
					this._formationId = value;
					this.RaisePropertyChanged(() => this.FormationId);
				}
			}
		}

		/// <summary>
		/// Название
		/// </summary>
		[JsonProperty(nameof(_name))]
		[Column("value")]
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
		/// Идентификатор геологической цели Объекта
		/// </summary>
		[JsonProperty(nameof(_uidGeoTarget))]
		[Column("uidGeoTarget")]
		public Int32 UidGeoTarget 
		{
			get
			{
				return this._uidGeoTarget;
			}
			set
			{
				// Despite the uid prefix, this is an Int32 that defaults to 0 until assigned.
				if(this._uidGeoTarget != value)
				{
					this._uidGeoTarget = value;
					this.RaisePropertyChanged(() => this.UidGeoTarget);
				}
			}
		}



		#region Данные

		private Guid _fieldId;
		private Guid? _formationId;
		private String _name;
		private Int32 _uidGeoTarget;

		#endregion

	}
}
