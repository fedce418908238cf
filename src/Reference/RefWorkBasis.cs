/*
 * Maps a reference row from crs.ref_work_basis with an owning company in the hid column and a name
 * in the value column, both carrying validation attributes. Setters notify only when the value
 * changes.
 */
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using DrillProject.Data.Base;

namespace DrillProject.Data.Reference
{
    [Table(Name = "ref_work_basis", Schema = "crs")]
    [DebuggerDisplay("Id={Id}, Name={Name}, SourceId={SourceId}")]
    public class RefWorkBasis : BaseReferenceObject, ISupportOwner
    {
        private Guid? _companyId;
        /// <summary>
        /// Дочернее предприятие, которому принадлежит ГНБ
        /// </summary>
        [JsonProperty("_companyId")]
        [Column(Name = "hid")]
        [RequiredGuid(AllowEmptyGuid = false, ErrorMessage = "Не указано дочернее общество")]
        public Guid? CompanyId
        {
            get { return _companyId; }
            set
            {
                // Lifted != on Guid? treats null to null as no change, so only a real change
                // raises a notification.
                if (_companyId != value)
                {
                    _companyId = value;
                    RaisePropertyChanged(() => CompanyId);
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
    }
}
