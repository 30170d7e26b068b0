using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Contains the maximum active session information.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MaximumActiveSessionInfo
    {
        /// <summary>
        /// Whether a user has reached their maximum active sessions
        /// </summary>
        [DataMember]
        public bool AtMaximumActiveSessions { get; set; }

        /// <summary>
        /// A bitbar that denotes what allowed remote actions are available to the user in the UI.
        /// </summary>
        [DataMember]
        public AllowedRemoteActionOptions AllowedRemoteActions { get; set; }
        
        /// <summary>
        /// The remote action that will happen if no interaction ocurrs in the form.
        /// </summary>
        [DataMember]
        public DefaultRemoteActionOptions DefaultRemoteAction { get; set; }

        /// <summary>
        /// Other active user sessions.
        /// </summary>
        [DataMember]
        public List<ActiveSessionDetail> OtherActiveSessions { get; set; }
    }
}
