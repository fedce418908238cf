/*
 * Maps a row of crs.ref_fluid_type, whose display text sits in column value, and exposes two fixed
 * ids by name.
 */
namespace DrillProject.Data.Reference
{
    using System;
    using LinqToDB.Mapping;
    using Newtonsoft.Json;

    [Table(Schema = "crs", Name = "ref_fluid_type")]
	public class RefFluidType : Base.BaseReferenceObject
	{

		/// <summary>
		/// A fixed Guid value available by the name Газ; Нефть below is the same kind of value.
		/// </summary>
		public static Guid Газ = new Guid("7A94B787-AA82-4775-9B56-F17F9522BB6B");

        public static Guid Нефть = new Guid("9f7cf214-880a-4822-8e17-6775f268c622");

        /// <summary>
        /// Название
        /// </summary>
        [JsonProperty(
            nameof(_name))]
        [Column(
            "value")]
        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                // A change is raised only when the value differs, and string != compares by
                // content.
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(() => Name);
                }
            }
        }

        #region Данные

	    private string _name;

		#endregion
	}
}
