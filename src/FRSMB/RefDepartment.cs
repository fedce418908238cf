/*
 * Maps a department row in ref.department, holding a required name and the Guid of its company.
 * Both setters go through the base class SetProperty.
 */
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace DrillProject.Data.FRSMB
{
    [Table(Schema = "ref", Name = "department")]
    [DebuggerDisplay("Id={Id}, Name={Name}")]
    public class RefDepartment : BaseObject  {

        private string _name;
        /// <summary>
        /// Название
        /// </summary>
        [JsonProperty("_name")]
        [Column("name")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Не указано название")]
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        /// <summary>
        /// No validation attribute covers the company link, and as a non-nullable Guid it can never
        /// hold null.
        /// </summary>
        private Guid _uidCompany;
        /// <summary>
        /// ID компании
        /// </summary>
        [JsonProperty("_uidCompany")]
        [Column("uidCompany")]
        public Guid CompanyId
        {
            get { return _uidCompany; }
            set { SetProperty(ref _uidCompany, value); }
        }
    }
}
