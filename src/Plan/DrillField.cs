/*
 * Maps a row of crs.v_drill_field that ties a reference field Guid to a plan Guid, for LinqToDB
 * and Newtonsoft.Json. Both setters raise a notification only on an actual change, and the
 * debugger shows Id and RefFieldId.
 */
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using DrillProject.Data.Base;

namespace DrillProject.Data.Plan
{
	/// <summary>
	/// Месторождения
	/// </summary>
	[Table(Name = "v_drill_field", Schema = "crs")]
	[DebuggerDisplay("Id={Id}, RefFieldId={RefFieldId}")]
	public class DrillField
		: BaseObject
	{
		#region fields

		private Guid _planId;
		private Guid _refFieldId;

		#endregion // fields

		#region public properties

		/// <summary>
		/// Уникальный идентификатор плана
		/// </summary>
		[JsonProperty("_planId")]
		[Column(Name = "uidDrillPlan")]
		public Guid PlanId
		{
			get { return _planId; }
			set
			{
				if (_planId != value)
				{
					_planId = value;
					RaisePropertyChanged(() => PlanId);
				}
			}
		}

		/// <summary>
		/// Идентификатор месторождения проекта бурения
		/// </summary>
		[JsonProperty("_refFieldId")]
		[Column(Name = "uidField")]
		public Guid RefFieldId
		{
			get { return _refFieldId; }
			set
			{
				// The reference field id is stored in column uidField under JSON key
				// "_refFieldId".
				if (_refFieldId != value)
				{
					_refFieldId = value;
					RaisePropertyChanged(() => RefFieldId);
				}
			}
		}
		#endregion // public properties
	}
}
