using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using DorroRio.Data;

namespace DorroRio.Communication.Internal
{
    /// <summary>
    /// A very simple cache class for allowing us to store
    /// <see cref="ServerInfo"/> objects as we discover them
    /// through the SCP.
    /// </summary>
    internal class ServerInfoCache : TimedCache<string,ServerInfo>
    {
        /// <summary>
        /// Entries are keyed "host:port:session", e.g. host "scp1", port 9000 and session "abc"
        /// give "scp1:9000:abc". Remove builds the same key, so the two must change together.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfo this[string scpHostName, int scpPort, string scpSessionId]
        {
            get
            {
                string key = scpHostName + ":" + scpPort.ToString() + ":" + scpSessionId;
                return base[key];
            }
            set // Not Thread Safe
            {
                string key = scpHostName + ":" + scpPort.ToString() + ":" + scpSessionId;
                base[key] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void Remove(string scpHostName, int scpPort, string scpSessionId)
        {
            string key = scpHostName + ":" + scpPort.ToString() + ":" + scpSessionId;
            base.Remove(key);
        }
    }
}
