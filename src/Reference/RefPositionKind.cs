/*
 * Maps position kind reference rows from crs.ref_position_kind, with a required Name read from the
 * value column, and exposes four fixed Guid identifiers for particular position kinds.
 */
namespace DrillProject.Data.Reference
{
	using System;
	using System.ComponentModel.DataAnnotations;
	
	using LinqToDB;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	using DrillProject.Data.Base;


	[Table(Schema = "crs", Name = "ref_position_kind")]
	public class RefPositionKind : BaseReferenceObject
	{
		#region [ Field Names ]

        private	string	_name;


		#endregion


		#region [ Properties ]

		/// <summary>
		/// Вид должности (value)  
		/// </summary>
		[JsonProperty("_name")]
		[Column("value")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Не указано название")]
        public string Name
		{
			get { return _name; }
			set
			{
				SetProperty(ref _name, value, "Name");
			}
		}

		#endregion


		/// <summary>
		/// These are fixed literals that code can compare against a record's key to recognise
		/// specific kinds; they point to the intended records only while the stored rows keep these
		/// keys.
		/// </summary>
		public static readonly Guid АппаратУправления = new Guid("5B8BF338-E6A4-49C3-BE99-8F1E04EED643");
		public static readonly Guid БурениеСкважин = new Guid("A3525D7A-DD17-4CA9-9968-BA6CB76186FD");
		public static readonly Guid МонтажДемонтажБуровой = new Guid("5ED60C39-B9A2-4E1D-A2C9-1000AED3D75A");
		public static readonly Guid ДополнительныйПерсонал = new Guid("9554E448-6895-4E61-A67A-00F99AA3932B");
	}
}
