using System;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Details of an active session.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ActiveSessionDetail
    {
        /// <summary>
        /// Free-text description of the session, as the server supplied it.
        /// </summary>
        [DataMember]
        public string Detail { get; set; }

        [DataMember]
        public string ProcessID { get; set; }
    }
}
