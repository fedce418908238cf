/*
 * Maps one row of the crs.v_drill_plan view onto a plan header that raises property-change
 * notifications and is also serialized with Newtonsoft.Json. Each property pairs a database column
 * with a JSON name. Most setters compare the new value with the backing field and write it and
 * raise the change only when they differ. DataContent, DataVersion and WithScheme instead pass
 * their backing fields to the base SetProperty helper. IsExploration is worked out from Kind and
 * is neither stored nor serialized.
 */
using Newtonsoft.Json;
using System;
using System.Linq.Expressions;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using crs.DrillPlan;

namespace DrillProject.Data.Plan
{
    /// <summary>
    /// Заголовок плана бурения
    /// </summary>
    [Table(Schema = "crs", Name = "v_drill_plan")]
    public class DrillPlanHeader : BaseObject
    {
        #region Version map
        /// <summary>
        /// Начальная версия объекта
        /// </summary>
        public const string DataVersion_1 = "1";
        /// <summary>
        /// Последняя версия объекта
        /// </summary>
        public const string LastVersion = "1";
        #endregion Version map

        #region Fields

        /// <summary>
        /// Backing fields for the three properties that go through SetProperty; the other backing
        /// fields are declared at the end of the class.
        /// </summary>
        private string _dataVersion;
        private string _dataContent;
        private bool _withScheme;

        #endregion

        /// <summary>
        /// Наименование
        /// </summary>
        [JsonProperty("_name")]
        [Column("name")]
        public string Name
        {
            get { return this._name; }
            // Strings compare by value here, so assigning "A" over "A" leaves the field alone and
            // raises no change; null and an empty string count as different.
            set { if (this._name != value) { this._name = value; RaisePropertyChanged(() => this.Name); } }
        }

        /// <summary>
        /// Описание
        /// </summary>
        [JsonProperty("_description")]
        [Column("description")]
        public string Description
        {
            get { return this._description; }
            set { if (this._description != value) { this._description = value; RaisePropertyChanged(() => this.Description); } }
        }

        /// <summary>
        /// Вид плана
        /// </summary>
        [JsonProperty("_kind")]
        [Column("uidKind")]
        public DrillPlanKind Kind
        {
            get { return this._kind; }
            // Kind is stored as an enum in the uidKind column; IsExploration below reads it on
            // every access, so a change here changes that result as well.
            set { if (this._kind != value) { this._kind = value; RaisePropertyChanged(() => this.Kind); } }
        }

        /// <summary>
        /// Тип
        /// кабинетка или не кабинетка
        /// </summary>
        [JsonProperty("_type")]
        [Column("status")]
        public DrillPlanType Type
        {
            get { return this._type; }
            // Type is mapped to the column named status, while the review status lives in
            // StatusValue and reviewStatus; the two must not be confused when mapping queries.
            set { if (this._type != value) { this._type = value; RaisePropertyChanged(() => this.Type); } }
        }

        /// <summary>
        /// Год
        /// </summary>
        [JsonProperty("_year")]
        [Column("year")]
        public int Year
        {
            get { return this._year; }
            // Year is stored as given, without any range check.
            set { if (this._year != value) { this._year = value; RaisePropertyChanged(() => this.Year); } }
        }

        /// <summary>
        /// Компания
        /// </summary>
        [JsonProperty("_companyId")]
        [Column("uidCompany")]
        public Guid CompanyId
        {
            get { return this._companyId; }
            set { if (this._companyId != value) { this._companyId = value; RaisePropertyChanged(() => this.CompanyId); } }
        }

        /// <summary>
        /// Идентификатор папки
        /// </summary>
        [JsonProperty("_folderId")]
        [Column("uidFolder")]
        public Guid? FolderId
        {
            get { return this._folderId; }
            // The nullable comparison treats null and null as equal and null versus a value as
            // different, so clearing an already empty folder raises nothing.
            set { if (this._folderId != value) { this._folderId = value; RaisePropertyChanged(() => this.FolderId); } }
        }

        /// <summary>
        /// Дата создания
        /// </summary>
        [JsonProperty("_createDate")]
        [Column("createDate")]
        public DateTime CreateDate
        {
            get { return this._createDate; }
            set { if (this._createDate != value) { this._createDate = value; RaisePropertyChanged(() => this.CreateDate); } }
        }

        /// <summary>
        /// Имя создавшего пользователя
        /// </summary>
        [JsonProperty("_createUserName")]
        [Column("createUserName")]
        public string CreateUserName
        {
            get { return this._createUserName; }
            set { if (this._createUserName != value) { this._createUserName = value; RaisePropertyChanged(() => this.CreateUserName); } }
        }

        /// <summary>
        /// Дата обновления
        /// </summary>
        [JsonProperty("_updateDate")]
        [Column("updateDate")]
        public DateTime? UpdateDate
        {
            get { return this._updateDate; }
            // UpdateDate and UpdateUserName are independent setters; nothing here keeps them in
            // step, so a caller recording an update must set both.
            set { if (this._updateDate != value) { this._updateDate = value; RaisePropertyChanged(() => this.UpdateDate); } }
        }

        /// <summary>
        /// Имя обновившего пользователя
        /// </summary>
        [JsonProperty("_updateUserName")]
        [Column("updateUserName")]
        public string UpdateUserName
        {
            get { return this._updateUserName; }
            set { if (this._updateUserName != value) { this._updateUserName = value; RaisePropertyChanged(() => this.UpdateUserName); } }
        }

        /// <summary>
        /// Статус
        /// </summary>
        [JsonProperty("_statusValue")]
        [Column("reviewStatus")]
        public DrillPlanStatus? StatusValue
        {
            get { return this._statusValue; }
            // StatusValue, StatusUserAccountName and StatusDate are read from the reviewStatus,
            // reviewUser and reviewDate columns; setting one does not touch the others.
            set { if (this._statusValue != value) { this._statusValue = value; RaisePropertyChanged(() => this.StatusValue); } }
        }

        /// <summary>
        /// Имя изменившего статус пользователя
        /// </summary>
        [JsonProperty("_statusUserAccountName")]
        [Column("reviewUser")]
        public string StatusUserAccountName
        {
            get { return this._statusUserAccountName; }
            set { if (this._statusUserAccountName != value) { this._statusUserAccountName = value; RaisePropertyChanged(() => this.StatusUserAccountName); } }
        }

        /// <summary>
        /// Дата изменения статуса
        /// </summary>
        [JsonProperty("_statusDate")]
        [Column("reviewDate")]
        public DateTime? StatusDate
        {
            get { return this._statusDate; }
            set { if (this._statusDate != value) { this._statusDate = value; RaisePropertyChanged(() => this.StatusDate); } }
        }

        /// <summary>
        /// Таймстамп перевода в архив
        /// </summary>
        [JsonProperty("_obsoleteDate")]
        [Column("timeObsolete", SkipOnInsert = true, SkipOnUpdate = true)]
        public DateTime? ObsoleteDate
        {
            get { return this._obsoleteDate; }
            // SkipOnInsert and SkipOnUpdate make LINQ to DB leave timeObsolete out of inserts and
            // updates, so a value assigned here is kept only in memory and is never written back
            // by this mapping.
            set { if (this._obsoleteDate != value) { this._obsoleteDate = value; RaisePropertyChanged(() => this.ObsoleteDate); } }
        }

        /// <summary>
        /// Замечания
        /// </summary>
        [JsonProperty("_hasError")]
        [Column("hasError")]
        public bool HasError
        {
            get { return this._hasError; }
            // Only the flag is stored in hasError; the remarks themselves are not part of this
            // header.
            set { if (this._hasError != value) { this._hasError = value; RaisePropertyChanged(() => this.HasError); } }
        }

        /// <summary>
        /// Статус корректности построений
        /// </summary>
        [JsonProperty("_needRefresh")]
        [Column("needRefresh")]
        public bool NeedRefresh
        {
            get { return this._needRefresh; }
            // A plain flag stored in needRefresh; this class does not set it itself when other
            // properties change.
            set { if (this._needRefresh != value) { this._needRefresh = value; RaisePropertyChanged(() => this.NeedRefresh); } }
        }

        /// <summary>
        /// Метод проверяет, является ли данный объект разведочным проектом
        /// </summary>
        [NotColumn, JsonIgnore]
        public bool IsExploration => this.Kind == DrillPlanKind.Exploration;

        // Данные плана для выгрузки в Json
        [JsonProperty("dataContent")]
        [Column("dataContent")]
        public string DataContent
        {
            get { return _dataContent; }
            // Unlike the properties above, which compare and notify inline, this one hands the
            // field by reference to the base SetProperty.
            set { SetProperty(ref _dataContent, value); }
        }

        //Версия данных
        [JsonProperty("dataVersion")]
        [Column("dataVersion")]
        public string DataVersion
        {
            get { return _dataVersion; }
            // DataVersion is a free string; nothing here checks it against DataVersion_1 or
            // LastVersion.
            set { SetProperty(ref _dataVersion, value); }
        }


        //Cхема плана
        [JsonProperty("withScheme")]
        [Column("withScheme")]
        public bool WithScheme
        {
            get { return _withScheme; }
            // WithScheme is both a column and a JSON property under the same name, unlike the
            // underscore-prefixed JSON names used by most other properties.
            set { SetProperty(ref _withScheme, value); }
        }

        /// <summary>
        /// Версия проекта для WMX
        /// </summary>
        [JsonProperty("_uidProjectVersion")]
        [Column("uidProjectVersion")]
        public Guid? UidProjectVersion
        {
            get { return this._uidProjectVersion; }
            // Nullable, so a header with no linked project version holds null rather than a
            // default identifier.
            set { if (this._uidProjectVersion != value) { this._uidProjectVersion = value; RaisePropertyChanged(() => this.UidProjectVersion); } }
        }


        #region Fields

        /// <summary>
        /// Backing fields for the properties that use the inline compare-and-notify setters; each
        /// must match its property's type for the != check to compile.
        /// </summary>
        private string _name;
        private string _description;
        private DrillPlanKind _kind;
        private DrillPlanType _type;
        private int _year;
        private Guid _companyId;

        private Guid? _folderId;

        private DateTime _createDate;
        private string _createUserName;

        private DateTime? _updateDate;
        private string _updateUserName;

        private DrillPlanStatus? _statusValue;
        private string _statusUserAccountName;
        private DateTime? _statusDate;
        /// <summary>
        /// Backing field for ObsoleteDate; it is filled only when a row is read, since inserts and
        /// updates skip its column.
        /// </summary>
        private DateTime? _obsoleteDate;

        private bool _hasError;
        private bool _needRefresh;
        private Guid? _uidProjectVersion;

        #endregion
    }

}
