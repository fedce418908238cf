/*
 * Maps the header of a drill task read through crs.v_drill_task. A header holds a name, a company,
 * a drill plan kind, a folder, a year and a description. It also holds creation and update audit
 * fields, a DrillTaskStatus with who set it and when, and the task body as a JSON string. Every
 * setter goes through the base class's SetProperty. DataContent is kept and returned as text; this
 * class never parses it.
 */
namespace DrillProject.Data.Task
{
	using System;
	
	using LinqToDB;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	using DrillProject.Data.Base;
	using crs.DrillPlan;
	using crs.model.DrillTask.Task;


	[Table(Schema = "crs", Name = "v_drill_task")]
	public class TaskHeader : BaseObject
	{
		#region [ Field Names ]

        private	string	_name;
        /// <summary>
        /// Non-nullable, unlike the company ids of the brigade and worksite supply references, so
        /// an unset company reads as Guid.Empty rather than null.
        /// </summary>
        private	Guid	_companyId;
        /// <summary>
        /// The uidKind column is read into the DrillPlanKind enum from crs.DrillPlan.
        /// </summary>
        private	DrillPlanKind	_kind;
        /// <summary>
        /// Null when the task is not placed in a folder.
        /// </summary>
        private	Guid?	_folderId;
    	private int			_year;
        private	string	_description;
        /// <summary>
        /// The creation date is always present, while UpdateDate below is nullable and stays null
        /// until an update date is set.
        /// </summary>
        private	DateTime	_createDate;
        private	string	_createUserName;
        private	DateTime?	_updateDate;
        private	string	_updateUserName;
        /// <summary>
        /// Typed as DrillTaskStatus from crs.model.DrillTask.Task; the user name and date fields
        /// that follow record who set the status and when.
        /// </summary>
        private	DrillTaskStatus	_status;
        /// <summary>
        /// StatusUserAccountName and StatusDate read columns whose names differ from the property
        /// names, so SQL against the table must use the names given in their Column attributes.
        /// </summary>
        private	string	_statusUserAccountName;
        private	DateTime?	_statusDate;
        /// <summary>
        /// Its JSON key is "dataContent", without the leading underscore that every other key in
        /// this class has; renaming the key to match would stop existing JSON from binding.
        /// </summary>
        private	string	_dataContent;


		#endregion


		#region [ Properties ]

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
		/// Дочернее общество (uidCompany)  
		/// </summary>
		[JsonProperty("_companyId")]
		[Column("uidCompany")]
		public Guid CompanyId
		{
			get { return _companyId; }
			set
			{
				SetProperty(ref _companyId, value, "CompanyId");
			}
		}

		/// <summary>
		/// Вид плана бурения (uidKind)  
		/// </summary>
		[JsonProperty("_kind")]
		[Column("uidKind")]
		public DrillPlanKind Kind
		{
			get { return _kind; }
			set
			{
				SetProperty(ref _kind, value, "Kind");
			}
		}


		/// <summary>
		/// Папка (uidFolder)  
		/// </summary>
		[JsonProperty("_folderId")]
		[Column("uidFolder")]
		public Guid? FolderId
		{
			get { return _folderId; }
			set
			{
				SetProperty(ref _folderId, value, "FolderId");
			}
		}


		/// <summary>
		/// Год проведения работ (year)  
		/// </summary>
		[JsonProperty("_year")]
		[Column("year")]
		public int Year
		{
			get { return _year; }
			set
			{
				SetProperty(ref _year, value, "Year");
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
		/// Дата создания (createDate)  
		/// </summary>
		[JsonProperty("_createDate")]
		[Column("createDate")]
		public DateTime CreateDate
		{
			get { return _createDate; }
			set
			{
				SetProperty(ref _createDate, value, "CreateDate");
			}
		}


		/// <summary>
		/// Автор (createUserName)  
		/// </summary>
		[JsonProperty("_createUserName")]
		[Column("createUserName")]
		public string CreateUserName
		{
			get { return _createUserName; }
			set
			{
				SetProperty(ref _createUserName, value, "CreateUserName");
			}
		}


		/// <summary>
		/// Дата изменения (updateDate)  
		/// </summary>
		[JsonProperty("_updateDate")]
		[Column("updateDate")]
		public DateTime? UpdateDate
		{
			get { return _updateDate; }
			set
			{
				SetProperty(ref _updateDate, value, "UpdateDate");
			}
		}


		/// <summary>
		/// Редактировал (updateUserName)  
		/// </summary>
		[JsonProperty("_updateUserName")]
		[Column("updateUserName")]
		public string UpdateUserName
		{
			get { return _updateUserName; }
			set
			{
				SetProperty(ref _updateUserName, value, "UpdateUserName");
			}
		}



		[JsonProperty("_status")]
		[Column("status")]
		public	DrillTaskStatus	Status
		{
			get { return _status; }
			set
			{
				SetProperty(ref _status, value, "Status");
			}
		}


		/// <summary>
		/// Учетная запись проверяющего (reviewUserName)  
		/// </summary>
		[JsonProperty("_statusUserAccountName")]
		[Column("reviewUserName")]
		public string StatusUserAccountName
		{
			get { return _statusUserAccountName; }
			set
			{
				SetProperty(ref _statusUserAccountName, value, "StatusUserAccountName");
			}
		}


		/// <summary>
		/// Дата изменения статуса (reviewDate)  
		/// </summary>
		[JsonProperty("_statusDate")]
		[Column("reviewDate")]
		public DateTime? StatusDate
		{
			get { return _statusDate; }
			set
			{
				SetProperty(ref _statusDate, value, "StatusDate");
			}
		}

		/// <summary>
		/// JSON содержимое (dataContent)  
		/// </summary>
		[JsonProperty("dataContent")]
		[Column("dataContent")]
		public string DataContent
		{
			// Returns the raw stored text; callers that need the task content must deserialize it
			// themselves.
			get { return _dataContent; }
			set
			{
				SetProperty(ref _dataContent, value, "DataContent");
			}
		}

		#endregion

	}
}
