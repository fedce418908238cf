/*
 * Maps a company-owned reference record with a name to a crs-schema table, with annotations for
 * LinqToDB, JSON and validation. Each property keeps a private backing field. It writes the field
 * only when the new value differs, then calls RaisePropertyChanged with a lambda naming the
 * property.
 */
using System.ComponentModel.DataAnnotations;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using System;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
    [Table(Schema = "crs", Name = "v_ref_inception_delay")]
    public class RefInceptionDelay : BaseReferenceObject, ISupportOwner
    {
        private Guid? _companyId;
        private string _name;
        [JsonProperty("_companyId")]
        [Column("hid")]
        [RequiredGuid(ErrorMessage = "Не указано дочернее общество", AllowEmptyGuid = false)]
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
        /// The JSON key follows the field name "_name", while the database column is "value".
        /// Required with AllowEmptyStrings false fails validation for null, empty or
        /// whitespace-only names.
        /// </summary>
        [JsonProperty("_name")]
        [Column("value")]
        [Required(ErrorMessage = "Не указано название", AllowEmptyStrings = false)]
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
    }
}
