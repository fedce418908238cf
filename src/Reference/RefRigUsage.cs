/*
 * Maps a rig usage row from crs.ref_rig_usage: name, category id, an optional SmbRigId, a used
 * flag, an optional wait duration and an optional minimum displacing distance. All setters go
 * through the base SetProperty helper.
 */
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using DrillProject.Data.Base;

namespace DrillProject.Data.Reference
{
    [Table(Name = "ref_rig_usage", Schema = "crs")]
    public class RefRigUsage : BaseObject
    {
        private string _name;
        [JsonProperty("_name")]
        [Column(Name = "name")]
        [CustomValidation(typeof(RefRigModelDataValidator), "ValidateRigUsageName")]
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        /// <summary>
        /// No validation attribute, so Guid.Empty is accepted.
        /// </summary>
        private Guid _idCategory;
        [JsonProperty("_uidCategory")]
        [Column(Name = "uidCategory")]
        public Guid IdCategory
        {
            get { return _idCategory; }
            set { SetProperty(ref _idCategory, value); }
        }

        /// <summary>
        /// Nullable, so the uidSmbRig column may be empty.
        /// </summary>
        private Guid? _smbRigId;
        [JsonProperty("_uidSmbRig")]
        [Column(Name = "uidSmbRig")]
        public Guid? SmbRigId
        {
            get { return _smbRigId; }
            set { SetProperty(ref _smbRigId, value); }
        }

        private bool _isUsed;
        [JsonProperty("_isUsed")]
        [Column(Name = "isUsed")]
        public bool IsUsed
        {
            get { return _isUsed; }
            set { SetProperty(ref _isUsed, value); }
        }

        private double? _waitDuration;
        [JsonProperty("_wDuration")]
        [Column(Name = "wDuration")]
        public double? WaitDuration
        {
            get { return _waitDuration; }
            set { SetProperty(ref _waitDuration, value); }
        }

        private double? _minDisplacingDistance;
        [JsonProperty("_minDisplacingDistance")]
        [Column(Name = "minDisplacingDistance")]
        public double? MinDisplacingDistance
        {
            get { return _minDisplacingDistance; }
            set { SetProperty(ref _minDisplacingDistance, value); }
        }
    }
}
