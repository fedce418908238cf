using DrillProject.Data.Base;
using DrillProject.Data.Reference;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Plan
{
    /// <summary>
    /// Данные для плана
    /// </summary>
    public class DrillPlanData : BaseObject
    {
        /// <summary>
        /// Причины задержек
        /// </summary>
        public EditableListEx<DrillDelayReason> Delays { get; set; }

        /// <summary>
        /// Бурящиеся кусты
        /// </summary>
        public EditableListEx<DrillCluster> DrillClusters { get; set; }

        /// <summary>
        /// Бурящиеся месторождения
        /// </summary>
        public EditableListEx<DrillField> DrillFields { get; set; }

        /// <summary>
        /// Бурящиеся скважины
        /// </summary>
        public EditableListEx<DrillWell> DrillWells { get; set; }

        /// <summary>
        /// Links are serialized and tracked for changes just like the other lists, even though they
        /// carry no summary.
        /// </summary>
        public EditableListEx<DrillLink> Links { get; set; }

        /// <summary>
        /// Сообщения
        /// </summary>
        [JsonIgnore]
        public EditableListEx<DrillMessage> Messages { get; set; }
        /// <summary>
        /// Статистика
        /// </summary>
        public EditableListEx<DrillStatisticPlan> Statistics { get; set; }

        /// <summary>
        /// Сводка по бригадам КРС (выбранные в плане)
        /// </summary>
        public EditableListEx<RefBrigadeCompletion> RefBrigadeCompletion { get; set; }

        /// <summary>
        /// Сводка по бригадам БурСМР (выбранные в плане)
        /// </summary>
        public EditableListEx<RefBrigadeDrilling> RefBrigadeDrilling { get; set; }

        /// <summary>
        /// Сводка по кустам (выбранные в плане)
        /// </summary>
        public EditableListEx<RefCluster> RefClusters { get; set; }

        /// <summary>
        /// Сводка по представителям КРС (выбранные в плане)
        /// </summary>
        public EditableListEx<RefContractorCompletion> RefContractorCompletion { get; set; }

        /// <summary>
        /// Сводка по представителям БурСМР (выбранные в плане)
        /// </summary>
        public EditableListEx<RefContractorDrilling> RefContractorDrilling { get; set; }

        /// <summary>
        /// Сводка по месторождениям (выбранные в плане)
        /// </summary>
        public EditableListEx<RefField> RefFields { get; set; }

        /// <summary>
        /// Сводка по моделям станков (выбранные в плане)
        /// </summary>
        public EditableListEx<RefRigUsage> RefRigModels { get; set; }

        /// <summary>
        /// Included in AcceptChanges, RejectChanges and IsDirty, so any new list must be added to
        /// all three to be saved and reverted correctly.
        /// </summary>
        public EditableListEx<RefRigCategory> RefRigModelsCategory { get; set; }

        /// <summary>
        /// Сводка по перевозкам (выбранные в плане)
        /// </summary>
        public EditableListEx<RefRigMovement> RefRigModelMovements { get; set; }

        /// <summary>
        /// Uses the same element type as RefRigModelMovements but is a separate list, tracked and
        /// reverted on its own.
        /// </summary>
        public EditableListEx<RefRigMovement> RefMovementsDistance { get; set; }

        /// <summary>
        /// Сводка по станкам (выбранные в плане)
        /// </summary>
        public EditableListEx<RefRig> RefRigs { get; set; }

        /// <summary>
        /// Сводка по скважинам (выбранные в плане)
        /// </summary>
        public EditableListEx<RefWell> RefWells { get; set; }

        /// <summary>
        /// Сводка по основаниям (выбранные в плане)
        /// </summary>
        public EditableListEx<RefWorkBasis> RefWorkBasis{ get; set; }

        public EditableListEx<RefGeoTarget> RefGeoTarget { get; set; }

        /// <summary>
        /// Работы по бурению
        /// </summary>
        public EditableListEx<DrillWorkPlan> Works { get; set; }

        /// <summary>
        /// Accepts the plan's own state first and then every list. Each list must be non-null here,
        /// because a null list throws, unlike IsDirty, which skips nulls.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            DrillClusters.AcceptChanges();
            DrillFields.AcceptChanges();
            DrillWells.AcceptChanges();
            this.Delays.AcceptChanges();
            this.Links.AcceptChanges();
            this.Statistics.AcceptChanges();

            this.RefBrigadeCompletion.AcceptChanges();
            this.RefBrigadeDrilling.AcceptChanges();
            this.RefClusters.AcceptChanges();
            this.RefContractorCompletion.AcceptChanges();
            this.RefContractorDrilling.AcceptChanges();
            this.RefFields.AcceptChanges();
            this.RefRigModels.AcceptChanges();
            this.RefRigs.AcceptChanges();
            this.RefWells.AcceptChanges();
            this.RefWorkBasis.AcceptChanges();
            this.Works.AcceptChanges();
            // RefRigModels is accepted a second time here; the order of the lists does not matter
            // for accepting.
            this.RefGeoTarget.AcceptChanges();
            this.RefRigModels.AcceptChanges();
            this.RefRigModelMovements.AcceptChanges();
            this.RefRigModelsCategory.AcceptChanges();
            this.RefMovementsDistance.AcceptChanges();
        }

        /// <summary>
        /// Restores the plan's own state and every list; as with AcceptChanges, every list must
        /// already be assigned.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
            this.DrillClusters.RejectChanges();
            this.DrillFields.RejectChanges();
            this.DrillWells.RejectChanges();
            this.Delays.RejectChanges();
            this.Links.RejectChanges();
            this.Statistics.RejectChanges();

            this.RefClusters.RejectChanges();
            this.RefContractorCompletion.RejectChanges();
            this.RefContractorDrilling.RejectChanges();
            this.RefBrigadeCompletion.RejectChanges();
            this.RefBrigadeDrilling.RejectChanges();
            this.RefFields.RejectChanges();
            this.RefRigModels.RejectChanges();
            this.RefRigs.RejectChanges();
            this.RefWells.RejectChanges();
            this.RefWorkBasis.RejectChanges();
            this.Works.RejectChanges();
            this.RefGeoTarget.RejectChanges();
            this.RefRigModels.RejectChanges();
            this.RefRigModelMovements.RejectChanges();
            this.RefRigModelsCategory.RejectChanges();
            this.RefMovementsDistance.RejectChanges();
        }

        /// <summary>
        /// Not mapped to a column or serialized; the value is computed from the list states each
        /// time it is read.
        /// </summary>
        [NotColumn, JsonIgnore]
        public override bool IsDirty
        {
            get
            {
                // A null list counts as clean. Messages is not checked here, as AcceptChanges and
                // RejectChanges leave it alone too.
                // Changes only to the plan's own base fields are not reported, because the base
                // IsDirty is not consulted.
                if ((this.DrillFields != null && this.DrillFields.IsDirty)
                        || (this.DrillClusters != null && this.DrillClusters.IsDirty)
                        || (this.DrillWells != null && this.DrillWells.IsDirty)
                        || (this.Delays != null && this.Delays.IsDirty)
                        || (this.RefFields != null && this.RefFields.IsDirty)
                        || (this.RefClusters != null && this.RefClusters.IsDirty)
                        || (this.RefWells != null && this.RefWells.IsDirty)
                        || (this.RefRigModels != null && this.RefRigModels.IsDirty)
                        || (this.RefRigs != null && this.RefRigs.IsDirty)
                        || (this.RefRigModelMovements != null && this.RefRigModelMovements.IsDirty)
                        || (this.RefRigModelsCategory != null && this.RefRigModelsCategory.IsDirty)
                        || (this.RefBrigadeCompletion != null && this.RefBrigadeCompletion.IsDirty)
                        || (this.RefBrigadeDrilling != null && this.RefBrigadeDrilling.IsDirty)
                        || (this.RefContractorCompletion != null && this.RefContractorCompletion.IsDirty)
                        || (this.RefContractorDrilling != null && this.RefContractorDrilling.IsDirty)
                        || (this.RefWorkBasis != null && this.RefWorkBasis.IsDirty)
                        || (this.Links != null && this.Links.IsDirty)
                        || (this.Works != null && this.Works.IsDirty)
                        || (this.RefMovementsDistance != null && this.RefMovementsDistance.IsDirty)
                        || (this.Statistics != null && this.Statistics.IsDirty)
                        || (this.RefGeoTarget != null && this.RefGeoTarget.IsDirty)
                        )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
