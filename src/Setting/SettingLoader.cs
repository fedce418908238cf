/*
 * Holds one row of the crs.loader_settings table: a kind from the SettingLoaderKind enumeration
 * with a source and a target string, mapped to columns by LinqToDB and to underscore-prefixed JSON
 * names. Each setter stores a value only when it differs and then raises a change notification
 * through the base class.
 */
namespace DrillProject.Data.Setting
{
    using System.Linq.Expressions;
    using Base;
    using LinqToDB.Mapping;
    using Newtonsoft.Json;

    [Table(Schema = "crs", Name = "loader_settings")]
    public class SettingLoader : BaseObject
    {
        /// <summary>
        /// An enum field, so it starts as the enum's zero value until Kind is set.
        /// </summary>
        private SettingLoaderKind _kind;
        private string _source;
        private string _target;

        [JsonProperty("_kind")]
        [Column("uidKind")]
        public SettingLoaderKind Kind
        {
            get { return _kind; }
            set
            {
                if (_kind != value)
                {
                    _kind = value;
                    RaisePropertyChanged(() => Kind);
                }
            }
        }

        [JsonProperty("_source")]
        [Column("source")]
        public string Source
        {
            get { return _source; }
            set
            {
                // String inequality is ordinal, so null and an empty string count as different
                // values and switching between them raises a notification.
                if (_source != value)
                {
                    _source = value;
                    RaisePropertyChanged(() => Source);
                }
            }
        }

        [JsonProperty("_target")]
        [Column("target")]
        public string Target
        {
            get { return _target; }
            set
            {
                if (_target != value)
                {
                    _target = value;
                    RaisePropertyChanged(() => Target);
                }
            }
        }
    }
}
