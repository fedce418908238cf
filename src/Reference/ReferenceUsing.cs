/*
 * Maps a row of crs.ref_favorites that pairs a company id with a reference id. Both are
 * non-nullable Guids, so an unset one stays Guid.Empty, and each setter raises PropertyChanged
 * only when the value changes.
 */
namespace DrillProject.Data.Reference
{
	using System;
	using LinqToDB;
	using DrillProject.Data.Base;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	/// <inheritdoc />
	/// <summary>
	/// Применение справочников
	/// </summary>
	[Table(Schema = "crs", Name = "ref_favorites")]
	public class ReferenceUsing: BaseObject
	{
		/// <summary>
		/// Компания
		/// </summary>
		[JsonProperty("_companyId")]
		[Column("hId")]
		public Guid CompanyId
		{
			get { return this._companyId; }
			set
			{
				// The column is hId and the JSON key is "_companyId"; these strings, not the
				// property name, tie the value to storage and serialization.
				if (this._companyId != value)
				{
					this._companyId = value;
					this.RaisePropertyChanged(() => this.CompanyId);
				}
			}
		}

		/// <summary>
		/// Справочник
		/// </summary>
		[JsonProperty("_referenceId")]
		[Column("refId")]
		public Guid ReferenceId
		{
			get { return this._referenceId; }
			set
			{
				// The reference id is stored in column refId with JSON key "_referenceId", and
				// assigning the same Guid again raises no event.
				if (this._referenceId != value)
				{
					this._referenceId = value;
					this.RaisePropertyChanged(() => this.ReferenceId);
				}
			}
		}

		#region Данные

		private Guid _companyId;
		private Guid _referenceId;

		#endregion
	}
}
