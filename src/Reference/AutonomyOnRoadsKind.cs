/*
 * Lists the seasons in which a site has road autonomy, with a display description and a fixed
 * numeric XML name for each value.
 */
namespace DrillProject.Data.Reference
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Xml.Serialization;
    using LinqToDB.Mapping;

    public enum AutonomyOnRoadsKind
        {
            /// <summary>
            /// XML uses these fixed strings rather than member names, so renaming a member keeps
            /// its serialized form.
            /// </summary>
            [Description("Весной")]
            [XmlEnum("0")]
            Весной,

            [Description("Осенью")]
            [XmlEnum("1")]
            Осенью,

            [Description("Автономность отсутствует")]
            [XmlEnum("2")]
            АвтономностьОтсутствует,

            [Description("Круглогодично")]
            [XmlEnum("3")]
            Круглогодично,

            [Description("Весной и осенью")]
            [XmlEnum("4")]
            ВеснойИОсенью,
        }
}
