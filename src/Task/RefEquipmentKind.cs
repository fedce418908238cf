/*
 * Maps an equipment kind entry that holds a single text value. It also exposes fixed Guid ids for
 * particular kinds, so code can refer to those kinds without a lookup.
 */
using System;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Task
{
    [Table(Schema = "crs", Name = "ref_equipment_kind")]
    public class RefEquipmentKind : BaseObject
    {
        private string _value;

        [JsonProperty("_value")]
        [Column("value")]
        public string Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value, nameof(Value)); }
        }

        /// <summary>
        /// Each id is parsed once during type initialization into a static readonly field, so it
        /// cannot be reassigned; the identifiers are kept exactly as written.
        /// </summary>
        public static readonly Guid БуроваяУстановка = Guid.Parse("525A4727-E7FC-455F-A5F3-BC1139B729FD");
        public static readonly Guid БуровыеНасосы = Guid.Parse("6F9D7FF8-FBB1-466A-A703-3E5456734DA3");
        public static readonly Guid ВЛБ = Guid.Parse("17279C52-3187-4FA1-B367-D8C5B1FFE318");
        public static readonly Guid ПВО = Guid.Parse("6F136A0D-8BCC-4C7F-9287-78E0FDC7F946");
        public static readonly Guid ЕмкостнойБлок = Guid.Parse("03300FC1-A48E-45C3-AF32-7A89315B072B");
        public static readonly Guid СистемаОчистки = Guid.Parse("05AFB0F5-4D8B-47DF-BBAD-772BDC01D420");
        public static readonly Guid БурильныйИнструмент = Guid.Parse("F0B46D97-3053-410D-838B-289B69D67272");
        public static readonly Guid АварийнаяКорзина = Guid.Parse("636AE1C7-2205-4DAF-A923-D5ABEFE8BA81");
    }
}
