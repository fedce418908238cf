/*
 * Bundles six reference-data change sets: clusters, drilling contractors, movement distances, rig
 * usage, rig categories and wells. No constructor is declared, so every property stays null until
 * a caller assigns it. The lists inside ChangeSetSimpleT, by contrast, start empty.
 */
using DrillProject.Data.Reference;

namespace DrillProject.Data.ChangeSet
{
    public class DrillPlanImportChangeSet
    {
        /// <summary>
        /// Кусты
        /// </summary>
        public ChangeSetSimpleT<RefCluster> RefClusters { get; set; }

        /// <summary>
        /// Подрядчики бурения
        /// </summary>
        public ChangeSetSimpleT<RefContractorDrilling> RefContractorDrilling { get; set; }

        /// <summary>
        /// Перемещения
        /// </summary>
        public ChangeSetSimpleT<RefMovementDistance> RefMovements { get; set; }
        /// <summary>
        /// Модели оборудования
        /// </summary>
        public ChangeSetSimpleT<RefRigUsage> RefRigModels { get; set; }
        public ChangeSetSimpleT<RefRigCategory> RefRigModelsCategory { get; set; }
        /// <summary>
        /// Скважины
        /// </summary>
        public ChangeSetSimpleT<RefWell> RefWells { get; set; }
    }
}
