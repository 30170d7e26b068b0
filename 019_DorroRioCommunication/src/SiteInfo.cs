using System.Runtime.Serialization;

namespace DorroRio.Communication
{
	/// <summary>
	/// Includes the metadata associated with a primary site that the user is assigned to
	/// and a list of administration groups/names that the associated with the primary site
	/// that the user can contact if they are having issues with the site.
	/// </summary>
	[DataContract]
	public class SiteInfo
	{
		/// <summary>
		/// The name of the site that the user has access to.
		/// </summary>
		[DataMember]
		[DorroRio.Attributes.TypingsGeneration.NonNullable]
		public string SiteName { get; set; }
		
		/// <summary>
		/// The list of the administration names that the user can contact
		/// about issues they are seeing.
		/// </summary>
		[DataMember]
		[DorroRio.Attributes.TypingsGeneration.NonNullable(DorroRio.Attributes.NonNullableMode.Items)]
		public System.Collections.ObjectModel.ObservableCollection<SiteAdminInfo> SiteAdminList { get; set; }
	}
}
