using System.Runtime.Serialization;

namespace DorroRio.Communication
{
	/// <summary>
	/// Includes the metadata associated with the administrator that the user can contact
	/// about issues they are having.
	/// </summary>
	[DataContract]
	public class SiteAdminInfo
	{
		/// <summary>
		/// The name of the site administrator the user can contact about issues
		/// they are seeing.
		/// </summary>
		[DataMember]
		[DorroRio.Attributes.TypingsGeneration.NonNullable]
		public string Name { get; set; }
		
		/// <summary>
		/// The email of the site administrator the user can contact about issues
		/// they are seeing.
		/// </summary>
		[DataMember]
		public string Email { get; set; }
		
		/// <summary>
		/// The phone number of the site administrator the user can contact about issues
		/// they are seeing.
		/// </summary>
		[DataMember]
		public string Phone { get; set; }
	}
}
