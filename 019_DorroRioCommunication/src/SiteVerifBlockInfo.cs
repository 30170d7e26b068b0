using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Includes the list of sites from the site mapping file that the user has
    /// access to, and unions this with a list of administration groups/names that
    /// the user can contact if they are having issues with the sites.
    /// </summary>
    [DataContract]
    public class SiteVerifBlockInfo
    {
        /// <summary>
        /// The list of sites that the user has access to.
        /// </summary>
        [DataMember]
        [DorroRio.Attributes.TypingsGeneration.NonNullable(DorroRio.Attributes.NonNullableMode.Items)]
        public System.Collections.ObjectModel.ObservableCollection<SiteInfo> SiteList { get; set; }
    }
}
