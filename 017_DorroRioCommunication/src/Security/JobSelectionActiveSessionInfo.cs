namespace DorroRio.Communication.Security
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using DorroRio.Communication.Properties;

    /// <summary>
    /// Data structure to hold information about an individual persistent active session
    /// Currently only used when the calling client app only has one context in the company.
    /// Created to only return data necessary for job selection as to avoid endlessly modifying
    /// ActiveSessionInfo.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PersistentActiveSessionInfo : ActiveSessionInfo
    {
        /// <summary>
        /// Gets or sets the processId.
        /// </summary>
        [DataMember]
        public string ProcessID { get; set; }

        /// <summary>
        /// Gets or sets the loginContext.
        /// </summary>
        [DataMember]
        public int LoginContext { get; set; }

        /// <summary>
        /// Terminates the session.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public override void TerminateSession(Connection connection)
        {
            // The whole object is sent as the request, so all data members, including Detail and
            // the status flags, travel with it.
            Command<PersistentActiveSessionInfo> cmd = new Command<PersistentActiveSessionInfo>("Epic.Security.Authentication.TerminatePersistentSession", connection);
            cmd.Request = this;
            // IsBeingTerminated and FailedTermination are not updated by this method.
            cmd.Execute();
        }

        /// <summary>
        /// Information on session
        /// </summary>
        /// <returns>
        /// The process ID of the session.
        /// </returns>
        public override string GetIdentifier()
        {
            // ProcessID is also the key used for persistent sessions in ToSingleDictionary, so the
            // two must stay in step.
            return ProcessID;
        }
    }

    /// <summary>
    /// Data structure to hold information about an individual pooled active session.
    /// Created to only return data necessary for job selection as to avoid endlessly modifying
    /// ActiveSessionInfo.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PooledActiveSessionInfo : ActiveSessionInfo
    {
        /// <summary>
        /// Gets or sets the Token.
        /// </summary>
        [DataMember]
        public string Token { get; set; }
        /// <summary>
        /// Gets or sets the AppID.
        /// </summary>
        [DataMember]
        public int AppID { get; set; }

        /// <summary>
        /// Terminates the session.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public override void TerminateSession(Connection connection)
        {
            Command<PooledActiveSessionInfo> cmd = new Command<PooledActiveSessionInfo>("Epic.Security.Authentication.TerminatePooledSession", connection);
            cmd.Request = this;
            cmd.Execute();
        }

        /// <summary>
        /// Information on session
        /// </summary>
        /// <returns>
        /// The token of the session.
        /// </returns>
        public override string GetIdentifier()
        {
            // Token is the key for pooled sessions in ToSingleDictionary and
            // CheckForPooledSession.
            return Token;
        }
    }

    /// <summary>
    /// Data structure to hold information about a list of active sessions.
    /// Created to only return data necessary for job selection as to avoid endlessly modifying
    /// ActiveSessionInfo.
    /// </summary>
    [Serializable]
    [DataContract]
    public class JobSelectionActiveSessionInfo
    {
        /// <summary>
        /// Gets or sets the persistent active sessions.
        /// </summary>
        [DataMember]
        public List<PersistentActiveSessionInfo> PersistentActiveSessions { get; set; }
        /// <summary>
        /// Gets or sets the pooled active sessions.
        /// </summary>
        [DataMember]
        public List<PooledActiveSessionInfo> PooledActiveSessions { get; set; }

        /// <summary>
        /// Returns a <see cref="List{T}"/> of the names of blocking sessions
        /// </summary>
        /// <returns>
        /// A <see cref="List{T}"/> of the names of blocking sessions
        /// </returns>
        public List<string> BlockingSessionsToDetailStrings()
        {
            // Either list may be null and is then skipped. Persistent details come before pooled
            // ones, and a null Detail is added as is.
            List<string> retVal = new List<string>();
            if (PersistentActiveSessions != null)
            {
                foreach (PersistentActiveSessionInfo activeSessionInfo in PersistentActiveSessions)
                {
                    if (activeSessionInfo.IsBlocking)
                    {
                        retVal.Add(activeSessionInfo.Detail);
                    }
                }
            }

            if (PooledActiveSessions != null)
            {
                foreach (PooledActiveSessionInfo activeSessionInfo in PooledActiveSessions)
                {
                    if (activeSessionInfo.IsBlocking)
                    {
                        retVal.Add(activeSessionInfo.Detail);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns true if at least one session exists
        /// </summary>
        public bool HasActiveSessions()
        {
            // A list that is present but empty counts as no sessions.
            bool persistentSessionsExist = PersistentActiveSessions != null && PersistentActiveSessions.Count > 0;
            bool pooledSessionsExist = PooledActiveSessions != null && PooledActiveSessions.Count > 0;

            return persistentSessionsExist || pooledSessionsExist;
        }

        /// <summary>
        /// Returns all sessions in a dictionary.
        /// </summary>
        public Dictionary<string, ActiveSessionInfo> ToSingleDictionary()
        {
            // Persistent sessions are keyed by ProcessID and pooled ones by Token in one
            // dictionary. A repeated key keeps the last entry, so a pooled session replaces a
            // persistent one with the same string.
            Dictionary<string, ActiveSessionInfo> activeSessionsInfoDictionary = new Dictionary<string, ActiveSessionInfo>();

            if (PersistentActiveSessions != null)
            {
                foreach (PersistentActiveSessionInfo persistentActiveSession in PersistentActiveSessions)
                {
                    // A null ProcessID or Token makes the dictionary indexer throw
                    // ArgumentNullException.
                    activeSessionsInfoDictionary[persistentActiveSession.ProcessID] = persistentActiveSession;
                }
            }

            if (PooledActiveSessions != null)
            {
                foreach (PooledActiveSessionInfo pooledActiveSession in PooledActiveSessions)
                {
                    activeSessionsInfoDictionary[pooledActiveSession.Token] = pooledActiveSession;
                }
            }

            return activeSessionsInfoDictionary;
        }

        /// <summary>
        /// Returns true if session exists.
        /// </summary>
        /// <param name="sessionID">
        /// The session ID.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool CheckForSession(string sessionID)
        {
            // Pooled sessions are searched first; the result does not say which kind matched.
            return CheckForPooledSession(sessionID) || CheckForPersistentSession(sessionID);
        }

        /// <summary>
        /// Returns true if the token exists.
        /// </summary>
        /// <param name="token">
        /// The token.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool CheckForPooledSession(string token)
        {
            if (PooledActiveSessions != null)
            {
                foreach (PooledActiveSessionInfo pooledSessionInfo in PooledActiveSessions)
                {
                    // String equality here is ordinal and case-sensitive; a null token matches a
                    // session whose Token is null.
                    if (token == pooledSessionInfo.Token)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true if process id exists.
        /// </summary>
        /// <param name="processID">
        /// The process id.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool CheckForPersistentSession(string processID)
        {
            if (PersistentActiveSessions != null)
            {
                foreach (PersistentActiveSessionInfo persistentActiveSessionInfo in PersistentActiveSessions)
                {
                    // Same comparison as for tokens: ordinal, case-sensitive, and null matches
                    // null.
                    if (processID == persistentActiveSessionInfo.ProcessID)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
