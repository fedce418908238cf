/*
 * Groups three change sets for rig usage, rig category and rig movement; all three properties
 * start null.
 */
using DrillProject.Data.Reference;

namespace DrillProject.Data.ChangeSet
{
    public class RefRigModelChangeSet
    {
        public ChangeSetSimpleT<RefRigUsage> Items { get; set; }
        public ChangeSetSimpleT<RefRigCategory> Using { get; set; }
        public ChangeSetSimpleT<RefRigMovement> Movements { get; set; }
    }
}
