/*
 * Maps a row of crs.ref_position: a position name with a company id and a kind id. Setters go
 * through the base class's SetProperty, and the attributes carry the messages for a missing name
 * or company.
 */
namespace DrillProject.Data.Reference
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using DrillProject.Data.Base;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	/// <inheritdoc cref="ISupportOwner" />
	/// <summary>
	/// Справочник должностей
	/// </summary>
	[Table(Schema = "crs", Name = "ref_position")]
	public class RefPosition : BaseReferenceObject, ISupportOwner
	{
		/// <summary>
		/// Идентификатор дочернего общества 
		/// </summary>
		[JsonProperty("_companyId")]
		[Column("hid")]
		[RequiredGuid(
			AllowEmptyGuid = false,
			ErrorMessage = "Не указано дочернее общество")]
		public Guid? CompanyId
		{
			get { return this._companyId; }
			set
			{
				// CompanyId lives in column hid while its JSON key is "_companyId"; both strings,
				// not the property name, tie the value to storage.
				this.SetProperty(
					ref this._companyId,
					value,
					nameof(this.CompanyId));
			}
		}

		/// <summary>
		/// Наименование
		/// </summary>
		[JsonProperty("_name")]
		[Column("value")]
		[Required(
			AllowEmptyStrings = false,
			ErrorMessage = "Не указано название")]
		public String Name
		{
			get { return this._name; }
			set
			{
				// With AllowEmptyStrings = false, Required rejects a name that is null, empty or
				// only whitespace.
				this.SetProperty(
					ref this._name,
					value,
					nameof(this.Name));
			}
		}

		/// <summary>
		/// Вид
		/// </summary>
		[JsonProperty("_uidKind")]
		[Column("uidKind")]
		public Guid KindId
		{
			get { return this._uidKind; }
			set
			{
				// KindId is a non-nullable Guid with no validation attribute, so it stays
				// Guid.Empty until set.
				this.SetProperty(
					ref this._uidKind,
					value,
					nameof(this.KindId));
			}
		}



		#region Данные

		private Guid? _companyId;
		private String _name;
		private Guid _uidKind;

		#endregion

	}
}
