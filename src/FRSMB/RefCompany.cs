/*
 * Maps a company row in ref.company, holding a short name, a full name and an abbreviation. Every
 * setter goes through the base class SetProperty, and each JSON key matches its backing field
 * name.
 */
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace DrillProject.Data.FRSMB
{
    [Table(Schema = "ref", Name = "company")]
    [DebuggerDisplay("Id={Id}, Name={Name}")]
    public class RefCompany : BaseObject
    {
        /// <summary>
        /// Validation rejects a null, empty or whitespace-only short name. The message is the same
        /// one FullName uses, so the message alone does not say which field failed.
        /// </summary>
        private string _name;
        /// <summary>
        /// Сокращенное название
        /// </summary>
        [JsonProperty("_name")]
        [Column("name")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Не указано название")]
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        private string _fullName;
        /// <summary>
        /// Полное название
        /// </summary>
        [JsonProperty("_fullName")]
        [Column("fullName")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Не указано название")]
        public string FullName
        {
            get { return _fullName; }
            set { SetProperty(ref _fullName, value); }
        }

        /// <summary>
        /// Unlike the two names, the abbreviation has no Required attribute, so a null or empty
        /// value passes validation.
        /// </summary>
        private string _abbrName;
        /// <summary>
        /// Аббревиатура
        /// </summary>
        [JsonProperty("_abbrName")]
        [Column("abbrName")]
        public string AbbrName
        {
            get { return _abbrName; }
            set { SetProperty(ref _abbrName, value); }
        }
    }
}
