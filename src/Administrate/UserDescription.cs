/*
 * Maps rows of the dbo.Users table to a login and a display name, with JSON property names
 * prefixed by an underscore.
 */
namespace DrillProject.Data.Administrate
{
    using Base;
    using LinqToDB.Mapping;

    [Table("Users", Schema = "dbo")]
    public class UserDescription
    {
        /// <summary>Логин</summary>
        [Newtonsoft.Json.JsonProperty("_name")]
        [Column("name")]
        public string name { get; set; }

        /// <summary>Отображаемое имя</summary>
        [Newtonsoft.Json.JsonProperty("_person")]
        [Column("person")]
        public string person { get; set; }
    }
}
