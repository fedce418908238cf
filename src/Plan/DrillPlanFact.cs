/*
 * A plain container, without mapping attributes, that groups plan/fact data for one plan and well:
 * penetration statistics, offset, main and pilot penetration, and the list of work changes.
 */
using System;
using System.Collections.Generic;

namespace DrillProject.Data.Plan
{
	/// <summary>
	/// Работа план/факт
	/// </summary>
	public class DrillPlanFact
	{
		#region Public properties
		/// <summary>Время проходки</summary>
		public List<DrillStatisticFact> Penetrations { set; get; }
		/// <summary>Смещение</summary>
		public double? Offset { set; get; }
		/// <summary>ГС</summary>
		public double? PenetrationMain { set; get; }
		/// <summary>ПС</summary>
		public double? PenetrationPilot { set; get; }
		/// <summary>Id плана</summary>
		public Guid PlanId { set; get; }
		/// <summary>Id скважины бурения</summary>
		public Guid RefWellId { set; get; }
		/// <summary>Id скважины СМБ</summary>
		public Guid SmbWellId { set; get; }
		/// <summary>Изменения</summary>
		public List<DrillWorkFact> Works { set; get; }
		#endregion // Public properties

		#region Constructors
		/// <summary>Конструктор</summary>
		public DrillPlanFact()
		{
			// Both lists start empty rather than null, and DrillPlanFact_smb gets them through
			// this constructor. The public setters can still replace them, including with null.
			Penetrations = new List<DrillStatisticFact>();
			Works = new List<DrillWorkFact>();
		}
		#endregion // Constructors
	}
}
