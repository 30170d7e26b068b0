/*
 * Carries a session-limit state: a flag, two option values and a list of other sessions, marked
 * both Serializable and DataContract so either serializer can carry it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using DorroRio.Communication.Security;

namespace DorroRio.Communication
{
    [Serializable]
    [DataContract]
    public class MaximumActiveSessionInfo
    {
        [DataMember]
        public bool AtMaximumActiveSessions { get; set; }

        [DataMember]
        public AllowedRemoteActionOptions AllowedRemoteActions { get; set; }

        [DataMember]
        public DefaultRemoteActionOptions DefaultRemoteAction { get; set; }

        /// <summary>
        /// Not initialized here, so it stays null unless the sender assigns it.
        /// </summary>
        [DataMember]
        public List<ActiveSessionDetail> OtherActiveSessions { get; set; }
    }
}
