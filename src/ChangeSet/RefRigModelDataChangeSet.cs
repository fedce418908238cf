/*
 * Groups four rig-related change sets: usage, movement distance, category and movement. The class
 * creates none of them, so each stays null until assigned.
 */
using DrillProject.Data.Reference;

namespace DrillProject.Data.ChangeSet
{
    public class RefRigModelDataChangeSet
    {
        /// <summary>
        /// Коэффициент использования оборудования
        /// </summary>
        public ChangeSetSimpleT<RefRigUsage> RigUsage { get; set; }
        public ChangeSetSimpleT<RefMovementDistance> MovementDistance { get; set; }
        public ChangeSetSimpleT<RefRigCategory> RigCategory { get; set; }
        public ChangeSetSimpleT<RefRigMovement> RigMovement { get; set; }
    }
}
