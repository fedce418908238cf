/*
 * Maps a row of drill_task_response_section to a section with a name, an order and a description.
 * Each setter hands off to the base class's SetProperty with the property's name.
 */
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Task
{
    [Table(Schema = "crs", Name = "drill_task_response_section")]
    public class DrillTaskResponseSection : BaseObject
    {
        private string _name;
        private string _order;
        private string _description;

        [JsonProperty("_name")]
        [Column("value")]
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value, nameof(Name)); }
        }

        [JsonProperty("_order")]
        [Column("num")]
        public string Order
        {
            // Order is text from column num, so comparing it goes character by character: "10"
            // comes before "2".
            get { return _order; }
            set { SetProperty(ref _order, value, nameof(Order)); }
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
