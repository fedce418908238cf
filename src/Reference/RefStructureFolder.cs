/*
 * Maps rows of crs.v_ref_structure_folder: a named folder tied to a company, optionally nested
 * under a parent folder, and tagged with a plan kind. Setters assign and raise change notification
 * only when the value differs. Validation attributes guard the company and the name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using crs.DrillPlan;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
	[Table(Schema = "crs", Name = "v_ref_structure_folder")]
	public class RefStructureFolder : BaseObject
	{
		#region Properties

		private Guid _companyId;

		[JsonProperty("_companyId")]
		[Column("uidCompany")]
		[RequiredGuid(ErrorMessage = "Не указана организация")]
		public Guid CompanyId
		{
			get { return _companyId; }
			set
			{
				if (_companyId != value)
				{
					_companyId = value;
					RaisePropertyChanged(() => CompanyId);
				}
			}
		}

		private Guid? _parentId;

		[JsonProperty("_parentId")]
		[Column("uidParent")]
		public Guid? ParentId
		{
			get { return _parentId; }
			set
			{
				if (_parentId != value)
				{
					_parentId = value;
					RaisePropertyChanged(() => ParentId);
				}
			}
		}

		private DrillPlanKind _planKind;

		/// <summary>
		/// The DrillPlanKind value is stored in the uidPlanKind column.
		/// </summary>
		[JsonProperty("_planKind")]
		[Column("uidPlanKind")]
		public DrillPlanKind PlanKind
		{
			get { return _planKind; }
			set
			{
				if (_planKind != value)
				{
					_planKind = value;
					RaisePropertyChanged(() => PlanKind);
				}
			}
		}

		private string _name;

		[JsonProperty("_name")]
		[Column("name")]
		[Required(AllowEmptyStrings = false, ErrorMessage = "Не указано название")]
		public string Name
		{
			get { return _name; }
			set
			{
				if (_name != value)
				{
					_name = value;
					RaisePropertyChanged(() => Name);
				}
			}
		}

		#endregion Properties
	}

}
