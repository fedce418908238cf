/*
 * Maps worksite supply reference rows from crs.ref_worksite_supply, each with a name, an optional
 * company id and a kind id. Like the brigade classes, it is declared as implementing
 * ISupportOwner.
 */
namespace DrillProject.Data.Task
{
	using System;
	
	using LinqToDB;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	using DrillProject.Data.Base;


	[Table(Schema = "crs", Name = "ref_worksite_supply")]
	public class RefWorksiteSupply : BaseObject, ISupportOwner
	{
		#region [ Field Names ]

        private	string	_name;
        /// <summary>
        /// Serialized under "_uidCompany" rather than "_companyId" as in RefBrigadeBase, so JSON
        /// from these two ISupportOwner types uses different keys for the company.
        /// </summary>
        private	Guid?	_companyId;
        /// <summary>
        /// A plain Guid with no validation attribute, so an unset kind reads as Guid.Empty and is
        /// not flagged.
        /// </summary>
        private	Guid	_uidKind;


		#endregion


		#region [ Properties ]

		/// <summary>
		/// Название (value)  
		/// </summary>
		[JsonProperty("_name")]
		[Column("value")]
		public string Name
		{
			get { return _name; }
			set
			{
				SetProperty(ref _name, value, "Name");
			}
		}


		/// <summary>
		/// Дочернее общество (uidCompany)  
		/// </summary>
		[JsonProperty("_uidCompany")]
		[Column("uidCompany")]
		public Guid? CompanyId
		{
			get { return _companyId; }
			set
			{
				SetProperty(ref _companyId, value, "CompanyId");
			}
		}


		/// <summary>
		/// Вид (uidKind)  
		/// </summary>
		[JsonProperty("_uidKind")]
		[Column("uidKind")]
		public Guid KindId
		{
			get { return _uidKind; }
			set
			{
				SetProperty(ref _uidKind, value, "KindId");
			}
		}

		#endregion

		
	}
}
