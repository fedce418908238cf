/*
 * Maps task section rows from crs.ref_task_section, each with a name, an order, a key, a
 * description and an optional flag. It also names the fourteen sections in two parallel ways: Guid
 * constants for identifying records, and the nested TaskReferenceEditorKind enum numbered 1 to 14.
 * Both lists use the same order and the same captions, but nothing here converts one into the
 * other. Adding or reordering a section therefore means changing both lists by hand.
 */
namespace DrillProject.Data.Task
{
	using System;
	using System.ComponentModel;
	
	using LinqToDB;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	using DrillProject.Data.Base;


	/// <summary>
	/// The section caption comes from the name column, not from a value column as in the simpler
	/// reference tables.
	/// </summary>
	[Table(Schema = "crs", Name = "ref_task_section")]
	public class RefTaskSection : BaseObject
	{
		#region [ Field Names ]

        private	string	_name;
    	/// <summary>
    	/// Backs Order, which is read from the num column; the property and column names differ.
    	/// </summary>
    	private int			_order;
        /// <summary>
        /// Key and Name are separate columns, so a section can be looked up by its key without
        /// depending on its display name.
        /// </summary>
        private	string	_key;
        private	string	_description;
        /// <summary>
        /// A non-nullable bool that defaults to false, meaning the section is not optional unless
        /// the flag is set.
        /// </summary>
        private	bool	_isOptional;


		#endregion


		#region [ Properties ]

		/// <summary>
		/// Название секции (name)  
		/// </summary>
		[JsonProperty("_name")]
		[Column("name")]
		public string Name
		{
			get { return _name; }
			set
			{
				SetProperty(ref _name, value, "Name");
			}
		}


		/// <summary>
		/// Порядковый номер (num)  
		/// </summary>
		[JsonProperty("_order")]
		[Column("num")]
		public int Order
		{
			get { return _order; }
			set
			{
				SetProperty(ref _order, value, "Order");
			}
		}


		/// <summary>
		/// Код (key)  
		/// </summary>
		[JsonProperty("_key")]
		[Column("key")]
		public string Key
		{
			get { return _key; }
			set
			{
				SetProperty(ref _key, value, "Key");
			}
		}


		/// <summary>
		/// Описание (description)  
		/// </summary>
		[JsonProperty("_description")]
		[Column("description")]
		public string Description
		{
			get { return _description; }
			set
			{
				SetProperty(ref _description, value, "Description");
			}
		}


		/// <summary>
		/// Необязательная секция (isOptional)  
		/// </summary>
		[JsonProperty("_isOptional")]
		[Column("isOptional")]
		public bool IsOptional
		{
			get { return _isOptional; }
			set
			{
				SetProperty(ref _isOptional, value, "IsOptional");
			}
		}


		#endregion


		#region

		/// <summary>
		/// Общая информация
		/// </summary>
		public static readonly Guid ОбщаяИнформация = new Guid("7F6934AF-AB10-4986-95AA-8EBBA941F9D0");

		/// <summary>
		/// Инфраструктура
		/// </summary>
		public static readonly Guid Инфраструктура = new Guid("534A0C6B-6059-4C8F-B168-DDA7D771E5A0");

		/// <summary>
		/// Срок и порядок выполнения работ
		/// </summary>
		public static readonly Guid СрокИПорядокВыполненияРабот = new Guid("5B6697FD-4F37-4336-A2AC-3222645B96AF");

		/// <summary>
		/// Геолого-техническая информация
		/// </summary>
		public static readonly Guid ГеологоТехническаяИнформация = new Guid("27AD1ED0-A43A-4AFE-82BB-994C3E2B0A26");

		/// <summary>
		/// Возможные осложенения по разрезу
		/// </summary>
		public static readonly Guid ВозможныеОсложененияПоРазрезу = new Guid("706089D1-D6F3-45D1-B304-6BCFD06778C0");

		/// <summary>
		/// Конструкция скважин
		/// </summary>
		public static readonly Guid КонструкцияСкважин = new Guid("91A5805C-17FD-4A77-A781-F8611BCCB544");
		/// <summary>
		/// Требование к персоналу
		/// </summary>
		public static readonly Guid ТребованиеКПерсоналу = new Guid("489655E7-9392-40B5-B328-A5A74B87A018");

		/// <summary>
		/// Требование к БУ и оборудованию
		/// </summary>
		public static readonly Guid ТребованиеКБУИОборудованию = new Guid("EEC9E093-305F-4F3F-A4B6-E413725B9519");

		/// <summary>
		/// Общие требования к выполнению работ
		/// </summary>
		public static readonly Guid ОбщиеТребованияКВыполнениюРабот = new Guid("E750F91A-0585-4DF7-8CBF-A856FB9B53F4");

		/// <summary>
		/// Требования к автотранспорту
		/// </summary>
		public static readonly Guid ТребованияКАвтотранспорту = new Guid("697C0EB2-B32A-40DB-A0CD-B8BD8B268244");

		/// <summary>
		/// Требования к вахтовому поселку
		/// </summary>
		public static readonly Guid ТребованияКВахтовомуПоселку = new Guid("A13D9090-2EA9-4710-9011-CE8316AEAE40");

		/// <summary>
		/// Электро и теплоснабжение
		/// </summary>
		public static readonly Guid ЭлектроИТеплоснабжение = new Guid("09132F16-7AEA-43E1-A2A9-F9414FDE1DBD");

		/// <summary>
		/// Отклонения и риски
		/// </summary>
		public static readonly Guid ОтклоненияИРиски = new Guid("8B3FD93E-BD6A-431C-8356-3562748354B5");

		/// <summary>
		/// Распределение обязанностей
		/// </summary>
		public static readonly Guid РаспределениеОбязанностей = new Guid("E2C0DF57-5513-4F4A-A339-9E113A9E4F37");
		#endregion

		/// <summary>
		/// Numbering starts at 1, so the default value 0 matches no member; an uninitialised
		/// TaskReferenceEditorKind is an unnamed value rather than ОбщаяИнформация.
		/// </summary>
		public enum TaskReferenceEditorKind
		{
			/// <summary>
			/// The Description captions repeat the summaries of the matching Guid constants and can
			/// be read through System.ComponentModel for display; editing one copy does not change
			/// the other.
			/// </summary>
			[Description("Общая информация")]
			ОбщаяИнформация = 1,
			[Description("Инфраструктура")]
			Инфраструктура = 2,
			[Description("Срок и порядок выполнения работ")]
			СрокИПорядокВыполненияРабот = 3,
			[Description("Геолого-техническая информация")]
			ГеологоТехническаяИнформация = 4,
			[Description("Возможные осложенения по разрезу")]
			ВозможныеОсложененияПоРазрезу = 5,
			[Description("Конструкция скважин")]
			КонструкцияСкважин = 6,
			[Description("Требование к персоналу")]
			ТребованиеКПерсоналу = 7,
			[Description("Требование к БУ и оборудованию")]
			ТребованиеКБУИОборудованию = 8,
			[Description("Общие требования к выполнению работ")]
			ОбщиеТребованияКВыполнениюРабот = 9,
			[Description("Требования к автотранспорту")]
			ТребованияКАвтотранспорту = 10,
			[Description("Требования к вахтовому поселку")]
			ТребованияКВахтовомуПоселку = 11,
			[Description("Электро и теплоснабжение")]
			ЭлектроИТеплоснабжение = 12,
			[Description("Отклонения и риски")]
			ОтклоненияИРиски = 13,
			/// <summary>
			/// A member added after this one without an explicit value would get 15 automatically,
			/// but its Guid constant above would still have to be added by hand.
			/// </summary>
			[Description("Распределение обязанностей")]
			РаспределениеОбязанностей =14,
		}
	}
}
