/*
 * Maps rows of WS40.v_company_structure, keyed by dbid, with each row naming its parent through
 * uidParent. uidType drives three flags that are neither mapped nor serialized to JSON.
 */
using LinqToDB;
using LinqToDB.Mapping;
using Newtonsoft.Json;
using Pv.Data.Wellsite;
using System;
using System.ComponentModel.DataAnnotations;
using DataType = LinqToDB.DataType;

namespace DrillProject.Data.Reference
{
	[Table(Schema = "WS40", Name = "v_company_structure")]
	public class SmbDrillObject
	{
		[Column(DataType = DataType.Guid)]
		[PrimaryKey]
		[NotNull]
		[Display(Name = "")]
		public Guid dbid { get; set; }

		[Column(DataType = DataType.NVarChar, Length = 255)]
		[Nullable]
		[Display(Name = "")]
		public string name { get; set; }

		[Column(DataType = DataType.NVarChar, Length = 255)]
		[Nullable]
		[Display(Name = "")]
		public string nameEn { get; set; }

		/// <summary>
		/// Nullable, so a node without a parent reads as null.
		/// </summary>
		[Column(DataType = DataType.Guid)]
		[Nullable]
		[Display(Name = "")]
		public Guid? uidParent { get; set; }

		[Column("uidType")]
		public Guid uidType { get; set; }

		[NotColumn]
		[JsonIgnore]
		public bool IsCluster => uidType == v_company_structure.well_cluster;

		/// <summary>
		/// Accepts either of two v_company_structure type ids, Field or OilField.
		/// </summary>
		[NotColumn]
		[JsonIgnore]
		public bool IsField => uidType == v_company_structure.Field || uidType == v_company_structure.OilField;

		[NotColumn]
		[JsonIgnore]
		public bool IsWell => uidType == v_company_structure.well;
	}
}
