/*
 * Request sent by the password-expiration log command.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.LogPasswordExpirationError
{
    [DataContract]
    class LogPasswordExpirationErrorRequest
    {
        [DataMember]
        public string Hostname { get; set; }
        [DataMember]
        public int ExpirationDays { get; set; }
        /// <summary>
        /// Marked obsolete but still a data member, so it is still sent; the caller fills it with
        /// "for " plus the user type.
        /// </summary>
        [DataMember]
        [System.Obsolete("Not used in August 2025 environments and later. Can be removed once all relevant environments are on such a version.")]
        public string EmpUsername { get; set; }
        [DataMember]
        public string EmpType { get; set; }
    }
}
