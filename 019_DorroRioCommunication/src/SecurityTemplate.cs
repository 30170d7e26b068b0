using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Represents a security template.
    /// </summary>
    [DataContract]
    public class SecurityTemplate
    {
        /// <summary>
        /// This is an arbitrary search key for the user (e.g. $system_login for LDAP users). Null means it expired
        /// </summary>
        [DataMember]
        public string RecordId { get; set; }
        /// <summary>
        /// The template display name
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }
    }
}
