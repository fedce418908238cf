/*
 * Maps one row of the LinqToDB table crs.v_drill_cluster to an object that Newtonsoft.Json can
 * also serialize. Each stored property carries both a column name and an underscore-prefixed JSON
 * key. Most setters compare the new value with the backing field, and only when they differ do
 * they store it and call RaisePropertyChanged from BaseObject. The three duration properties at
 * the end go through BaseObject's SetProperty instead and have no mapping attributes. A cluster
 * points to its plan, its drill field and a reference cluster by Guid.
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
	/// Кластеры
	/// </summary>
	[Table(Name = "v_drill_cluster", Schema = "crs")]
	[DebuggerDisplay("Id={Id}, DrillFieldId={DrillFieldId}, RefClusterId={RefClusterId}")]
	public class DrillCluster
		: BaseObject
	{
		#region fields

		/// <summary>
		/// Backing fields for the three durations handled through SetProperty. Their properties
		/// have no Column or JsonProperty attribute, so Newtonsoft writes them under the property
		/// names MobDuration, DemobDuration and RoadsDuration rather than underscore keys.
		/// </summary>
		private double? _mobDuration;
		private double? _demobDuration;
		private double? _roadsDuration;

		/// <summary>
		/// The non-nullable Guids hold Guid.Empty until set. The nullable ones below start as null,
		/// so a cluster can exist with no scheme, contractor, brigade, rig model, dates or work
		/// basis assigned.
		/// </summary>
		private Guid _planId;
		private Guid _drillFieldId;
		private Guid _refClusterId;
		private int? _number;
		private Guid? _schemeId;
		private Guid? _completionContractorId;
		private Guid? _completionBrigadeId;
		private Guid? _drillingContractorId;
		/// <summary>
		/// Serialized under the JSON key "_drillingingBrigadeId" and exposed as DrillingBrigadeId.
		/// The key comes from the attribute, so renaming this field does not change it.
		/// </summary>
		private Guid? _drillingingBrigadeId;
		private Guid? _rigModelId;
		private DateTime? _startDate;
		private DateTime? _endDate;
		private Guid? _workBasisId;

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
				// The equality check means assigning the Guid a property already holds neither
				// stores it again nor raises a notification.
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
		[JsonProperty("_drillFieldId")]
		[Column(Name = "uidDrillField")]
		public Guid DrillFieldId
		{
			get { return _drillFieldId; }
			set
			{
				if (_drillFieldId != value)
				{
					_drillFieldId = value;
					RaisePropertyChanged(() => DrillFieldId);
				}
			}
		}

		/// <summary>
		/// Идентификатор кластера в проекте бурения
		/// </summary>
		[JsonProperty("_clusterId")]
		[Column(Name = "uidRefCluster")]
		public Guid RefClusterId
		{
			get { return _refClusterId; }
			set
			{
				// Serialized as "_clusterId" rather than after the field or property name, so JSON
				// produced elsewhere must use that key.
				if (_refClusterId != value)
				{
					_refClusterId = value;
					RaisePropertyChanged(() => RefClusterId);
				}
			}
		}

		/// <summary>
		/// Порядок автоматический
		/// </summary>
		[JsonProperty("_number")]
		[Column(Name = "num")]
		public int? Number
		{
			get { return _number; }
			set
			{
				// Lifted comparison on int?: null to null counts as equal and raises nothing,
				// while null to 3 or 3 to null counts as a change.
				if (_number != value)
				{
					_number = value;
					RaisePropertyChanged(() => Number);
				}
			}
		}

		/// <summary>
		/// Идентификатор схемы
		/// </summary>
		[JsonProperty("_schemeId")]
		[Column(Name = "uidScheme")]
		public Guid? SchemeId
		{
			get { return _schemeId; }
			set
			{
				if (_schemeId != value)
				{
					_schemeId = value;
					RaisePropertyChanged(() => SchemeId);
				}
			}
		}

		/// <summary>
		/// Идентификатор подрядчика ГРП
		/// </summary>
		[JsonProperty("_completionContractorId")]
		[Column(Name = "uidCompletionContractor")]
		public Guid? CompletionContractorId
		{
			get { return _completionContractorId; }
			set
			{
				if (_completionContractorId != value)
				{
					_completionContractorId = value;
					RaisePropertyChanged(() => CompletionContractorId);
				}
			}
		}

		/// <summary>
		/// Идентификатор бригады ГРП
		/// </summary>
		[JsonProperty("_completionBrigadeId")]
		[Column(Name = "uidCompletionBrigade")]
		public Guid? CompletionBrigadeId
		{
			get { return _completionBrigadeId; }
			set
			{
				if (_completionBrigadeId != value)
				{
					_completionBrigadeId = value;
					RaisePropertyChanged(() => CompletionBrigadeId);
				}
			}
		}

		/// <summary>
		/// Идентификатор подрядчика бурения
		/// </summary>
		[JsonProperty("_drillingContractorId")]
		[Column(Name = "uidDrillContractor")]
		public Guid? DrillingContractorId
		{
			get { return _drillingContractorId; }
			set
			{
				if (_drillingContractorId != value)
				{
					_drillingContractorId = value;
					RaisePropertyChanged(() => DrillingContractorId);
				}
			}
		}

		/// <summary>
		/// Идентификатор бригады бурения
		/// </summary>
		[JsonProperty("_drillingingBrigadeId")]
		[Column(Name = "uidDrillBrigade")]
		public Guid? DrillingBrigadeId
		{
			get { return _drillingingBrigadeId; }
			set
			{
				if (_drillingingBrigadeId != value)
				{
					_drillingingBrigadeId = value;
					RaisePropertyChanged(() => DrillingBrigadeId);
				}
			}
		}

		/// <summary>
		/// Идентификатор модели БУ
		/// </summary>
		[JsonProperty("_rigModelId")]
		[Column(Name = "uidRigModel")]
		public Guid? RigModelId
		{
			get { return _rigModelId; }
			set
			{
				if (_rigModelId != value)
				{
					_rigModelId = value;
					RaisePropertyChanged(() => RigModelId);
				}
			}
		}

		/// <summary>
		/// Опорные начальные даты
		/// </summary>
		[JsonProperty("_startDate")]
		[Column(Name = "startDate")]
		public DateTime? StartDate
		{
			get { return _startDate; }
			set
			{
				// DateTime equality compares ticks only and ignores Kind, so assigning the same
				// moment with a different DateTimeKind is treated as unchanged and is not stored.
				if (_startDate != value)
				{
					_startDate = value;
					RaisePropertyChanged(() => StartDate);
				}
			}
		}

		/// <summary>
		/// Опорные конечные даты
		/// </summary>
		[JsonProperty("_endDate")]
		[Column(Name = "endDate")]
		public DateTime? EndDate
		{
			get { return _endDate; }
			set
			{
				// The setter does not compare EndDate with StartDate, so any pair is stored as
				// given.
				if (_endDate != value)
				{
					_endDate = value;
					RaisePropertyChanged(() => EndDate);
				}
			}
		}

		/// <summary>
		/// Id группы при groupExploration
		/// </summary>
		[JsonIgnore]
		[NotColumn]
		public Guid? GroupId { get; set; }

		/// <summary>
		/// Идентификатор основания работ
		/// </summary>
		[JsonProperty("_workBasisId")]
		[Column(Name = "uidWorkBasis")]
		public Guid? WorkBasisId
		{
			get { return _workBasisId; }
			set
			{
				if (_workBasisId != value)
				{
					_workBasisId = value;
					RaisePropertyChanged(() => WorkBasisId);
				}
			}
		}

		/// <summary>
		/// The field is passed by reference together with a literal name string, and that string
		/// does not follow a rename of the property.
		/// </summary>
		public double? MobDuration
		{
			get { return _mobDuration; }
			set { SetProperty(ref _mobDuration, value, "MobDuration"); }
		}

		public double? DemobDuration
		{
			get { return _demobDuration; }
			set { SetProperty(ref _demobDuration, value, "DemobDuration"); }
		}

		public double? RoadsDuration
		{
			get { return _roadsDuration; }
			set { SetProperty(ref _roadsDuration, value, "RoadsDuration"); }
		}
		#endregion // public properties
	}
}
