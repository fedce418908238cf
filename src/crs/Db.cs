namespace Crs.Db
{
    using System.ComponentModel;

    /// <summary>Наряд-заказ (переносится в RefDrillObjectsChangeSet)</summary>
    public class TblNarZakaz
    {
    }

    /// <summary>Наряд-заказ в разрезе объектов бурения</summary>
    public class TblNarZakaz2Object
    {
    }

    /// <summary>Тип скважины по ДН-7</summary>
    public enum Dn7WellTypeEnum
    {
        Gnc,
        Gs,
        Nns,
    }

    /// <summary>Вид горизонтальной скважины по ДН-7</summary>
    public enum Dn7GsEnum
    {
        [Description("без пилота")]
        БезПилота = 1,

        [Description("с пилотом")]
        СПилотом = 2,
    }

    /// <summary>Вид наклонно-направленной скважины по ДН-7</summary>
    public enum Dn7NnsEnum
    {
        [Description("без ГРП")]
        БезГрп = 1,

        [Description("с ГРП")]
        СГрп = 2,
    }
}
