/*
 * Maps one task item reference row: a key, short and full names, a description, a text order and
 * an optional flag. The row also links by Guid to a section, a kind and an optional group.
 * RefQuery carries the text of column ref_query unchanged. Every setter goes through the base
 * class's SetProperty with the property name.
 */
using System;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Task
{
    [Table(Schema = "crs", Name = "v_ref_task_item")]
    public class RefTaskItem : BaseObject
    {
        private string _key;
        private string _name;
        private string _description;
        private Guid _uidSection;
        private Guid? _uidGroup;
        private Guid _uidKind;
        private string _ref_query;
        private string _order;
        private bool _isOptional;
        private string _fullName;


        [JsonProperty("_key")]
        [Column("key")]
        public string Key
        {
            get { return _key; }
            set { SetProperty(ref _key, value, nameof(Key)); }
        }

        [JsonProperty("_name")]
        [Column("name")]
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value, nameof(Name)); }
        }

        [JsonProperty("_description")]
        [Column("description")]
        public string Description
        {
            get { return _description; }
            set { SetProperty(ref _description, value, nameof(Description)); }
        }

        [JsonProperty("_uidSection")]
        [Column("uidSection")]
        public Guid SectionId
        {
            // The field, JSON key and column keep the uid prefix while the property is SectionId;
            // the JSON key follows the field, not the property.
            get { return _uidSection; }
            set { SetProperty(ref _uidSection, value, nameof(SectionId)); }
        }

        [JsonProperty("_uidGroup")]
        [Column("uidGroup")]
        public Guid? GroupId
        {
            // Only the group link is nullable; the section and kind ids are required Guids and
            // read as Guid.Empty when unset.
            get { return _uidGroup; }
            set { SetProperty(ref _uidGroup, value, nameof(GroupId)); }
        }

        [JsonProperty("_uidKind")]
        [Column("uidKind")]
        public Guid KindId
        {
            get { return _uidKind; }
            set { SetProperty(ref _uidKind, value, nameof(KindId)); }
        }

        [JsonProperty("_ref_query")]
        [Column("ref_query")]
        public string RefQuery
        {
            get { return _ref_query; }
            set { SetProperty(ref _ref_query, value, nameof(RefQuery)); }
        }

        [JsonProperty("_order")]
        [Column("num")]
        public string Order
        {
            // Order is text from column num, so ordering by it is character by character.
            get { return _order; }
            set { SetProperty(ref _order, value, nameof(Order)); }
        }

        [JsonProperty("_isOptional")]
        [Column("isOptional")]
        public bool IsOptional
        {
            // IsOptional is a non-nullable bool, so an unset value and an explicit false both read
            // as false.
            get { return _isOptional; }
            set { SetProperty(ref _isOptional, value, nameof(IsOptional)); }
        }

        [JsonProperty("_fullName")]
        [Column("fullName")]
        public string FullName
        {
            get { return _fullName; }
            set { SetProperty(ref _fullName, value, nameof(FullName)); }
        }
    }
}
