/*
 * Plain holder that pairs a well id with begin and end dates, all set by its one constructor, with
 * no table mapping.
 */
using System;
using DrillProject.Data.Base;

namespace DrillProject.Data.Plan
{
	public class GtmWorkData : BaseObject
	{
		public GtmWorkData(Guid well, DateTime beginDate, DateTime endDate)
		{
			UidWell = well;
			BeginDate = beginDate;
			EndDate = endDate;
		}
		public Guid UidWell { get; set; }
		public DateTime BeginDate { get; set; }
		public DateTime EndDate { get; set; }
	}
}
