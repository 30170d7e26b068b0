// The context of one call that
// came in through Interconnect, with the server connection it runs on and the session of the web client behind it.
using System;
using System.Collections.Generic;
using DorroRio.Communication;

namespace Epic.ServiceModel
{
    /// <summary>
    /// The Interconnect context of the running call. Current is per thread, set by the host of the call.
    /// </summary>
    public class InterconnectContext
    {
        [ThreadStatic]
        private static InterconnectContext s_current;

        private readonly Dictionary<string, object> _contextValues = new Dictionary<string, object>();

        public static InterconnectContext Current
        {
            get { return s_current; }
            set { s_current = value; }
        }

        /// <summary>The connections of the call's environment.</summary>
        public ConnectionManager Connections { get; set; }

        /// <summary>A connection of its own for each request, which the request releases (back to the pool) when done.</summary>
        public Connection Connection
        {
            get { return Connections?[ConnectionTypes.Primary]; }
        }

        /// <summary>The session token the web client (Haiku, Canto) sent with the call.</summary>
        public string SessionToken { get; set; }

        /// <summary>Values the call carries to the server with each command it runs.</summary>
        public Dictionary<string, object> ContextValues
        {
            get { return _contextValues; }
        }

        /// <summary>
        /// A call from a web client must carry its session token.
        /// </summary>
        public void CheckSessionTokenPresence()
        {
            if (string.IsNullOrEmpty(SessionToken))
            {
                throw new UnauthorizedAccessException("The call carries no session token.");
            }
        }

        /// <summary>
        /// Hands this call's context values and session token on to a command.
        /// </summary>
        public void AddContextValues(Command command)
        {
            foreach (KeyValuePair<string, object> value in _contextValues)
            {
                command.ContextValues[value.Key] = value.Value;
            }
            command.ContextValues["SessionToken"] = SessionToken;
        }
    }
}
