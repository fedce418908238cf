/*
 * Maps a row of crs.ref_movement_distance: a distance value with an optional company id. Setters
 * raise PropertyChanged only when the value actually changes.
 */
namespace DrillProject.Data.Reference
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using DrillProject.Data.Base;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	/// <summary>
	/// Плечо между кустами скважин (расстояние)
	/// </summary>
	[Table(Schema = "crs", Name = "ref_movement_distance")]
	public class RefMovementDistance : BaseObject, ISupportOwner
	{
		/// <summary>
		/// Идентификатор дочернего общества
		/// </summary>
		[JsonProperty(nameof(_companyId))]
		[Column("uidCompany")]
		public Guid? CompanyId
		{
			get { return this._companyId; }
			set
			{
				// Null is a valid value here and is stored as a database null in uidCompany.
				if (this._companyId != value)
				{
					this._companyId = value;
					this.RaisePropertyChanged(() => this.CompanyId);
				}
			}
		}

		/// <summary>
		/// Расстояние 
		/// </summary>
		[JsonProperty(nameof(_distance))]
		[Column("distance")]
		[Required(AllowEmptyStrings = false, ErrorMessage = "Не указано расстояние")]
		public Double Distance
		{
			get { return this._distance; }
			set
			{
				// Double != treats NaN as unequal to itself, so assigning NaN over a stored NaN
				// still raises the event.
				if (this._distance != value)
				{
					this._distance = value;
					this.RaisePropertyChanged(() => this.Distance);
				}
			}
		}

		#region Данные

		private Guid? _companyId;
		private Double _distance;

		#endregion
	}
}
