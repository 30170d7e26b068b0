using System.Diagnostics;
using DorroRio.Communication;

namespace DorroRio.EnvironmentVersionLookup
{
    /// <summary>
    /// The database version of an environment: an ECF connection to the environment (by its logical environment
    /// ID) and the version its server reports, and where that version is installed on this machine.
    /// </summary>
    public class VersionLookup
    {
        private Connection _connection;

        /// <summary>Connects to the environment; throws when it can't.</summary>
        public void CreateConnection(string environmentID)
        {
            RemoveConnection();
            _connection = Connection.Create(environmentID, CacheLicensingModel.Background);
        }

        /// <summary>The version the environment's server reports ("10.3").</summary>
        public string Version()
        {
            return _connection?.ServerInfo?.Version ?? "";
        }

        /// <summary>The install folder of the environment's version on this machine; "" when it isn't installed.</summary>
        public string EpicRegistryInstallLocationForDatabaseVersion()
        {
            return new InstallLocationLookup().GetInstallLocationForVersionFromRegistry(Version().Replace(".", ""));
        }

        /// <summary>Records that the application could not be started for the environment's version.</summary>
        public void LogConnectionFailure(string applicationName)
        {
            Trace.TraceError("{0} could not be launched for version {1} of the environment.", applicationName, Version());
        }

        /// <summary>Releases the connection.</summary>
        public void RemoveConnection()
        {
            if (_connection != null)
            {
                _connection.Release();
                _connection = null;
            }
        }
    }
}
