/*
 * Maps a row of crs.ref_project_kind: a project kind with name, abbreviation, order number,
 * optional starting month, key and status. Each setter assigns and raises PropertyChanged only
 * when the value differs from the stored one. The JSON keys are literal strings rather than
 * nameof, so they do not follow renames of the backing fields. For AbbrName the key is "_abbname"
 * while the field is _abbrName, and the column is abbrValue.
 */
namespace DrillProject.Data.Reference
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using DrillProject.Data.Base;
    using LinqToDB.Mapping;
    using Newtonsoft.Json;

	/// <inheritdoc />
	/// <summary>
	/// Вид проекта для планирования бурения
	/// </summary>
	[Table(Schema = "crs", Name = "ref_project_kind")]
	public class RefProjectKind : BaseObject
	{
		/// <summary>
		/// Наименование
		/// </summary>
		[JsonProperty("_name")]
		[Column("value")]
		public String Name
		{
			get
			{
				return this._name;
			}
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
		/// Аббревиатура
		/// </summary>
		[JsonProperty("_abbname")]
		[Column("abbrValue")]
		public String AbbrName
		{
			get
			{
				return this._abbrName;
			}
			set
			{
				if (this._abbrName != value)
				{
					this._abbrName = value;
					this.RaisePropertyChanged(() => this.AbbrName);
				}
			}
		}

		/// <summary>
		/// Номер очередности
		/// </summary>
		[JsonProperty("_num")]
		[Column("num")]
		public Int32 Num
		{
			get
			{
				return this._num;
			}
			set
			{
				// Num, Key and Status are plain Int32 values that start at 0, so an unassigned row
				// carries 0 in each of these columns.
				if (this._num != value)
				{
					this._num = value;
					this.RaisePropertyChanged(() => this.Num);
				}
			}
		}

		/// <summary>
		/// Месяц года, с которого следует формировать работы
		/// </summary>
		[JsonProperty("_month")]
		[Column("month")]
		public Int32? Month
		{
			get
			{
				return this._month;
			}
			set
			{
				// The Int32? comparison is lifted: switching between null and a number raises the
				// event, while null to null does not. Null is stored as a database null in column
				// month.
				if (this._month != value)
				{
					this._month = value;
					this.RaisePropertyChanged(() => this.Month);
				}
			}
		}

		/// <summary>
		/// Идентификатор ключа вида проекта
		/// </summary>
		[JsonProperty("_key")]
		[Column("key")]
		public Int32 Key
		{
			get
			{
				return this._key;
			}
			set
			{
				// Key is stored in a column named key, mapped here through the Column attribute
				// alone.
				if (this._key != value)
				{
					this._key = value;
					this.RaisePropertyChanged(() => this.Key);
				}
			}
		}

		/// <summary>
		/// Идентификатор статуса вида проекта
		/// </summary>
		[JsonProperty("_status")]
		[Column("status")]
		public Int32 Status
		{
			get
			{
				return this._status;
			}
			set
			{
				if (this._status != value)
				{
					this._status = value;
					this.RaisePropertyChanged(() => this.Status);
				}
			}
		}



		#region Данные

		/// <summary>
		/// These are the backing fields. Only _month is nullable, so every other numeric column
		/// receives 0 when its property is never set.
		/// </summary>
		private String _name;
		private String _abbrName;
		private Int32 _num;
		private Int32? _month;
		private Int32 _key;
		private Int32 _status;

		#endregion

	}
}
