/*
 * Maps one responsibility entry: a name and description, its text order, the section it belongs to
 * through SectionId, and nullable customer and contractor flags. Every setter passes through the
 * base class's SetProperty with the property name.
 */
using System;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Task
{
    [Table(Schema = "crs", Name = "drill_task_responsibility")]
    public class DrillTaskResponsibility : BaseObject
    {
        private string _name;
        private Guid _sectionId;
        private string _order;
        private bool? _isCustomer;
        private bool? _isContractor;
        private string _description;

        [JsonProperty("_name")]
        [Column("value")]
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value, nameof(Name)); }
        }

        [JsonProperty("_sectionId")]
        [Column("uidSection")]
        public Guid SectionId
        {
            // SectionId is a non-nullable Guid, so a responsibility with no section id assigned
            // reads as Guid.Empty.
            get { return _sectionId; }
            set { SetProperty(ref _sectionId, value, nameof(SectionId)); }
        }

        [JsonProperty("_order")]
        [Column("num")]
        public string Order
        {
            get { return _order; }
            set { SetProperty(ref _order, value, nameof(Order)); }
        }

        /// <summary>
        /// The property is IsCustomer but the column is isConsumer, and the JSON key follows the
        /// field name, so each of the three names is set independently.
        /// </summary>
        [JsonProperty("_isCustomer")]
        [Column("isConsumer")]
        public bool? IsCustomer
        {
            get { return _isCustomer; }
            set { SetProperty(ref _isCustomer, value, nameof(IsCustomer)); }
        }

        [JsonProperty("_isContractor")]
        [Column("isContractor")]
        public bool? IsContractor
        {
            get { return _isContractor; }
            set { SetProperty(ref _isContractor, value, nameof(IsContractor)); }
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
