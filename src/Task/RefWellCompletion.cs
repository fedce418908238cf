/*
 * Maps a row of crs.ref_well_completion, exposing its value column as Name under the JSON key
 * "_name".
 */
namespace DrillProject.Data.Task
{
	using LinqToDB;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	using DrillProject.Data.Base;


	[Table(Schema = "crs", Name = "ref_well_completion")]
	public class RefWellCompletion : BaseObject
	{
		#region [ Field Names ]

        private	string	_name;


		#endregion


		#region [ Properties ]

		/// <summary>
		/// Название (value)  
		/// </summary>
		[JsonProperty("_name")]
		[Column("value")]
		public string Name
		{
			get { return _name; }
			set
			{
				// The "Name" string passed to SetProperty must follow any rename of the property.
				SetProperty(ref _name, value, "Name");
			}
		}

		#endregion

		
	}
}
