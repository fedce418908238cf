/*
 * Maps a row of crs.ref_well_difficulty, exposing its value column as Name; unlike
 * RefPositionKind, it derives from BaseObject and Name has no Required attribute.
 */
namespace DrillProject.Data.Reference
{
	using LinqToDB;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	using DrillProject.Data.Base;


	[Table(Schema = "crs", Name = "ref_well_difficulty")]
	public class RefWellDifficulty : BaseObject
	{
		#region [ Field Names ]

        private	string	_name;


		#endregion


		#region [ Properties ]

		/// <summary>
		/// категория сложности конструкции скважины (value)  
		/// </summary>
		[JsonProperty("_name")]
		[Column("value")]
		public string Name
		{
			get { return _name; }
			set
			{
				SetProperty(ref _name, value, "Name");
			}
		}

		#endregion

		
	}
}
