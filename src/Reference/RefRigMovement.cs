/*
 * Maps a rig movement row from crs.ref_rig_movement that pairs a category id with a distance and
 * an optional move duration. Setters notify only when the value changes.
 */
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;
using DrillProject.Data.Base;

namespace DrillProject.Data.Reference
{
    [Table(Name = "ref_rig_movement", Schema = "crs")]
    public class RefRigMovement : BaseObject
    {
        private Guid _idCategory;
        [JsonProperty("_uidCategory")]
        [Column(Name = "uidCategory")]
        public Guid IdCategory
        {
            get { return _idCategory; }
            set
            {
                if (_idCategory != value)
                {
                    _idCategory = value;
                    RaisePropertyChanged(() => IdCategory);
                }
            }
        }

        private double _distance;
        [JsonProperty("_distance")]
        [Column(Name = "distance")]
        public double Distance
        {
            get { return _distance; }
            set
            {
                // Exact double comparison: setting 1.0 twice raises once, but NaN never equals
                // itself, so each NaN assignment raises again.
                if (_distance != value)
                {
                    _distance = value;
                    RaisePropertyChanged(() => Distance);
                }
            }
        }

        /// <summary>
        /// Serialized as _mDuration, the same JSON name RefRigCategory uses for
        /// NormDurationMobilization.
        /// </summary>
        private double? _moveDuration;
        [JsonProperty("_mDuration")]
        [Column(Name = "mDuration")]
        public double? MoveDuration
        {
            get { return _moveDuration; }
            set
            {
                if (_moveDuration != value)
                {
                    _moveDuration = value;
                    RaisePropertyChanged(() => MoveDuration);
                }
            }
        }
    }
}
