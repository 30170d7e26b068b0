using DorroRio.Attributes;
using DorroRio.Attributes.TypingsGeneration;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// This is the container in which to store objects which store name and email address info about all site admins for all libraries in order to have this info available in the client
    /// The Site and Site admin infos should be stored in a dynamic array as name/value pairs 
    /// </summary>
    [DataContract]
    public class SiteVerifBlockInfo
    {
        /// <summary>
        /// The name/value pairs of sites(pairs of library name and collection of site admins) basically the heirarchy which the Site Information block is representing
        /// </summary>
        [DataMember, NonNullable(NonNullableMode.PropertyAndElements)]
        public ObservableCollection<SiteInfo> SiteList { get; set; }
    }

    /// <summary>
    /// This is the container in which to store objects which store name(key) and site admins(value) for a particular site
    /// </summary>
    [DataContract]
    public class SiteInfo
    {
        /// <summary>
        /// The name(key) of the site in which to store
        /// </summary>
        [DataMember, NonNullable]
        public string SiteName { get; set; }

        /// <summary>
        /// The value of the library Name - Site Admins name/value pair
        /// </summary>
        [DataMember, NonNullable(NonNullableMode.PropertyAndElements)]
        public ObservableCollection<SiteAdminInfo> SiteAdminList { get; set; }
    }

    /// <summary>
    /// This is the container in which to store all attributes of a site admin for a particular site.
    /// </summary>
    [DataContract]
    public class SiteAdminInfo
    {
        /// <summary>
        /// The name of the site admin
        /// </summary>
        [DataMember, NonNullable]
        public string Name { get; set; }

        /// <summary>
        /// The email of the site admin
        /// </summary>
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// The phone # of the site admin
        /// </summary>
        [DataMember]
        public string Phone { get; set; }
    }
}
