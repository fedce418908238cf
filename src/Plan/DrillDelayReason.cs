/*
 * Maps a row of crs.v_drill_delay_reason into a LinqToDB entity that also round-trips through
 * Newtonsoft.Json under underscore-prefixed keys. Each row is a deviation from the plan, recorded
 * against one well of one plan with a reason Guid. Every setter stores the value and calls
 * RaisePropertyChanged only when it differs from the backing field.
 */
using System.Linq.Expressions;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;

namespace DrillProject.Data.Plan
{
	/// <summary>
	/// Причины отклонений от плана
	/// </summary>
	[Table(Name = "v_drill_delay_reason", Schema = "crs")]
	public class DrillDelayReason
		: BaseObject
	{
		#region fields

		private Guid _planId;
		private Guid _drillWellId;
		private Guid _reasonId;
		/// <summary>
		/// Held in the property Used but mapped to the column isImportant, so LinqToDB queries that
		/// filter on Used are translated to that column name.
		/// </summary>
		private bool _used;
		/// <summary>
		/// Duration and CoreLength are nullable, so null keeps an unset figure apart from 0.
		/// </summary>
		private double? _duration;
		private double? _coreLength;
		private Guid? _wellSurveyMethodId;
		/// <summary>
		/// Exposed as InceptionDelayId, with JSON key "_inceptionId" and column uidInceptionDelay.
		/// The three names differ, so search for each one when tracing use.
		/// </summary>
		private Guid? _inceptionId;
		private string _description;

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
		/// Уникальный идентификатор БС скважины
		/// </summary>
		[JsonProperty("_drillWellId")]
		[Column(Name = "uidWell")]
		public Guid DrillWellId
		{
			get { return _drillWellId; }
			set
			{
				if (_drillWellId != value)
				{
					_drillWellId = value;
					RaisePropertyChanged(() => DrillWellId);
				}
			}
		}

		/// <summary>
		/// Идентификатор причины появления отклонения от плана
		/// </summary>
		[JsonProperty("_reasonId")]
		[Column(Name = "uidReason")]
		public Guid ReasonId
		{
			get { return _reasonId; }
			set
			{
				if (_reasonId != value)
				{
					_reasonId = value;
					RaisePropertyChanged(() => ReasonId);
				}
			}
		}

		/// <summary>
		/// Учитывать
		/// </summary>
		[JsonProperty("_used")]
		[Column(Name = "isImportant")]
		public bool Used
		{
			get { return _used; }
			set
			{
				if (_used != value)
				{
					_used = value;
					RaisePropertyChanged(() => Used);
				}
			}
		}

		/// <summary>
		/// Продолжительность, сут.
		/// </summary>
		[JsonProperty("_duration")]
		[Column(Name = "duration")]
		public double? Duration
		{
			get { return _duration; }
			set
			{
				// Under the lifted != operator, NaN never equals itself, so assigning NaN over NaN
				// still stores it and raises a notification.
				if (_duration != value)
				{
					_duration = value;
					RaisePropertyChanged(() => Duration);
				}
			}
		}

		/// <summary>
		/// Проходка, м
		/// </summary>
		[JsonProperty("_coreLength")]
		[Column(Name = "length")]
		public double? CoreLength
		{
			get { return _coreLength; }
			set
			{
				if (_coreLength != value)
				{
					_coreLength = value;
					RaisePropertyChanged(() => CoreLength);
				}
			}
		}

		/// <summary>
		/// Идентификатор метода исследования скважины
		/// </summary>
		[JsonProperty("_wellSurveyMethodId")]
		[Column(Name = "uidSurveyMethod")]
		public Guid? WellSurveyMethodId
		{
			get { return _wellSurveyMethodId; }
			set
			{
				if (_wellSurveyMethodId != value)
				{
					_wellSurveyMethodId = value;
					RaisePropertyChanged(() => WellSurveyMethodId);
				}
			}
		}

		/// <summary>
		/// Идентификатор при завершении
		/// </summary>
		[JsonProperty("_inceptionId")]
		[Column(Name = "uidInceptionDelay")]
		public Guid? InceptionDelayId
		{
			get { return _inceptionId; }
			set
			{
				if (_inceptionId != value)
				{
					_inceptionId = value;
					RaisePropertyChanged(() => InceptionDelayId);
				}
			}
		}

		/// <summary>
		/// Пояснения
		/// </summary>
		[JsonProperty("_description")]
		[Column(Name = "description")]
		public string Description
		{
			get { return _description; }
			set
			{
				// String != compares content ordinally, so an equal string raises nothing, while
				// null and an empty string count as different.
				if (_description != value)
				{
					_description = value;
					RaisePropertyChanged(() => Description);
				}
			}
		}

		#endregion // public properties
	}
}
