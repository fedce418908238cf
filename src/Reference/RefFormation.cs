/*
 * Maps one formation reference entry to the crs.v_ref_formation view: its text comes from the
 * "value" column, and an optional parent id links entries into a hierarchy. Setters store and
 * notify only on a real change.
 */
using System;
using LinqToDB.DataProvider.MySql;
using crs;
using crs.model;
using LinqToDB.Mapping;
using crs.DrillPlan;
using DrillProject.Data.Base;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
    [Table(Schema = "crs", Name = "v_ref_formation")]
    public class RefFormation : BaseReferenceObject
    {
        private string _name;
        private Guid? _parentId;
        /// <summary>
        /// Значение
        /// </summary>
        [JsonProperty("_name")]
        [Column("value")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(() => Name);
                }
            }
        }
        [JsonProperty("_parentId")]
        [Column("uidParent")]
        public Guid? ParentId
        {
            get { return _parentId; }
            set
            {
                if (_parentId != value)
                {
                    _parentId = value;
                    RaisePropertyChanged(() => ParentId);
                }
            }
        }
        /// <summary>
        /// Fixed ids of three particular formations, for code that compares against these specific
        /// entries.
        /// </summary>
        public static readonly Guid БаженоваяСвита = new Guid("A468508A-EFA6-4A8C-8176-F0AC5D53AC32");
        public static readonly Guid ПалеозойскаяГруппа = new Guid("D70C6FB4-EC1C-4B45-8B9F-5A4CBD1E408A");
        public static readonly Guid ЮрскаяСистема = new Guid("40FF0754-0F5C-48A3-A580-7FF640F4EEBD");
    }
}
