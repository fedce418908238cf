/*
 * Maps a company-owned survey-method reference record to a crs-schema table. Its owner id and name
 * use the same JSON keys, columns and validation as the other owned reference records. Both
 * setters compare, assign and then call RaisePropertyChanged, so assigning a value that is already
 * stored has no effect.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
    [Table(Schema = "crs", Name = "v_ref_well_survey_method")]
    public class RefWellSurveyMethod : BaseReferenceObject, ISupportOwner
    {
        private Guid? _companyId;
        private string _name;
        /// <summary>
        /// Stored in column hid and serialized as "_companyId", and validated by RequiredGuid with
        /// AllowEmptyGuid set to false.
        /// </summary>
        [JsonProperty("_companyId")]
        [Column("hid")]
        [RequiredGuid(ErrorMessage = "Не указано дочернее общество", AllowEmptyGuid = false)]
        public Guid? CompanyId
        {
            get { return _companyId; }
            set
            {
                // For Guid?, null compared with null is equal, so clearing an already-empty owner
                // raises no notification.
                if (_companyId != value)
                {
                    _companyId = value;
                    RaisePropertyChanged(() => CompanyId);
                }
            }
        }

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
