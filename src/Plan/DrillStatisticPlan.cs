/*
 * Plan-side statistics that add one nullable IsCustom flag, mapped to the column isCustom, to the
 * shared base record.
 */
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System.Linq.Expressions;

namespace DrillProject.Data.Plan
{
	/// <summary>
	/// Статистика выполнения плановых работ бурения
	/// </summary>
	public class DrillStatisticPlan
		: DrillStatisticBase
	{
		private bool? _isCustom;
		#region public properties

		[JsonProperty("_isCustom")]
		[Column(Name = "isCustom")]
		public bool? IsCustom
		{
			get { return _isCustom; }
			// Delegates to SetProperty with the field by reference and a literal name, which does
			// not follow a rename of the property.
			set { SetProperty(ref _isCustom, value, "IsCustom"); }
		}
		#endregion // public properties
	}
}
