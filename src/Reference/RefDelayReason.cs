/*
 * Maps a delay reason reference row from crs.v_ref_delay_reason on top of BaseReferenceObject,
 * with a name read from the value column, and defines five fixed reason identifiers as static
 * readonly Guids.
 */
using System;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
    [Table(Name = "v_ref_delay_reason", Schema = "crs")]
    public class RefDelayReason : BaseReferenceObject
    {
        [Column(Name = "value"), JsonProperty("_name")]
        public string Name
        {
            get { return _name; }
            set { if (_name != value) { _name = value; RaisePropertyChanged(() => Name); } }
        }
        private string _name;


        /// <summary>
        /// Parsed once when the type initializes; a string that failed to parse would surface as a
        /// TypeInitializationException on first use of the class.
        /// </summary>
        public static readonly Guid ГИС = Guid.Parse("40507B89-8BEA-41E4-9982-6CA33F3C8ADB");
        public static readonly Guid Заложение = Guid.Parse("83E85D2A-A120-4934-8972-53B4BAE450AB");
        public static readonly Guid ОтборКерна = Guid.Parse("E60B9FCF-A2EC-427D-B868-6734799CFED9");
        public static readonly Guid ПростойПоМетеоусловиям = Guid.Parse("E49FB8F5-2C59-4C8B-844F-5EB242C2CA16");
        public static readonly Guid УточнениеГеологическойИнформации = Guid.Parse("9FE0F5F9-2891-437D-975D-87CBC5F72DFC");
    }
}
