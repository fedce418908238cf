using System.Linq.Expressions;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;


namespace DrillProject.Data.Plan
{
	/// <summary>
	/// Связи у работ
	/// </summary>
	[Table(Name = "v_drill_link", Schema = "crs")]
	public class DrillLink
		: BaseObject
	{
		#region fields

		private Guid _planId;
		private Guid _parentId;
		private Guid _dependedId;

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
		/// Уникальный идентификатор актуальной работы
		/// </summary>
		[JsonProperty("_parentId")]
		[Column(Name = "uidParent")]
		public Guid ParentId
		{
			get { return _parentId; }
			set
			{
				if (_parentId != value)
				{
					_parentId = value;
					RaisePropertyChanged(() => ParentId);
				}
			}
		}

		/// <summary>
		/// Идентификатор работ, которые указывают на актуальную, 
		/// каскадно удаляется при удалении ParentId
		/// </summary>
		[JsonProperty("_dependedId")]
		[Column(Name = "uidDependent")]
		public Guid DependentId
		{
			// The field is spelt _dependedId and the JSON key "_dependedId", while the property is
			// DependentId and the column uidDependent; the key has to stay as it is for stored
			// JSON.
			get { return _dependedId; }
			set
			{
				if (_dependedId != value)
				{
					_dependedId = value;
					RaisePropertyChanged(() => DependentId);
				}
			}
		}

		#endregion // public properties
	}
}
