/*
 * Maps rows of STAT.well_drill_delay: one delay value per well and date, with its planned end.
 * DelayWorkStatistic has no table mapping and holds a single float per well.
 */
using System;
using DrillProject.Data.Base;
using LinqToDB.Mapping;

namespace DrillProject.Data.Plan
{
	[Table(Schema = "STAT", Name = "well_drill_delay")]
	public class DelayWorkData : BaseObject
	{
		[Column("uidWell")]
		public Guid UidWell { get; set; }

		[Column("date")]
		public DateTime Date { get; set; }

		[Column("value")]
		public float Value { get; set; }

		[Column("planEnd")]
		public DateTime PlanEnd { get; set; }

		/// <summary>
		/// NotColumn keeps this and the next two values out of LinqToDB reads and writes, so code
		/// must fill them.
		/// </summary>
		[NotColumn]
		public double DeltaDuration { get; set; }

		[NotColumn]
		public DateTime? DrillBeginActual { get; set; }

		[NotColumn]
		public DateTime? DrillEndActual { get; set; }
	}

	public class DelayWorkStatistic : BaseObject
	{
		public Guid UidWell { get; set; }

		public float DeltaComplexAndLed { get; set; }
	}
}
