namespace DorroRio.Communication.Security
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Base data structure to hold information about an individual active session.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class ActiveSessionInfo
    {
        /// <summary>
        /// Terminates the session.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public abstract void TerminateSession(Connection connection);

        /// <summary>
        /// Gets the identifier of the session.
        /// </summary>
        /// <returns>
        /// The session identifier.
        /// </returns>
        public abstract string GetIdentifier();

        /// <summary>
        /// Gets or sets the detail text.
        /// </summary>
        [DataMember]
        public string Detail { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the session is blocking.
        /// </summary>
        [DataMember]
        public bool IsBlocking { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the session is being terminated.
        /// </summary>
        [DataMember]
        public bool IsBeingTerminated { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether termination failed.
        /// </summary>
        [DataMember]
        public bool FailedTermination { get; set; }

        /// <summary>
        /// Gets or sets the session icon.
        /// </summary>
        [DataMember]
        public string SessionIcon { get; set; }
    }
}
