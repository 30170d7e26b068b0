namespace DorroRio.Communication
{
    /// <summary>
    /// Detail about a user's active session.
    /// </summary>
    [System.Serializable()]
    [System.Runtime.Serialization.DataContract]
    public class ActiveSessionDetail
    {
        /// <summary>
        /// Description of the active session.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Detail { get; set; }

        /// <summary>
        /// The ID of the process.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ProcessID { get; set; }
    }
}
