/*
 * Maps rows of crs.v_ref_work, which give a work type's name and sort order. The class also holds
 * fixed work-type ids and static helpers that classify an id. Each Is method compares the given id
 * with one or two of these constants and needs no instance or database access. Two arrays group
 * the ids used for drilling work and for rig work.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Pv.Data.Wellsite;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
	[Table(Schema = "crs", Name = "v_ref_work")]
	[DebuggerDisplay("Id={Id}")]
	public class RefWork : BaseObject
	{
		#region Constants
		public static readonly Guid Бурение = Guid.Parse("338C71BA-338E-4E7B-89BB-61C06C0B732E");

		/// <summary>
		/// Ввод в эксплуатацию - договорной работы СБМ
		/// </summary>
		public static readonly Guid ВводЭксплуатацию = Guid.Parse("BDEB04A2-8FAA-4008-A2AA-E33C21153D25");

		public static readonly Guid ВНР = Guid.Parse("BE089F04-EF47-4C6B-8A2E-C62F4DA42CDC");

		public static readonly Guid Демобилизация = Guid.Parse("A409594C-CA9A-4B04-8124-BD9EEE82DCB0");

		public static readonly Guid Демонтаж = Guid.Parse("1038908E-4E09-4000-BBFD-5B9D471936F6");

		public static readonly Guid Мобилизация = Guid.Parse("7CB20E97-2946-4D9E-AB0A-074D3712C789");

		public static readonly Guid Монтаж = Guid.Parse("9CA92DA8-5D91-466F-8A03-8A2CFEBFE75E");

		public static readonly Guid Обустройство = Guid.Parse("2A2F9C84-A8CE-4366-A4CD-57B305D36806");

		public static readonly Guid Освоение = Guid.Parse("4B764470-E473-43A8-9A37-961994C3687B");

		public static readonly Guid Передвижка = Guid.Parse("D593BD06-524A-4F4D-B55C-8570AE08C606");

		public static readonly Guid Стаскивание = Guid.Parse("5C012AB4-6F91-4AC7-BADB-78370733A7BF");

		/// <summary>
		/// Строительство дорог - договорная работа СБМ
		/// </summary>
		public static readonly Guid СтроительствоДорог = Guid.Parse("2A9C80EB-C01E-4941-909E-D16CC610741E");

		public static readonly Guid ВертикальноеСейсмопрофилирование = Guid.Parse("CDDFB8A9-AD25-43DF-B696-6D594E3FD7C8");
		public static readonly Guid ЛиквидацияСкважины = Guid.Parse("3FFAD56B-B16B-47D8-A270-9DAFBE3B368B");
		public static readonly Guid КонсервацияСкважины = Guid.Parse("4E6EC58E-05B8-4020-AD77-2ED898B7C9C9");

		/// <summary>
		/// Builds a one-element array on each call, so it returns true only for Освоение.
		/// </summary>
		public static bool IsCompletion(Guid workId)
		{
			return new[] { Освоение }.Contains(workId);
		}

		public static bool IsVnr(Guid workId)
		{
			return workId == ВНР;
		}

		public static bool IsFacilities(Guid workId)
		{
			return workId == Обустройство;
		}

		public static bool IsDemontage(Guid workId)
		{
			return workId == Демонтаж;
		}

		public static bool IsDrilling(Guid workId)
		{
			return workId == Бурение;
		}

		/// <summary>
		/// True for Монтаж or Демонтаж, whereas IsMontage and IsDemontage each accept just one of
		/// them.
		/// </summary>
		public static bool IsInstallationWork(Guid workId)
		{
			return new[] { Монтаж, Демонтаж }.Contains(workId);
		}

		public static bool IsMontage(Guid workId)
		{
			return workId == Монтаж;
		}

		public static bool IsMovement(Guid workId)
		{
			return workId == Передвижка;
		}

		/// <summary>
		/// Static initializers run in text order, so these arrays must stay below the ids they
		/// list; if moved above them, they would hold Guid.Empty values.
		/// </summary>
		public static readonly Guid[] DrillingWorks = new[] { Бурение, Монтаж, Демонтаж, Передвижка, Мобилизация, Демобилизация, ВводЭксплуатацию, Стаскивание };
		/// <summary>
		/// Holds the same ids as DrillingWorks except ВводЭксплуатацию, in a different order.
		/// </summary>
		public static readonly Guid[] RigWorks = new[] { Мобилизация, Монтаж, Бурение, Передвижка, Стаскивание, Демонтаж, Демобилизация };

		#endregion Constants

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

		private int? _order;

		/// <summary>
		/// Nullable and read from sortOrder, so a work type may have no sort position.
		/// </summary>
		[JsonProperty("_order")]
		[Column("sortOrder")]
		public int? Order
		{
			get { return _order; }
			set
			{
				if (_order != value)
				{
					_order = value;
					RaisePropertyChanged(() => Order);
				}
			}
		}
		#endregion Properties
	}
}
