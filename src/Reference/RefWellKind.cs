/*
 * Maps rows of crs.v_ref_well_kind: a well kind's name, short name and parent, plus flags and
 * counts that describe its shape. Most id constants are copied from ref_well_kind, so their values
 * follow that type. Flags and counts go through SetProperty, while the text and parent properties
 * check for a change themselves before notifying.
 */
using System;
using Pv.Data.Wellsite;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
	[Table(Schema = "crs", Name = "v_ref_well_kind")]
	public class RefWellKind : BaseReferenceObject
	{
		#region Constants
		public static readonly Guid Горизонтальная = ref_well_kind.Горизонтальная;

		public static readonly Guid ГоризонтальнаяМгрп = ref_well_kind.горизонтальная_под_многостадийное_ГРП;

		public static readonly Guid ГоризонтальнаяМгрпПилот = ref_well_kind.горизонтальная_под_многостадийное_ГРП_с_пилотом;

		public static readonly Guid ГоризонтальнаяПилот = ref_well_kind.горизонтальная_с_пилотом;

		public static readonly Guid ГоризонтальнаяПилотТ3 = ref_well_kind.горизонтальная_с_пилотом_на_Т3;

		/// <summary>
		/// Unlike its neighbours, this id is a literal and not a ref_well_kind member, so it does
		/// not change if that type does.
		/// </summary>
		public static readonly Guid МногозабойнаяМгрп = new Guid("480A4EAB-7449-4F4B-AD52-01DB8E705378");
		public static readonly Guid МногозабойнаяПилот = ref_well_kind.многозабойная_2ствола_с_пилотом;

		public static readonly Guid НаклонноНаправленная = ref_well_kind.Наклонно_направленная;
		#endregion

		#region Properties

		private bool _isVert;
		/// <summary>
		/// NotNull marks the column as non-nullable for LinqToDB. The five bool flags and GrpCount
		/// share this mapping and have no JsonProperty attribute.
		/// </summary>
		[Column("isVert")]
		[NotNull]
		public bool IsVert
		{
			get { return _isVert; }
			set { SetProperty(ref _isVert, value, "IsVert"); }
		}

		private bool _isGs;
		[Column("isGs")]
		[NotNull]
		public bool IsGs
		{
			get { return _isGs; }
			set { SetProperty(ref _isGs, value, "IsGs"); }
		}

		private bool _isNns;
		[Column("isNns")]
		[NotNull]
		public bool IsNns
		{
			get { return _isNns; }
			set { SetProperty(ref _isNns, value, "IsNns"); }
		}

		private bool _isMz;
		[Column("isMz")]
		[NotNull]
		public bool IsMz
		{
			get { return _isMz; }
			set { SetProperty(ref _isMz, value, "IsMz"); }
		}

		private bool _withPilot;
		[Column("withPilot")]
		[NotNull]
		public bool WithPilot
		{
			get { return _withPilot; }
			set { SetProperty(ref _withPilot, value, "WithPilot"); }
		}

		private int _grpCount;
		[Column("grpCount")]
		[NotNull]
		public int GrpCount
		{
			get { return _grpCount; }
			set { SetProperty(ref _grpCount, value, "GrpCount"); }
		}

		/// <summary>
		/// The only nullable count: a missing value reads as null, which callers can tell apart
		/// from zero.
		/// </summary>
		private int? _mzWbCount;
		[Column("mzWbCount")]
		[Nullable]
		public int? MzWbCount
		{
			get { return _mzWbCount; }
			set { SetProperty(ref _mzWbCount, value, "MzWbCount"); }
		}

		private string _name;

		/// <summary>
		/// Name and ShortName read the value and abbrValue columns, not columns named after the
		/// properties.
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

		private Guid? _parentId;

		/// <summary>
		/// Nullable, so a kind without a parent reads as null.
		/// </summary>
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

		[JsonProperty("_shortName")]
		[Column("abbrValue")]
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


		#endregion Properties
	}
}
