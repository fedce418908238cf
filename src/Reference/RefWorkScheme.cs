/*
 * Maps a company-owned work scheme to a crs-schema table: a required name, a free-text
 * description, a plan kind and a default flag. Unlike the reference records beside it, it derives
 * from BaseObject, and its name is stored in column "name" rather than "value". Every setter
 * follows one pattern: compare with the stored field, assign, then call RaisePropertyChanged, so
 * assigning the same value again stays silent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;
using crs.DrillPlan;

namespace DrillProject.Data.Reference
{
    [Table(Schema = "crs", Name = "v_ref_scheme")]
    public class RefWorkScheme : BaseObject, ISupportOwner
    {
        private Guid? _companyId;
        private string _name;
        private string _description;
        private DrillPlanKind _planKind;
        private bool _isDefault;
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
        /// Required with AllowEmptyStrings false makes a whitespace-only name fail validation.
        /// Description carries no such check and may stay null.
        /// </summary>
        [JsonProperty("_name")]
        [Column("name")]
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

        [JsonProperty("_description")]
        [Column("description")]
        public string Description
        {
            get { return _description; }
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
        /// Typed as DrillPlanKind but read from a column named uidPlanKind. The setter's !=
        /// comparison depends on that type's equality.
        /// </summary>
        [JsonProperty("_planKind")]
        [Column("uidPlanKind")]
        public DrillPlanKind PlanKind
        {
            get { return _planKind; }
            set
            {
                if (_planKind != value)
                {
                    _planKind = value;
                    RaisePropertyChanged(() => PlanKind);
                }
            }
        }
        /// <summary>
        /// False until set. Changing it from false to true raises one notification, and a second
        /// assignment of true raises none.
        /// </summary>
        [JsonProperty("_isDefault")]
        [Column("isDefault")]
        public bool IsDefault
        {
            get { return _isDefault; }
            set
            {
                if (_isDefault != value)
                {
                    _isDefault = value;
                    RaisePropertyChanged(() => IsDefault);
                }
            }
        }
    }
}
