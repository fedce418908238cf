using System;

namespace DrillProject.Data.Plan
{
	/// <summary>
	/// План/факт
	/// </summary>
	public class DrillPlanFact_smb : DrillPlanFact
	{
		#region Public properties

		/// <summary>Guid буровой компании</summary>
		public Guid? uidDrillCompany { get; set; }
		/// <summary>Короткое название буровой компании</summary>
		public string DrillCompany { get; set; }
		/// <summary>Guid буровой бригады</summary>
		public Guid? uidDrillBrigade { get; set; }
		/// <summary>Guid буровой установки</summary>
		public Guid? uidDrillRig { get; set; }
		#endregion // Public properties
	}
}
