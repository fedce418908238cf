/*
 * Fact work record. The constructor sets IsPlan to false, and the class adds drilling company,
 * brigade and rig details as plain auto-properties.
 */
using LinqToDB.Mapping;
using System;

namespace DrillProject.Data.Plan
{
    public class DrillWorkFact : DrillWorkBase
    {
        public DrillWorkFact()
        {
            IsPlan = false;
        }

        public Guid? uidDrillCompany { get; set; }
        public string DrillCompanyName { get; set; }
        public Guid? uidDrillBrigade { get; set; }
        public Guid? uidDrillRig { get; set; }
        public string DrillRigName { get; set; }
        [NotColumn]
        public bool IsContinues { get; set; }
    }
}
