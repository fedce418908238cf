/*
 * Maps a row of crs.ref_geo_problem, exposing its value column as Name and serializing it under
 * the key "_name".
 */
namespace DrillProject.Data.Reference
{
	using LinqToDB;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	using DrillProject.Data.Base;


	[Table(Schema = "crs", Name = "ref_geo_problem")]
	public class RefGeoProblem : BaseObject
	{
		#region [ Field Names ]

        private	string	_name;


		#endregion


		#region [ Properties ]

		/// <summary>
		/// Название параметра (value)  
		/// </summary>
		[JsonProperty("_name")]
		[Column("value")]
		public string Name
		{
			get { return _name; }
			set
			{
				// The "Name" string passed to the base class's SetProperty must be kept equal to
				// the property name when the property is renamed.
				SetProperty(ref _name, value, "Name");
			}
		}

		#endregion

		
	}
}
