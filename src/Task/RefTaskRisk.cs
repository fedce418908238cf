/*
 * Maps risk reference rows from crs.ref_task_risk: a key, name and description, category and group
 * ids, optional effect, decline and item ids, and an ordering number. Each setter goes through the
 * base class's SetProperty and passes the property name as a string, so that string must follow
 * any rename.
 */
namespace DrillProject.Data.Task
{
	using System;
	
	using LinqToDB;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	using DrillProject.Data.Base;


	/// <summary>
	/// Справочник Риски
	/// </summary>
	[Table(Schema = "crs", Name = "ref_task_risk")]
	public class RefTaskRisk : BaseObject
	{
		#region [ Field Names ]

        private	string	_key;
        private	string	_name;
        private	string	_description;
        /// <summary>
        /// Category and group are plain Guids, so unset values read as Guid.Empty; effect, decline
        /// and item are nullable and read as null when absent.
        /// </summary>
        private	Guid	_uidCategory;
        private	Guid	_uidGroup;
        private	Guid?	_uidEffect;
        private	Guid?	_uidDecline;
        /// <summary>
        /// Nullable here, whereas DrillTaskRemark requires its item id.
        /// </summary>
        private	Guid?	_uidItem;
    	/// <summary>
    	/// Backs Order, which is stored in the num column; the property and column names differ, so
    	/// SQL written against the table must use num.
    	/// </summary>
    	private int			_order;


		#endregion


		#region [ Properties ]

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
		/// Название (name)  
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
		/// Категория (uidCategory)  
		/// </summary>
		[JsonProperty("_uidCategory")]
		[Column("uidCategory")]
		public Guid CategoryId
		{
			get { return _uidCategory; }
			set
			{
				SetProperty(ref _uidCategory, value, "CategoryId");
			}
		}


		/// <summary>
		/// Группа (uidGroup)  
		/// </summary>
		[JsonProperty("_uidGroup")]
		[Column("uidGroup")]
		public Guid GroupId
		{
			get { return _uidGroup; }
			set
			{
				SetProperty(ref _uidGroup, value, "GroupId");
			}
		}


		/// <summary>
		/// Возможные последствия (uidEffect)  
		/// </summary>
		[JsonProperty("_uidEffect")]
		[Column("uidEffect")]
		public Guid? EffectId
		{
			get { return _uidEffect; }
			set
			{
				SetProperty(ref _uidEffect, value, "EffectId");
			}
		}


		/// <summary>
		/// Способ снижения (uidDecline)  
		/// </summary>
		[JsonProperty("_uidDecline")]
		[Column("uidDecline")]
		public Guid? DeclineId
		{
			get { return _uidDecline; }
			set
			{
				SetProperty(ref _uidDecline, value, "DeclineId");
			}
		}

		/// <summary>
		/// Пункт соответствующего раздела ТЗ (uidItem)  
		/// </summary>
		[JsonProperty("_uidItem")]
		[Column("uidItem")]
		public Guid? ItemId
		{
			get { return _uidItem; }
			set
			{
				SetProperty(ref _uidItem, value, "ItemId");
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

		

		#endregion

			
	}
}
