/*
 * Maps a task item kind entry to a text value and a description, each set through the base class's
 * SetProperty with its property name.
 */
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Task
{
    [Table(Schema = "crs", Name = "ref_task_item_kind")]
    public class RefTaskItemKind :BaseObject
    {
        private string _value;
        private string _description;

        /// <summary>
        /// The JSON keys mirror the private field names, not the property names.
        /// </summary>
        [JsonProperty("_value")]
        [Column("value")]
        public string Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value, nameof(Value)); }
        }

        [JsonProperty("_description")]
        [Column("description")]
        public string Description
        {
            get { return _description; }
            set { SetProperty(ref _description, value, nameof(Description)); }
        }
    }
}
