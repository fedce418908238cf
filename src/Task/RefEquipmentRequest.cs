/*
 * Maps an equipment request entry to a text value and a required kind id, both set through the
 * base class's SetProperty.
 */
using System;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Task
{
    [Table(Schema = "crs", Name = "ref_equipment_request")]
    public class RefEquipmentRequest : BaseObject
    {
        private string _value;
        private Guid _kindId;

        [JsonProperty("_value")]
        [Column("value")]
        public string Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value, nameof(Value)); }
        }

        [JsonProperty("_kindId")]
        [Column("uidKind")]
        public Guid KindId
        {
            // KindId is non-nullable, so a request created without a kind reads as Guid.Empty.
            get { return _kindId; }
            set { SetProperty(ref _kindId, value, nameof(KindId)); }
        }
    }
}
