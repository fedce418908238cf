/*
 * Collects six change sets for reference objects: clusters, estimates, fields, TblNarZakaz,
 * TblNarZakaz2Object and wells. The constructor fills every property with an empty change set, so
 * a fresh instance can take items in any of its lists.
 */
using Crs.Db;
using DrillProject.Data.Reference;

namespace DrillProject.Data.ChangeSet
{
    public class RefDrillObjectsChangeSet
    {
        /// <summary>
        /// ChangeSetSimpleT also creates its own lists, so code can call, for example,
        /// Wells.NewItems.Add(well) straight away with no null checks, unless a property was later
        /// set to null.
        /// </summary>
        public RefDrillObjectsChangeSet()
        {
            Clusters = new ChangeSetSimpleT<RefCluster>();
            Estimates = new ChangeSetSimpleT<RefEstimate>();
            Fields = new ChangeSetSimpleT<RefField>();
            Nz = new ChangeSetSimpleT<TblNarZakaz>();
            NzToObject = new ChangeSetSimpleT<TblNarZakaz2Object>();
            Wells = new ChangeSetSimpleT<RefWell>();
        }
        /// <summary>
        /// Кусты бурения
        /// </summary>
        public ChangeSetSimpleT<RefCluster> Clusters { get; set; }
        /// <summary>
        /// РД
        /// </summary>
        public ChangeSetSimpleT<RefEstimate> Estimates { get; set; }
        /// <summary>
        /// Месторождения
        /// </summary>
        public ChangeSetSimpleT<RefField> Fields { get; set; }
        /// <summary>
        /// План пробуренных метров
        /// </summary>
        public ChangeSetSimpleT<TblNarZakaz> Nz { get; set; }
        /// <summary>
        /// НЗ в разрезе 
        /// </summary>
        public ChangeSetSimpleT<TblNarZakaz2Object> NzToObject { get; set; }
        /// <summary>
        /// Скважины
        /// </summary>
        public ChangeSetSimpleT<RefWell> Wells { get; set; }
    }
}
