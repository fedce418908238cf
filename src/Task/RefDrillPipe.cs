/*
 * Describes one drill pipe reference entry: a model name, an owning company id, a kind id, and a
 * steel group and a thread model. The steel group and the thread model are each held as an
 * optional id plus a name text column. The class also declares ISupportOwner. Every setter routes
 * through the base class's SetProperty.
 */
using System;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Task
{
    [Table(Schema = "crs", Name = "ref_drill_pipe")]
    public class RefDrillPipe : BaseObject, ISupportOwner
    {
        private string _modelName;
        private Guid? _companyId;
        private Guid _kindId;
        private Guid? _steelGroupId;
        private string _steelGroup;
        private Guid? _threadModelId;
        private string _threadModelName;

        [JsonProperty("_modelName")]
        [Column("model")]
        public string ModelName
        {
            get { return _modelName; }
            set { SetProperty(ref _modelName, value, nameof(ModelName)); }
        }

        /// <summary>
        /// The JSON key _uidCompany follows the column name rather than the field _companyId, so
        /// keep it as it is when renaming either.
        /// </summary>
        [JsonProperty("_uidCompany")]
        [Column("uidCompany")]
        public Guid? CompanyId
        {
            get { return _companyId; }
            set { SetProperty(ref _companyId, value, nameof(CompanyId)); }
        }

        [JsonProperty("_kindId")]
        [Column("uidKind")]
        public Guid KindId
        {
            // Unlike the optional ids, the kind id is a required Guid and reads as Guid.Empty when
            // unset.
            get { return _kindId; }
            set { SetProperty(ref _kindId, value, nameof(KindId)); }
        }

        [JsonProperty("_steelGroupId")]
        [Column("uidSteelGroup")]
        public Guid? SteelGroupId
        {
            get { return _steelGroupId; }
            set { SetProperty(ref _steelGroupId, value, nameof(SteelGroupId)); }
        }

        /// <summary>
        /// The field is _steelGroup while the JSON key is _steelGroupName and the column is
        /// steelGroup; the names used for JSON and the database are set here, not taken from the
        /// property.
        /// </summary>
        [JsonProperty("_steelGroupName")]
        [Column("steelGroup")]
        public string SteelGroupName
        {
            get { return _steelGroup; }
            set { SetProperty(ref _steelGroup, value, nameof(SteelGroupName)); }
        }

        [JsonProperty("_threadModelId")]
        [Column("uidThreadModel")]
        public Guid? ThreadModelId
        {
            get { return _threadModelId; }
            set { SetProperty(ref _threadModelId, value, nameof(ThreadModelId)); }
        }

        [JsonProperty("_threadModelName")]
        [Column("threadModel")]
        public string ThreadModelName
        {
            get { return _threadModelName; }
            set { SetProperty(ref _threadModelName, value, nameof(ThreadModelName)); }
        }
    }
}
