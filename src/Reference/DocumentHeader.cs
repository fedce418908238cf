/*
 * Maps the metadata of a crs.v_document row: owning object, type, name, extension and description,
 * each stored in a column and serialized to JSON under its underscored field name. Every setter
 * assigns and raises a change notification only when the new value differs, so assigning the same
 * value again produces no event. FileName sits beside these but is neither mapped nor serialized,
 * so it lives only on the in-memory instance. The binary content of the same row is carried
 * separately by DocumentData.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
    [Table(Name = "v_document", Schema = "crs")]
    public class DocumentHeader : BaseObject
    {
        [JsonProperty("_ownerId")]
        [Column(Name = "uidObject")]
        public Guid OwnerId
        {
            get { return _ownerId; }
            set
            {
                if (_ownerId != value)
                {
                    _ownerId = value;
                    RaisePropertyChanged(() => OwnerId);
                }
            }
        }
        private Guid _ownerId;

        [Column(Name = "uidType")]
        [JsonProperty("_typeId")]
        public Guid TypeId
        {
            get { return _typeId; }
            set
            {
                if (_typeId != value)
                {
                    _typeId = value;
                    RaisePropertyChanged(() => TypeId);
                }
            }
        }
        private Guid _typeId;

        private string _name;
        [JsonProperty("_name")]
        [Column(Name = "name")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Не указано название")]
        public string Name
        {
            get { return _name; }
            set
            {
                // String != compares contents, so assigning an equal string from another source
                // raises no notification.
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(() => Name);
                }
            }
        }

        private string _extension;
        [JsonProperty("_extension")]
        [Column(Name = "extension")]
        public string Extension
        {
            get { return _extension; }
            set
            {
                if (_extension != value)
                {
                    _extension = value;
                    RaisePropertyChanged(() => Extension);
                }
            }
        }

        private string _description;
        [JsonProperty("_description")]
        [Column(Name = "description")]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged(() => Description);
                }
            }
        }

        /// <summary>
        /// Excluded from both the database mapping and JSON, so any value set here is lost after a
        /// database round trip or a serialized transfer.
        /// </summary>
        [JsonIgnore]
        [NotColumn]
        public string FileName
        {
            get { return _fileName; }
            set
            {
                if (_fileName != value)
                {
                    _fileName = value;
                    RaisePropertyChanged(() => FileName);
                }
            }
        }
        private string _fileName;
    }
}
