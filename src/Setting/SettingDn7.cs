/*
 * Holds one row of the crs.dn7matching table: a type and a kind, five optional well criteria and a
 * geo-target number. LinqToDB maps each to a column and Newtonsoft.Json gives each an
 * underscore-prefixed JSON name. Every setter stores a new value only when it differs from the
 * current one, then raises a change notification through the base class. Setters of the five
 * criteria also notify the computed UsingCriterios, which counts how many criteria are set and is
 * neither stored nor serialized.
 */
namespace DrillProject.Data.Setting
{
    using System.ComponentModel.DataAnnotations;
    using System.Linq.Expressions;
    using Base;
    using LinqToDB.Mapping;
    using Newtonsoft.Json;

    [Table(Schema = "crs", Name = "dn7matching")]
    public class SettingDn7 : BaseObject
    {
        /// <summary>
        /// Backing field for Default; it stays null until Default is first read.
        /// </summary>
        private static SettingDn7 _default;
        private int? _dn7Type;
        private int? _dn7Kind;
        private System.Guid? _wellKindId;
        private System.Guid? _wellCategoryId;
        private bool? _hasGas;
        private bool? _hasPilot;
        private bool? _hasHydrofracturing;
        private int _idGeoTarget;

        /// <summary>
        /// Built on the first read and returned on every later read, so all callers share one
        /// instance and any change made to it is seen by all of them. Assigning null to both
        /// properties leaves them at their field defaults, so every nullable value is empty and
        /// UsingCriterios is 0.
        /// </summary>
        public static SettingDn7 Default => _default ?? (_default = new SettingDn7
        {
            Dn7Type = null,
            Dn7Kind = null
        });

        /// <summary>
        /// DataAnnotations validation rejects the object while this value is null and reports the
        /// given message; no other property here carries such a rule.
        /// </summary>
        [JsonProperty("_dn7Type")]
        [Required(ErrorMessage = "Не указан тип ДН-7")]
        [Column("dn7Type")]
        public int? Dn7Type
        {
            get => _dn7Type;
            set
            {
                // Nullable ints compare by lifted equality, where null equals null, so assigning
                // null to an empty value raises no notification.
                if (_dn7Type == value)
                    return;

                _dn7Type = value;

                RaisePropertyChanged(() => Dn7Type);
            }
        }

        [JsonProperty("_dn7Kind")]
        [Column("db7Kind")]
        public int? Dn7Kind
        {
            get => _dn7Kind;
            set
            {
                if (_dn7Kind == value)
                    return;

                _dn7Kind = value;

                RaisePropertyChanged(() => Dn7Kind);
            }
        }

        [JsonProperty("_wellKindId")]
        [Column("uidWellKind")]
        public System.Guid? WellKindId
        {
            get => _wellKindId;
            set
            {
                if (_wellKindId == value)
                    return;

                _wellKindId = value;

                RaisePropertyChanged(() => WellKindId);
                // UsingCriterios has no setter or backing field, so each change to a criterion
                // must announce it here for listeners to re-read the count.
                RaisePropertyChanged(() => UsingCriterios);
            }
        }

        [JsonProperty("_wellCategoryId")]
        [Column("uidWellCategory")]
        public System.Guid? WellCategoryId
        {
            get => _wellCategoryId;
            set
            {
                if (_wellCategoryId == value)
                    return;

                _wellCategoryId = value;

                RaisePropertyChanged(() => WellCategoryId);
                RaisePropertyChanged(() => UsingCriterios);
            }
        }

        [JsonProperty("_hasGas")]
        [Column("hasGas")]
        public bool? HasGas
        {
            get => _hasGas;
            set
            {
                if (_hasGas == value)
                    return;

                _hasGas = value;

                RaisePropertyChanged(() => HasGas);
                RaisePropertyChanged(() => UsingCriterios);
            }
        }

        [JsonProperty("_hasPilot")]
        [Column("hasPilot")]
        public bool? HasPilot
        {
            get => _hasPilot;
            set
            {
                if (_hasPilot == value)
                    return;

                _hasPilot = value;

                RaisePropertyChanged(() => HasPilot);
                RaisePropertyChanged(() => UsingCriterios);
            }
        }

        [JsonProperty("_hasHydrofracturing")]
        [Column("hasHydrofracturing")]
        public bool? HasHydrofracturing
        {
            get => _hasHydrofracturing;
            set
            {
                if (_hasHydrofracturing == value)
                    return;

                _hasHydrofracturing = value;

                RaisePropertyChanged(() => HasHydrofracturing);
                RaisePropertyChanged(() => UsingCriterios);
            }
        }

        /// <summary>
        /// Unlike the other values this is a non-nullable int, so it is 0 until set and is not
        /// counted by UsingCriterios.
        /// </summary>
        [JsonProperty("_idGeoTarget")]
        [Column("uidGeoTarget")]
        public int IdGeoTarget
        {
            get { return _idGeoTarget; }
            set
            {
                if (_idGeoTarget != value)
                {
                    _idGeoTarget = value;
                    RaisePropertyChanged(() => IdGeoTarget);
                }
            }
        }

        /// <summary>
        /// Counts the criteria that have a value, from 0 to 5. A false flag still counts, because
        /// only HasValue is tested: WellKindId set, HasGas false and the rest null gives 2.
        /// </summary>
        [NotColumn]
        [JsonIgnore]
        public int UsingCriterios
        {
            get
            {
                var result = 0;

                if (WellKindId.HasValue)
                    result++;

                if (WellCategoryId.HasValue)
                    result++;

                if (HasGas.HasValue)
                    result++;

                if (HasPilot.HasValue)
                    result++;

                if (HasHydrofracturing.HasValue)
                    result++;

                return result;
            }
        }
    }
}
