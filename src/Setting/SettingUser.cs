/*
 * Holds one row of the crs.ui_user_settings table as three strings: the setting, the user name it
 * belongs to and its stored value, mapped to the property, userName and value columns and to
 * underscore-prefixed JSON names. Each setter stores only a changed value and then raises a change
 * notification through the base class.
 */
namespace DrillProject.Data.Setting
{
    using System.Linq.Expressions;
    using Base;
    using LinqToDB.Mapping;
    using Newtonsoft.Json;

    [Table(Schema = "crs", Name = "ui_user_settings")]
    public class SettingUser : BaseObject
    {
        private string _settingId;
        private string _userName;
        private string _data;

        [JsonProperty("_settingId")]
        [Column("property")]
        public string SettingId
        {
            get { return _settingId; }
            set
            {
                if (_settingId != value)
                {
                    _settingId = value;
                    RaisePropertyChanged(() => SettingId);
                }
            }
        }

        [JsonProperty("_userName")]
        [Column("userName")]
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (_userName != value)
                {
                    _userName = value;
                    RaisePropertyChanged(() => UserName);
                }
            }
        }

        /// <summary>
        /// Holds the setting's value as raw text, which this class neither parses nor checks.
        /// </summary>
        [JsonProperty("_data")]
        [Column("value")]
        public string Data
        {
            get { return _data; }
            set
            {
                if (_data != value)
                {
                    _data = value;
                    RaisePropertyChanged(() => Data);
                }
            }
        }
    }
}
