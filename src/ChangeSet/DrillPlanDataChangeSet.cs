using DrillProject.Data.Plan;
using DrillProject.Data.Reference;
using System;

namespace DrillProject.Data.ChangeSet
{
    /// <summary>
    /// All changes for one plan saved together; each ChangeSetSimpleT property stays null unless
    /// the caller assigns it.
    /// </summary>
    public class DrillPlanDataChangeSet
    {
        public Guid PlanId { get; set; }
        public string PlanName { get; set; }
        /// <summary>
        /// Причины простоя
        /// </summary>
        public ChangeSetSimpleT<DrillDelayReason> Delays { get; set; }
        /// <summary>
        /// Кусты бурения
        /// </summary>
        public ChangeSetSimpleT<DrillCluster> DrillClusters { get; set; }
        /// <summary>
        /// План по месторождениям
        /// </summary>
        public ChangeSetSimpleT<DrillField> DrillFields { get; set; }

        /// <summary>
        /// Бурящиеся скважины
        /// </summary>
        public ChangeSetSimpleT<DrillWell> DrillWells { get; set; }

        /// <summary>
        /// Holds link records between plan objects, with the same new/update/delete split as the
        /// other sets.
        /// </summary>
        public ChangeSetSimpleT<DrillLink> Links { get; set; }

        /// <summary>
        /// План/факт по скоростям бурения
        /// </summary>
        public ChangeSetSimpleT<DrillStatisticPlan> Penetrations { get; set; }
        /// <summary>
        /// Кусты
        /// </summary>
        public ChangeSetSimpleT<RefCluster> RefClusters { get; set; }

        /// <summary>
        /// Подрядчики вып-я работ
        /// </summary>
        public ChangeSetSimpleT<RefContractorCompletion> RefContractorCompletion { get; set; }
        /// <summary>
        /// Подрядчики бурения
        /// </summary>
        public ChangeSetSimpleT<RefContractorDrilling> RefContractorDrilling { get; set; }


        /// <summary>
        /// Бригады выполнения работ
        /// </summary>
        public ChangeSetSimpleT<RefBrigadeCompletion> RefBrigadeCompletion { get; set; }
        /// <summary>
        /// Бригады бурения
        /// </summary>
        public ChangeSetSimpleT<RefBrigadeDrilling> RefBrigadeDrilling { get; set; }

        

        /// <summary>
        /// Месторождения
        /// </summary>
        public ChangeSetSimpleT<RefField> RefFields { get; set; }
        /// <summary>
        /// Перемещения
        /// </summary>
        public ChangeSetSimpleT<RefMovementDistance> RefMovements { get; set; }
        /// <summary>
        /// Модели оборудования
        /// </summary>
        public ChangeSetSimpleT<RefRigUsage> RefRigModels { get; set; }
        /// <summary>
        /// Goes with RefRigModels; categories of equipment models are sent alongside the models.
        /// </summary>
        public ChangeSetSimpleT<RefRigCategory> RefRigModelsCategory { get; set; }
        /// <summary>
        /// Типы перемещения установки
        /// </summary>
        public ChangeSetSimpleT<RefRigMovement> RefRigModelMovements { get; set; }
        /// <summary>
        /// Скважины
        /// </summary>
        public ChangeSetSimpleT<RefWell> RefWells { get; set; }
        /// <summary>
        /// Основания на выполнение работ
        /// </summary>
        public ChangeSetSimpleT<RefWorkBasis> RefWorkBasis { get; set; }
        /// <summary>
        /// Работы по скважинам
        /// </summary>
        public ChangeSetSimpleT<DrillWorkPlan> Works { get; set; }

    }
}
