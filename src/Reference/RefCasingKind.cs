/*
 * Maps a casing kind reference row from crs.v_ref_casing_kind, with a name read from the value
 * column and a number. It also exposes four kind identifiers as public static Guid fields. Both
 * setters notify only when the value really changes.
 */
using System;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
    [Table(Name = "v_ref_casing_kind", Schema = "crs")]
    public class RefCasingKind : BaseObject
    {
        /// <summary>
        /// The column is named value while JSON uses _name, so database and wire names differ from
        /// the property name.
        /// </summary>
        [Column(Name = "value"), JsonProperty("_name")]
        public string Name
        {
            get { return _name; }
            set { if (_name != value) { _name = value; RaisePropertyChanged(() => Name); } }
        }
        private string _name;

        [Column(Name = "num"), JsonProperty("_number")]
        public int Number
        {
            get { return _number; }
            set
            {
                if (_number != value)
                {
                    _number = value;
                    RaisePropertyChanged(() => Number);
                }
            }
        }
        /// <summary>
        /// An unset number reads 0, since the field is a plain int.
        /// </summary>
        private int _number;


        /// <summary>
        /// Тип открытый ствол
        /// </summary>
        public static Guid ОткрытыйСтвол = new Guid("94D0393B-2B86-4988-ACFC-7C4E526EE2BE");

        /// <summary>
        /// Тип пилотный участок
        /// </summary>
        public static Guid ПилотныйУчасток = new Guid("827352B2-33D7-4334-95CF-C13DD7EB83F0");

        /// <summary>
        /// Тип хвостовик
        /// </summary>
        public static Guid Хвостовик = new Guid("8F52A911-F9F5-4ADD-AF96-39FBD2837460");

        /// <summary>
        /// Тип Эксплуатационная колонна
        /// </summary>
        public static Guid ЭксплуатационнаяКолонна = new Guid("C9045D67-584F-4C20-BC47-1357088F637C");
    }
}
