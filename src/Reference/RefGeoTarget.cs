/*
 * Maps a row of crs.ref_geo_target, which has an integer id, a name and an NsiCode. Each setter
 * assigns and raises PropertyChanged only when the new value differs from the stored one, so
 * assigning the same value again stays silent.
 */
namespace DrillProject.Data.Reference
{
	using System;
	using DrillProject.Data.Base;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	/// <summary>
	/// Геологическая цель
	/// </summary>
	[Table(Schema = "crs", Name = "ref_geo_target")]
	public class RefGeoTarget : BaseObject
	{
		/// <summary>
		/// Идентификатор геологической цели
		/// </summary>
		[JsonProperty("_idGeoTarget")]
		[Column("id")]
		public Int32 IdGeoTarget
		{
			// The integer key lives in column id with JSON key "_idGeoTarget" and is 0 until set.
			get { return this._idGeoTarget; }
			set
			{
				if (this._idGeoTarget != value)
				{
					this._idGeoTarget = value;
					this.RaisePropertyChanged(() => this.IdGeoTarget);
				}
			}
		}

		/// <summary>
		/// Название
		/// </summary>
		[JsonProperty("_name")]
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
		/// Код НСИ
		/// </summary>
		[JsonProperty("_nsiCode")]
		[Column("nsiCode")]
		public String NsiCode
		{
			get { return this._nsiCode; }
			set
			{
				// String != is ordinal, so a change only in letter case still counts as a change
				// and raises the event.
				if (this._nsiCode != value)
				{
					this._nsiCode = value;
					this.RaisePropertyChanged(() => this.NsiCode);
				}
			}
		}

		#region Данные

		private Int32 _idGeoTarget;
		private String _name;
		private String _nsiCode;

		#endregion
	}
}
