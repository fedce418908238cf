/*
 * Maps remark records read through crs.v_drill_task_remark. Each remark is tied to an item and a
 * section and optionally to a risk, and holds registration and resolution times plus the names of
 * the people involved. Every property stores its value through the base class's SetProperty. JSON
 * keys follow the backing-field names rather than the property names, so serialized data uses keys
 * such as "_uidStatus", and changing a key stops existing JSON from binding.
 */
namespace DrillProject.Data.Task
{
	using System;
	
	using LinqToDB;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	using DrillProject.Data.Base;


	/// <summary>
	/// Замечания 
	/// </summary>
	[Table(Schema = "crs", Name = "v_drill_task_remark")]
	public class DrillTaskRemark : BaseObject
	{
		#region [ Field Names ]

        /// <summary>
        /// The uidStatus column is read into the RemarkStatus enum, not into a Guid.
        /// </summary>
        private	RemarkStatus	_uidStatus;
        /// <summary>
        /// ItemId is the only property here with a validation attribute; its default value,
        /// Guid.Empty, is the case that AllowEmptyGuid = false addresses.
        /// </summary>
        private	Guid	_uidItem;
        /// <summary>
        /// Null when the remark is not linked to a risk.
        /// </summary>
        private	Guid?	_uidRisk;
        /// <summary>
        /// The registration time is non-nullable, while the resolution time below is nullable and
        /// stays null until a resolution date is set.
        /// </summary>
        private	DateTime	_timeRegistration;
        private	string	_expertUserName;
        private	string	_description;
        private	DateTime?	_timeResolution;
        private	string	_resolution;
        private	string	_editorUserName;
        /// <summary>
        /// Non-nullable like ItemId but with no validation attribute, so an unset section stays
        /// Guid.Empty and is not flagged.
        /// </summary>
        private	Guid	_uidSection;


		#endregion


		#region [ Properties ]

		/// <summary>
		/// Статус (uidStatus)  
		/// </summary>
		[JsonProperty("_uidStatus")]
		[Column("uidStatus")]
		public RemarkStatus Status
		{
			get { return _uidStatus; }
			set
			{
				SetProperty(ref _uidStatus, value, "Status");
			}
		}


		/// <summary>
		/// ТЗ (uidItem)  
		/// </summary>
		[JsonProperty("_uidItem")]
		[Column("uidItem")]
		[RequiredGuid(AllowEmptyGuid = false, ErrorMessage = "Не указан пункт ТЗ")]
		public Guid ItemId
		{
			get { return _uidItem; }
			set
			{
				SetProperty(ref _uidItem, value, "ItemId");
			}
		}


		/// <summary>
		/// Риск (uidRisk)  
		/// </summary>
		[JsonProperty("_uidRisk")]
		[Column("uidRisk")]
		public Guid? RiskId
		{
			get { return _uidRisk; }
			set
			{
				SetProperty(ref _uidRisk, value, "RiskId");
			}
		}


		/// <summary>
		/// Дата регистрации замечания (timeRegistration)  
		/// </summary>
		[JsonProperty("_timeRegistration")]
		[Column("timeRegistration")]
		public DateTime TimeRegistration
		{
			get { return _timeRegistration; }
			set
			{
				SetProperty(ref _timeRegistration, value, "TimeRegistration");
			}
		}
		

		/// <summary>
		/// Эксперт (expertUserName)  
		/// </summary>
		[JsonProperty("_expertUserName")]
		[Column("expertUserName")]
		public string ExpertUserName
		{
			get { return _expertUserName; }
			set
			{
				SetProperty(ref _expertUserName, value, "ExpertUserName");
			}
		}


		/// <summary>
		/// Текст замечания (description)  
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
		/// Дата решения (timeResolution)  
		/// </summary>
		[JsonProperty("_timeResolution")]
		[Column("timeResolution")]
		public DateTime? TimeResolution
		{
			get { return _timeResolution; }
			set
			{
				SetProperty(ref _timeResolution, value, "TimeResolution");
			}
		}


		/// <summary>
		/// Решение (resolution)  
		/// </summary>
		[JsonProperty("_resolution")]
		[Column("resolution")]
		public string Resolution
		{
			get { return _resolution; }
			set
			{
				SetProperty(ref _resolution, value, "Resolution");
			}
		}
		

		/// <summary>
		/// УТДиРНВР (editorUserName)  
		/// </summary>
		[JsonProperty("_editorUserName")]
		[Column("editorUserName")]
		public string EditorUserName
		{
			get { return _editorUserName; }
			set
			{
				SetProperty(ref _editorUserName, value, "EditorUserName");
			}
		}


		/// <summary>
		/// Секция (uidSection)  
		/// </summary>
		[JsonProperty("_uidSection")]
		[Column("uidSection")]
		public Guid SectionId
		{
			get { return _uidSection; }
			set
			{
				SetProperty(ref _uidSection, value, "SectionId");
			}
		}

		#endregion

			
	}
}
