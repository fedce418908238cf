/*
 * Maps a risk category row from crs.ref_task_risk_category, whose single text column, value, is
 * exposed as Value under the JSON key "_value".
 */
namespace DrillProject.Data.Task
{
	using LinqToDB;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	using DrillProject.Data.Base;


	/// <summary>
	/// Категории рисков
	/// </summary>
	[Table(Schema = "crs", Name = "ref_task_risk_category")]
	public class RefTaskRiskCategory : BaseObject
	{
		#region [ Field Names ]

        private	string	_value;


		#endregion


		#region [ Properties ]

		/// <summary>
		/// Категория риска (value)  
		/// </summary>
		[JsonProperty("_value")]
		[Column("value")]
		public string Value
		{
			get { return _value; }
			set
			{
				// The "Value" string passed to SetProperty must follow any rename of the property.
				SetProperty(ref _value, value, "Value");
			}
		}

		#endregion

			
	}
}
