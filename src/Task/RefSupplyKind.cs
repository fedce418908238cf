/*
 * Maps a supply kind entry that holds one text value. It also declares fixed Guid ids for specific
 * supply kinds, parsed once into static readonly fields.
 */
using System;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Task
{
    [Table(Schema = "crs", Name = "ref_supply_kind")]
    public class RefSupplyKind : BaseObject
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
        /// Guid.Parse runs during type initialization, so a malformed literal in any of these lines
        /// would throw on the first use of the class.
        /// </summary>
        public static readonly Guid ТребованияКВахтовомуПоселку = Guid.Parse("E4C0BF12-AB5E-44B4-85F3-E5D80AF5A676");
        public static readonly Guid ТребованияКЭлектроснабжению = Guid.Parse("8E03B8B4-3A06-420F-86F1-F6BAB5A561BF");
        public static readonly Guid ТребованияКОбеспечениюВыполненияРабот = Guid.Parse("08CFD14F-443E-44C9-8E6F-F1152E22C066");
        public static readonly Guid ТребованияКАвтотранспортуИСпецтехнике = Guid.Parse("C3316A74-4EAE-4465-8B9D-312561B31F66");
        public static readonly Guid ОбъектыЭлектроснабжения = Guid.Parse("BD7E1EE0-FD25-4CE1-B174-B4EB3A1A56F4");
        public static readonly Guid ОбъектыТеплоснабжения = Guid.Parse("E3AA5F46-705C-46BC-AA6C-931B07D834F4");
    }
}
