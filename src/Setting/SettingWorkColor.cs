/*
 * Holds one row of work display settings: background, border, foreground and text colors, a hatch
 * style, and fields such as geo target, well category and kind, work id, flags, movement and
 * offsets. Colors are stored and serialized only as packed ARGB ints, and each Color property
 * converts through FromArgb and ToArgb on every get and set. Every mapped setter stores a value
 * only when it differs and then raises change notifications. The color int setters also notify the
 * paired Color property, so bindings to either form refresh. A lazily built shared Default
 * instance supplies a black background and white text.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Media;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Setting
{
    [Table(Schema = "crs", Name = "v_ui_work_settings")]
    public class SettingWorkColor : BaseObject
    {
        /// <summary>
        /// Backing field for Default; it stays null until the first read, and after that the same
        /// instance is returned to every caller, so a change made to it is seen everywhere.
        /// </summary>
        private static SettingWorkColor _default;

        /// <summary>
        /// Colors are kept as signed 32-bit ARGB values, and opaque colors carry alpha 255 in the
        /// top byte, so they are negative: black is -16777216 and white is -1.
        /// </summary>
        private int _backgroundColorArgb;
        private int _borderColorArgb;
        private int _foregroundColorArgb;
        private int _idGeoTarget;
        private bool? _hasHydrofracturing;
        private bool? _hasGas;
        private bool? _hasPilot;
        private int _hatchStyle;
        private bool _isBase;
        private double? _movement;
        private int _textColorArgb;
        private Guid? _wellCategoryId;
        private Guid? _wellKindId;
        private Guid _workId;

        private double? _offsetFrom;
        private double? _offsetTo;

        private static Color FromArgb(int argb)
        {
            // BitConverter returns bytes in machine order, so on a little-endian machine c[0] is
            // blue and c[3] is alpha; -16777216 gives bytes 00 00 00 FF, which is opaque black.
            var c = BitConverter.GetBytes(argb);
            return Color.FromArgb(c[3], c[2], c[1], c[0]);
        }

        private static int ToArgb(Color color)
        {
            // Alpha goes into the top byte, and 255 << 24 wraps to a negative int, which is why
            // opaque colors come out negative; white gives -16777216 + 16711680 + 65280 + 255 =
            // -1, and FromArgb turns that back into white.
            return (color.A << 24) + (color.R << 16) + (color.G << 8) + color.B;
        }

        /// <summary>
        /// Only the background and text colors are set here; the border and foreground ints stay 0,
        /// which FromArgb reads as alpha 0, a fully transparent color.
        /// </summary>
        public static SettingWorkColor Default => _default ?? (_default = new SettingWorkColor
        {
            BackgroundColor = Colors.Black,
            TextColor = Colors.White,
        });

        /// <summary>
        /// Not stored or serialized itself: reads and writes go through BackgroundColorArgb, so the
        /// conversion and the change notification happen there.
        /// </summary>
        [NotColumn]
        [JsonIgnore]
        public Color BackgroundColor
        {
            get { return FromArgb(BackgroundColorArgb); }
            set { BackgroundColorArgb = ToArgb(value); }
        }

        /// <summary>
        /// The JSON key is the private field name rather than the property name; changing this
        /// string changes the serialized shape.
        /// </summary>
        [JsonProperty("_backgroundColorArgb")]
        [Column("backgroundColorARGB")]
        public int BackgroundColorArgb
        {
            get { return _backgroundColorArgb; }
            set
            {
                // Equal values are skipped without a notification; on a change both names are
                // raised, because the Color getter derives from this field.
                if (_backgroundColorArgb != value)
                {
                    _backgroundColorArgb = value;
                    RaisePropertyChanged(() => BackgroundColorArgb);
                    RaisePropertyChanged(() => BackgroundColor);
                }
            }
        }


        [NotColumn]
        [JsonIgnore]
        public Color BorderColor
        {
            get { return FromArgb(BorderColorArgb); }
            set { BorderColorArgb = ToArgb(value); }
        }

        [JsonProperty("_borderColorArgb")]
        [Column("borderColorARGB")]
        public int BorderColorArgb
        {
            get { return _borderColorArgb; }
            set
            {
                if (_borderColorArgb != value)
                {
                    _borderColorArgb = value;
                    RaisePropertyChanged(() => BorderColorArgb);
                    RaisePropertyChanged(() => BorderColor);
                }
            }
        }

        [NotColumn]
        [JsonIgnore]
        public Color ForegroundColor
        {
            get { return FromArgb(ForegroundColorArgb); }
            set { ForegroundColorArgb = ToArgb(value); }
        }

        [JsonProperty("_foregroundColorArgb")]
        [Column("foregroundColorARGB")]
        public int ForegroundColorArgb
        {
            get { return _foregroundColorArgb; }
            set
            {
                if (_foregroundColorArgb != value)
                {
                    _foregroundColorArgb = value;
                    RaisePropertyChanged(() => ForegroundColorArgb);
                    RaisePropertyChanged(() => ForegroundColor);
                }
            }
        }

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

        [JsonProperty("_hasHydrofracturing")]
        [Column("hasHydrofracturing")]
        public bool? HasHydrofracturing
        {
            get { return _hasHydrofracturing; }
            set
            {
                // The comparison is lifted on bool?, so null and false count as different, and a
                // move between them stores the value and notifies.
                if (_hasHydrofracturing != value)
                {
                    _hasHydrofracturing = value;
                    RaisePropertyChanged(() => HasHydrofracturing);
                }
            }
        }

        [JsonProperty("_hasGas")]
        [Column("hasGas")]
        public bool? HasGas
        {
            get { return _hasGas; }
            set
            {
                if (_hasGas != value)
                {
                    _hasGas = value;
                    RaisePropertyChanged(() => HasGas);
                }
            }
        }

        [JsonProperty("_hasPilot")]
        [Column("hasPilot")]
        public bool? HasPilot
        {
            get { return _hasPilot; }
            set
            {
                if (_hasPilot != value)
                {
                    _hasPilot = value;
                    RaisePropertyChanged(() => HasPilot);
                }
            }
        }

        [JsonProperty("_hatchStyle")]
        [Column("hatchStyle")]
        public int HatchStyle
        {
            get { return _hatchStyle; }
            set
            {
                if (_hatchStyle != value)
                {
                    _hatchStyle = value;
                    RaisePropertyChanged(() => HatchStyle);
                }
            }
        }

        [JsonProperty("_isBase")]
        [Column("isBase")]
        public bool IsBase
        {
            get { return _isBase; }
            set
            {
                if (_isBase != value)
                {
                    _isBase = value;
                    RaisePropertyChanged(() => IsBase);
                }
            }
        }

        [JsonProperty("_movement")]
        [Column("movement")]
        public double? Movement
        {
            get { return _movement; }
            set
            {
                // Under double? comparison NaN never equals itself, so assigning NaN while NaN is
                // already held still notifies.
                if (_movement != value)
                {
                    _movement = value;
                    RaisePropertyChanged(() => Movement);
                }
            }
        }

        /// <summary>
        /// Runtime-only value: not mapped to a column, left out of JSON, and its setter raises no
        /// change notification, unlike the mapped properties.
        /// </summary>
        [JsonIgnore]
        [NotColumn]
        public double? InclusiveFromMovement { get; set; }

        /// <summary>
        /// Same treatment as InclusiveFromMovement: not persisted, not serialized and not notified.
        /// </summary>
        [JsonIgnore]
        [NotColumn]
        public double? ExlusiveToMovement { get; set; }

        [NotColumn]
        [JsonIgnore]
        public Color TextColor
        {
            get { return FromArgb(TextColorArgb); }
            set { TextColorArgb = ToArgb(value); }
        }

        [JsonProperty("_textColorArgb")]
        [Column("textColorARGB")]
        public int TextColorArgb
        {
            get { return _textColorArgb; }
            set
            {
                if (_textColorArgb != value)
                {
                    _textColorArgb = value;
                    RaisePropertyChanged(() => TextColorArgb);
                    RaisePropertyChanged(() => TextColor);
                }
            }
        }

        [JsonProperty("_wellCategoryId")]
        [Column("uidWellCategory")]
        public Guid? WellCategoryId
        {
            get { return _wellCategoryId; }
            set
            {
                if (_wellCategoryId != value)
                {
                    _wellCategoryId = value;
                    RaisePropertyChanged(() => WellCategoryId);
                }
            }
        }

        [JsonProperty("_wellKindId")]
        [Column("uidWellKind")]
        public Guid? WellKindId
        {
            get { return _wellKindId; }
            set
            {
                if (_wellKindId != value)
                {
                    _wellKindId = value;
                    RaisePropertyChanged(() => WellKindId);
                }
            }
        }

        [JsonProperty("_workId")]
        [Column("uidWork")]
        public Guid WorkId
        {
            get { return _workId; }
            set
            {
                // WorkId is a non-nullable Guid, so a setting with no work id assigned reads as
                // Guid.Empty rather than null.
                if (_workId != value)
                {
                    _workId = value;
                    RaisePropertyChanged(() => WorkId);
                }
            }
        }

        [JsonProperty("_offsetFrom")]
        [Column("offsetFrom")]
        public double? OffsetFrom
        {
            get { return _offsetFrom; }
            set
            {
                if (_offsetFrom != value)
                {
                    _offsetFrom = value;
                    RaisePropertyChanged(() => OffsetFrom);
                }
            }
        }

        [JsonProperty("_offsetTo")]
        [Column("offsetTo")]
        public double? OffsetTo
        {
            get { return _offsetTo; }
            set
            {
                if (_offsetTo != value)
                {
                    _offsetTo = value;
                    RaisePropertyChanged(() => OffsetTo);
                }
            }
        }

        /// <summary>
        /// Unlike the other stored values, FormationId has no Column or JsonProperty attribute and
        /// raises no change notification.
        /// </summary>
        public Guid? FormationId { get; set; }
    }
}
