using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Sent inside ProcessSetupResponse for later deauthentication and reauthentication prompts.
    /// Every member is an optional string with no default, so any may be null after
    /// deserialization; callers must check each before use.
    /// </summary>
    [DataContract]
    public sealed class UserIdentifiers
    {
        /// <summary>
        /// System Login Id
        /// </summary>
        [DataMember]
        public string SystemLoginId { get; set; }

        /// <summary>
        /// used to decide logged in modality (DB, LDAP, OAUTH etc..)
        /// </summary>
        [DataMember]
        public string LoginModeId { get; set; }

        /// <summary>
        /// Used to interact with LDAP 
        /// </summary>
        [DataMember]
        public string LdapLoginId { get; set; }

        /// <summary>
        ///  Used for CoSign community
        /// </summary>
        [DataMember]
        public string CommunityId { get; set; }

        /// <summary>
        /// Used for CosignRemoteDomain
        /// </summary>
        [DataMember]
        public string UserDomain { get; set; }

        /// <summary>
        /// Indicates the logged in Auth Config for Multi Domain
        /// </summary>
        [DataMember]
        public string AuthConfig { get; set; }

        /// <summary>
        /// For Login Mode ID, EpicWords.  Can be either username or fullname
        /// </summary>
        [DataMember]
        public string ReauthDisplayName { get; set; }

    }
}
