using System;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Describes the security template login history for the user
    /// </summary>
    [DataContract]
    [Serializable]
    public sealed class LoginHistory
    {
        /// <summary>
        /// The datetime the user last used their security template.
        /// </summary>
        [DataMember]
        public string LoginDate { get; internal set; }

        /// <summary>
        /// Number of failed login attempts since last most recent login
        /// </summary>
        [DataMember]
        public int FailedLoginAttempts { get; internal set; }
    }
}
