using System.Collections.Generic;
using DorroRio.Communication;
using Epic.Clinical.ICU;

namespace Epic.Release.Version
{
    /// <summary>
    /// The kinds of client install whose updates the server tracks.
    /// </summary>
    public enum ClientInstallType
    {
        ICUMonitor
    }

    /// <summary>
    /// The client updates (SUs) the server knows are installed for a kind of client install.
    /// </summary>
    public class ClientUpdateInfo
    {
        private readonly ClientInstallType _installType;

        public ClientUpdateInfo(ClientInstallType installType)
        {
            _installType = installType;
            ClientUpdates = new List<string>();
        }

        public List<string> ClientUpdates { get; private set; }

        /// <summary>
        /// Asks the server, over the given connection, for the updates of this install type.
        /// </summary>
        public void SyncToServer(Connection connection)
        {
            Command command = connection.CreateCommand("GetClientUpdates", typeof(GetClientUpdatesResponse));
            command.Request = new GetClientUpdatesRequest { InstallType = _installType.ToString() };
            command.Execute();
            GetClientUpdatesResponse response = command.Response as GetClientUpdatesResponse;
            ClientUpdates = response?.Updates ?? new List<string>();
        }

        [System.Runtime.Serialization.DataContract]
        public class GetClientUpdatesRequest : ECFRequest
        {
            [System.Runtime.Serialization.DataMember] public string InstallType { get; set; }
        }

        [System.Runtime.Serialization.DataContract]
        public class GetClientUpdatesResponse : ECFResponse
        {
            [System.Runtime.Serialization.DataMember] public List<string> Updates { get; set; }
        }
    }
}
