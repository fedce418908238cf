/*
 * Maps rows of the crs.v_ref_structure_company view to a change-notifying object and keeps a set
 * of known record ids as Guid constants. Name, ParentId and ShortName compare the new value before
 * assigning, so setting an equal value raises no notification. The other properties hand the
 * backing field, the value and the property name as a string to SetProperty. Each JSON key is
 * fixed by its attribute to the backing field's name, not the property's.
 */
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;

namespace DrillProject.Data.Reference
{
	[Table(Schema = "crs", Name = "v_ref_structure_company")]
	public class RefStructureCompany : BaseObject
	{
		#region Constants

		/// <summary>
		/// These ids are parsed once, when the class is first initialized; a malformed literal
		/// would make that first use throw a TypeInitializationException.
		/// </summary>
		public static readonly Guid PELDEREN = Guid.Parse("6c6ffc73-f451-47e6-9c2e-8ab7c327e434");
		public static readonly Guid Ямал = Guid.Parse("89C7F1D8-0444-4461-9376-5B5185CCB6CE");
		public static readonly Guid Valdefen = Guid.Parse("994CFE78-6DA9-4C8C-B64D-E5BD615C1F30");
		public static readonly Guid TORRIMEX = Guid.Parse("466D752E-577E-4CAA-BBA6-F5B5DCB60661");
		public static readonly Guid Оренбург = Guid.Parse("65BA3794-6B62-4ABC-9393-FBEC2687FEDD");
		public static readonly Guid Восток = Guid.Parse("EC6E7C71-C15A-40DE-ACBB-831A819B2005");
		public static readonly Guid Муравленко = Guid.Parse("C595159E-E644-4EA9-85A4-B6B461DDC3A3");
		public static readonly Guid Шельф = Guid.Parse("9A7C82B2-4021-4927-B7A6-36409FC8FA71");
		public static readonly Guid Мессояха = Guid.Parse("DA33D4C5-FD85-49BF-8CF7-D7C89F051611");

		#endregion Constants

		#region Properties

		private string _name;

		[JsonProperty("_name")]
		[Column("name")]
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

		/// <summary>
		/// Nullable, so a row without a parent reads as null rather than Guid.Empty.
		/// </summary>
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

		private string _shortName;

		/// <summary>
		/// ShortName reads the reducedName column, not a column named after the property.
		/// </summary>
		[JsonProperty("_shortName")]
		[Column("reducedName")]
		public string ShortName
		{
			get { return _shortName; }
			set
			{
				if (_shortName != value)
				{
					_shortName = value;
					RaisePropertyChanged(() => ShortName);
				}
			}
		}

		private string _nsiCode;

		[JsonProperty("_nsiCode")]
		[Column("NsiCode")]
		public string NsiCode
		{
			get { return _nsiCode; }
			// The literal must match the property name; if the property were renamed without it,
			// listeners would be notified under the old name.
			set { SetProperty(ref _nsiCode, value, "NsiCode"); }
		}

		private bool _hidden;

		[JsonProperty("_hidden")]
		[Column("hidden")]
		public bool Hidden
		{
			get { return _hidden; }
			set { SetProperty(ref _hidden, value, "Hidden"); }
		}

		private int _num;

		[JsonProperty("_num")]
		[Column("num")]
		public int Num
		{
			get { return _num; }
			set { SetProperty(ref _num, value, "Num"); }
		}

		private string _geologyPlanAcceptor;

		[JsonProperty("_geologyPlanAcceptor")]
		[Column("geologyPlanAcceptor")]
		public string GeologyPlanAcceptor
		{
			get { return _geologyPlanAcceptor; }
			set { SetProperty(ref _geologyPlanAcceptor, value, "GeologyPlanAcceptor"); }
		}

		#endregion Properties
	}
}
