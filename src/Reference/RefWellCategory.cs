/*
 * Maps rows of crs.v_ref_well_category to the category name and exposes two ids copied from
 * ref_well_category, so their values follow that type.
 */
using System;
using Pv.Data.Wellsite;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
	[Table(Schema = "crs", Name = "v_ref_well_category")]
	public class RefWellCategory : BaseReferenceObject
	{
		#region Constants
		public static readonly Guid Водозаборная = ref_well_category.Водозаборная;
		public static readonly Guid Добывающая = ref_well_category.Добывающая;
		#endregion

		#region Properties

		private string _name;

		/// <summary>
		/// Name is stored in the column called value.
		/// </summary>
		[JsonProperty("_name")]
		[Column("value")]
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
