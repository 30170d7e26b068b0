using System;
using Epic.Release.Communication.OperationalDatabase;

namespace Epic.EnterpriseServices.ManagedDeployment
{
    /// <summary>
    /// Represents a complete ODBC environment, including its general settings and all its users.
    /// </summary>
    [Serializable]
    public class OdbcEnvironmentUserCoupler
    {
        #region Member variables, properties, constructors
        
        public OdbcEnvironmentUserCoupler()
        {
        }

        /// <summary>
        /// The parameter order is environmentName before hostname. User is not set here and stays
        /// null until assigned.
        /// </summary>
        public OdbcEnvironmentUserCoupler(int id, string environmentName, string hostname, int port, string fixedKey,
            string functionalType, TlsPreferenceOptions tlsPreference, bool tlsRequireCrl)
        {
            Id = id;
            HostName = hostname;
            EnvironmentName = environmentName;
            Port = port;
            FixedKey = fixedKey;
            FunctionalType = functionalType;
            TlsPreference = tlsPreference;
            TlsRequireCrl = tlsRequireCrl;
        }

        /// <summary>
        /// ID of the environment as defined in [in1CacheConfig]DEFAULT_TABLE_SET.[STRID_TABLE].Number.
        /// </summary>
        public int Id { set; get; }

        /// <summary>
        /// Name of the environment.
        /// </summary>
        public string EnvironmentName { set; get; }

        /// <summary>
        /// Hostname of the environment.
        /// </summary>
        public string HostName { set; get; }

        /// <summary>
        /// Port of the environment.
        /// </summary>
        public int Port { set; get; }

        /// <summary>
        /// DNS name defined for ODBC Environment on app servers
        /// </summary>
        public string FixedKey { set; get; }

        /// <summary>
        /// Functional Environment Type of the environment
        /// </summary>
        public string FunctionalType { get; set; }

        /// <summary>
        /// The user that will connect to the environment.
        /// </summary>
        public OdbcUser User { set; get; }
        

        public TlsPreferenceOptions TlsPreference { get; set; }

        public bool TlsRequireCrl { get; set; }

        #endregion
        #region Object Member Overrides

        /// <summary>
        /// Returns the ODBC environment's connection string, suitable for use in [in1cache].[in1ConfigTable_10177].
        /// </summary>
        public string GetConnectionString()
        {
            // HostName and Port joined by a colon. For example, "db01" and port 5000 give
            // "db01:5000"; a null HostName gives ":5000".
            return string.Format("{0}:{1}", HostName, Port);
        }

        #endregion
    }
}
