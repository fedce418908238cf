/*
 * Shared base for plan and fact drilling statistics, mapped to the LinqToDB table crs.drill_stat
 * and serialized by Newtonsoft.Json under underscore-prefixed keys. A record ties a plan and a
 * well to a year and month and holds penetration plus several duration figures. Every setter
 * compares with its backing field and, only on a difference, stores the value and calls
 * RaisePropertyChanged. Being abstract, it is used through DrillStatisticFact, which adds nothing,
 * and DrillStatisticPlan, which adds IsCustom.
 */
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;
using System.Linq.Expressions;

namespace DrillProject.Data.Plan
{
	/// <summary>
	/// Статистика выполнения работ бурения
	/// </summary>
	[Table(Name = "drill_stat", Schema = "crs")]
	public abstract class DrillStatisticBase
		: BaseObject
	{
		#region fields

		private Guid _planId;
		private Guid _refWellId;
		/// <summary>
		/// Year and Month are plain ints with no range check. They hold 0 until set, and a value
		/// such as Month 13 is stored as given.
		/// </summary>
		private int _year;
		private int _month;
		/// <summary>
		/// Penetration and the durations are nullable, so a missing figure stays null instead of
		/// becoming 0.
		/// </summary>
		private double? _penetration;
		/// <summary>
		/// The property CompletionDuration maps to the column explorationDuration, so this column
		/// name does not follow the property name.
		/// </summary>
		private double? _completionDuration;
		private double? _drillingDuration;
		private double? _vmrDuration;
		private double? _vnrDuration;
		private double? _facilitiesDuration;
		#endregion // fields

		#region public properties

		#region [ DB / JSON ]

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
		/// Уникальный идентификатор БС скважины
		/// </summary>
		[JsonProperty("_refWellId")]
		[Column(Name = "uidWell")]
		public Guid RefWellId
		{
			get { return _refWellId; }
			set
			{
				if (_refWellId != value)
				{
					_refWellId = value;
					RaisePropertyChanged(() => RefWellId);
				}
			}
		}

		/// <summary>
		/// Год
		/// </summary>
		[JsonProperty("_year")]
		[Column(Name = "year")]
		public int Year
		{
			get { return _year; }
			set
			{
				// Value-type comparison: setting Year again to its current value stores nothing
				// and raises no notification.
				if (_year != value)
				{
					_year = value;
					RaisePropertyChanged(() => Year);
				}
			}
		}

		/// <summary>
		/// Месяц
		/// </summary>
		[JsonProperty("_month")]
		[Column(Name = "month")]
		public int Month
		{
			get { return _month; }
			set
			{
				if (_month != value)
				{
					_month = value;
					RaisePropertyChanged(() => Month);
				}
			}
		}

		/// <summary>
		/// Проходка
		/// </summary>
		[JsonProperty("_penetration")]
		[Column(Name = "penetration")]
		public double? Penetration
		{
			get { return _penetration; }
			set
			{
				if (_penetration != value)
				{
					_penetration = value;
					RaisePropertyChanged(() => Penetration);
				}
			}
		}

		/// <summary>
		/// Длительность конструкции скважины
		/// </summary>
		[JsonProperty("_completionDuration")]
		[Column(Name = "explorationDuration")]
		public double? CompletionDuration
		{
			get { return _completionDuration; }
			set
			{
				if (_completionDuration != value)
				{
					_completionDuration = value;
					RaisePropertyChanged(() => CompletionDuration);
				}
			}
		}

		/// <summary>
		/// Длительность бурения и обслуживания скважины
		/// </summary>
		[JsonProperty("_drillingDuration")]
		[Column(Name = "drillingDuration")]
		public double? DrillingDuration
		{
			get { return _drillingDuration; }
			set
			{
				if (_drillingDuration != value)
				{
					_drillingDuration = value;
					RaisePropertyChanged(() => DrillingDuration);
				}
			}
		}

		/// <summary>
		/// Длительность НПВ
		/// </summary>
		[JsonProperty("_vmrDuration")]
		[Column(Name = "vmrDuration")]
		public double? VmrDuration
		{
			get { return _vmrDuration; }
			set
			{
				// VmrDuration and VnrDuration keep the same name across property, JSON key and
				// column, unlike CompletionDuration.
				if (_vmrDuration != value)
				{
					_vmrDuration = value;
					RaisePropertyChanged(() => VmrDuration);
				}
			}
		}

		/// <summary>
		/// Длительность ВПВ
		/// </summary>
		[JsonProperty("_vnrDuration")]
		[Column(Name = "vnrDuration")]
		public double? VnrDuration
		{
			get { return _vnrDuration; }
			set
			{
				if (_vnrDuration != value)
				{
					_vnrDuration = value;
					RaisePropertyChanged(() => VnrDuration);
				}
			}
		}

		/// <summary>
		/// Длительность обустройства и мобилизации-демобилизации БУ
		/// </summary>
		[JsonProperty("_facilitiesDuration")]
		[Column(Name = "facilitiesDuration")]
		public double? FacilitiesDuration
		{
			get { return _facilitiesDuration; }
			set
			{
				if (_facilitiesDuration != value)
				{
					_facilitiesDuration = value;
					RaisePropertyChanged(() => FacilitiesDuration);
				}
			}
		}
				
		#endregion [ DB / JSON ]

		#endregion // public properties
	}
}
