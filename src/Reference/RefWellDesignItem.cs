/*
 * Maps one element row from crs.ref_well_design_element: the design id and casing kind id, a
 * diameter, and optional bit diameter, base depths, mud density and work duration. Properties
 * assign through the base SetProperty helper. Two public constants give a diameter range that no
 * property in this class enforces.
 */
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using DrillProject.Data.Base;

namespace DrillProject.Data.Reference
{
    [Table(Name = "ref_well_design_element", Schema = "crs")]
    [DebuggerDisplay("Id={Id}, SourceId={SourceId}")]
    public class RefWellDesignItem : BaseReferenceObject
    {

        /// <summary>
        /// As const values, 0.102 and 0.7 are copied into referencing assemblies at compile time,
        /// so changing them needs those assemblies rebuilt.
        /// </summary>
        public const double MinDiameter = 0.102;

        public const double MaxDiameter = 0.7;

        private Guid _designId;
        [JsonProperty("_designId")]
        [Column(Name = "uidDesign")]
        public Guid DesignId
        {
            get { return _designId; }
            set { SetProperty(ref _designId, value); }
        }

        private Guid _casingKindId;
        [JsonProperty("_casingKindId")]
        [Column(Name = "uidCasingKind")]
        public Guid CasingKindId
        {
            get { return _casingKindId; }
            set { SetProperty(ref _casingKindId, value); }
        }

        /// <summary>
        /// Non-nullable, so an unset diameter reads 0, which is below MinDiameter.
        /// </summary>
        private double _diameter;
        [JsonProperty("_diameter")]
        [Column(Name = "diameter")]
        public double Diameter
        {
            get { return _diameter; }
            set { SetProperty(ref _diameter, value); }
        }

        private double? _bitDiameter;
        [JsonProperty("_bitDiameter")]
        [Column(Name = "bitDiameter")]
        public double? BitDiameter
        {
            get { return _bitDiameter; }
            set { SetProperty(ref _bitDiameter, value); }
        }

        /// <summary>
        /// MdBase and VdBase are separate nullable values, so either can be set without the other.
        /// </summary>
        private double? _mdBase;
        [JsonProperty("_mdBase")]
        [Column(Name = "mdBase")]
        public double? MdBase
        {
            get { return _mdBase; }
            set { SetProperty(ref _mdBase, value); }
        }

        private double? _vdBase;
        [JsonProperty("_vdBase")]
        [Column(Name = "vdBase")]
        public double? VdBase
        {
            get { return _vdBase; }
            set { SetProperty(ref _vdBase, value); }
        }

        private double? _mudDensity;
        [JsonProperty("_mudDensity")]
        [Column(Name = "mudDensity")]
        public double? MudDensity
        {
            get { return _mudDensity; }
            set { SetProperty(ref _mudDensity, value); }
        }

        private double? _workDuration;
        [JsonProperty("_workDuration")]
        [Column(Name = "workDuration")]
        public double? WorkDuration
        {
            get { return _workDuration; }
            set { SetProperty(ref _workDuration, value); }
        }
    }
}
