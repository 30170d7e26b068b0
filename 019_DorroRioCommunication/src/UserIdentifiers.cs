using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// User data identifiers for the user
    /// </summary>
    [DataContract]
    public sealed class UserIdentifiers
    {
        /// <summary>
        /// A global identifier for a user
        /// </summary>
        [DataMember]
        public string SystemLoginId { get; set; }
        /// <summary>
        /// Can be LDAP or SYSLOGIN
        /// </summary>
        [DataMember]
        public string LoginModeId { get; set; }
        /// <summary>
        /// A global identifier for an LDAP user
        /// </summary>
        [DataMember]
        public string LdapLoginId { get; set; }
        /// <summary>
        /// OPTIONAL - An hyperspace identifier for a user. Corresponds to the community domain
        /// </summary>
        [DataMember]
        public string CommunityId { get; set; }        
    }
}
