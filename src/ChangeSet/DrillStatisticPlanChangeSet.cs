/*
 * A change set of DrillStatisticPlan entities tagged with the Guid of their plan.
 */
using System;

namespace DrillProject.Data.ChangeSet
{
    public class DrillStatisticPlanChangeSet : ChangeSetSimpleT<Plan.DrillStatisticPlan>
    {
        public Guid PlanId { get; set; }
    }
}
