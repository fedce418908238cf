/*
 * Maps a well design reference row from crs.ref_well_design with an owning company, an optional
 * field id, a name and a description. Company and name carry validation attributes, and every
 * setter notifies only when the value changes.
 */
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using DrillProject.Data.Base;

namespace DrillProject.Data.Reference
{
    [Table(Name = "ref_well_design", Schema = "crs")]
    [DebuggerDisplay("Id={Id}, Name={Name}, SourceId={SourceId}")]
    public class RefWellDesign: BaseReferenceObject, ISupportOwner
    {
        /// <summary>
        /// Stored in the hid column; RequiredGuid here sets AllowEmptyGuid = false.
        /// </summary>
        private Guid? _companyId;
        [JsonProperty("_companyId")]
        [Column(Name = "hid")]
        [RequiredGuid(AllowEmptyGuid = false, ErrorMessage = "Не указано дочернее общество")]
        public Guid? CompanyId
        {
            get { return _companyId; }
            set
            {
                if (_companyId != value)
                {
                    _companyId = value;
                    RaisePropertyChanged(() => CompanyId);
                }
            }
        }

        /// <summary>
        /// The property is FieldId, the column uidLocality and the JSON name _fieldId, so renaming
        /// one side changes only that mapping.
        /// </summary>
        private Guid? _fieldId;
        [JsonProperty("_fieldId")]
        [Column(Name = "uidLocality")]
        public Guid? FieldId
        {
            get { return _fieldId; }
            set
            {
                if (_fieldId != value)
                {
                    _fieldId = value;
                    RaisePropertyChanged(() => FieldId);
                }
            }
        }

        private string _name;
        [JsonProperty("_name")]
        [Column(Name = "value")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Не указано название")]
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
    }
}
