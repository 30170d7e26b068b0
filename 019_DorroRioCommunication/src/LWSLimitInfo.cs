using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Contains the limited workstation restriction information
    /// </summary>
    [DataContract]
    public sealed class LWSLimitInfo
    {
        /// <summary>
        /// Returns whether an LWS user could not be successfully locked by their PID and the hostname.
        /// </summary>
        [DataMember]
        public bool CouldNotLock { get; set; }
        /// <summary>
        /// Returns the display name of the user who locked the LWS account
        /// </summary>
        [DataMember]
        public string LockedByUserName { get; set; }
        /// <summary>
        /// Returns the princial designation identifier of the user who locked this account.
        /// </summary>
        [DataMember]
        public string LockedByPID { get; set; }
        /// <summary>
        /// Returns the hostname of the machine that locked this account.
        /// </summary>
        [DataMember]
        public string LockedByHostName { get; set; }
        /// <summary>
        /// Returns an identifier that can be passed into Logon.UnlockLWS to unlock this LWS account.
        /// Will be blank (not null) if LWS could not be locked or if we can't get the identifier.
        /// </summary>
        [DataMember]
        public string LWSIdentifier { get; set; }
    }
}
