using Epic.Release.Versioning;
using System;
using Epic.Release.Xml;
using Epic.Release.Communication.OperationalDatabase;

namespace Epic.CommunityAccess.WebCorps.Administration
{
    /// <summary>
    /// Class that contains the ECLink SSO data and status of an WebCorps instance.
    /// </summary>
    [Serializable]
    public class ECLinkIisInstanceSsoData
    {
        /// <summary>
        /// Gets or sets the instance identifier for the SSO data.
        /// </summary>
        public int InstanceId { get; set; }

        /// <summary>
        /// Gets or sets the version of Epic.
        /// </summary>
        public MajorVersion EpicVersion { get; set; }
        
        /// <summary>
        /// Gets or sets the status message.
        /// </summary>
        [SensitiveConfigurationData]
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the SSO Data status.
        /// </summary>
        public ECLinkStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the environment identifier for SSO Data.
        /// </summary>
        /// <value>
        /// The environment identifier for SSO Data.
        /// </value>
        public int EnvironmentId { get; set; }

        /// <summary>
        /// Gets or sets the environment name for SSO Data.
        /// </summary>
        /// <value>
        /// The environment name for SSO Data.
        /// </value>
        public string EnvironmentName { get; set; }

        /// <summary>
        /// Gets or sets the hostname for the SSO Data.
        /// </summary>
        /// <value>
        /// The hostname for the SSO Data.
        /// </value>
        public string EnvironmentHostName { get; set; }

        /// <summary>
        /// Gets or sets the port for the SSO Data endpoint.
        /// </summary>
        /// <value>
        /// The port for the SSO Data endpoint.
        /// </value>
        public int EnvironmentPort { get; set; }

        /// <summary>
        /// Gets or sets the fixed key for the SSO Data ECLink service account.
        /// </summary>
        /// <value>
        /// The fixed key for the SSO Data ECLink service account.
        /// </value>
        [SensitiveConfigurationData]
        public string EnvironmentFixedKey { get; set; }

        /// <summary>
        /// Gets or sets the EMP username for the SSO Data ECLink service account.
        /// </summary>
        /// <value>
        /// The EMP username for the SSO Data ECLink service account.
        /// </value>
        public string EnvironmentEmpUsername { get; set; }

        /// <summary>
        /// Gets or sets the EMP password for the SSO Data ECLink service account.
        /// </summary>
        /// <value>
        /// The EMP password for the SSO Data ECLink service account.
        /// </value>
        [SensitiveConfigurationData]
        public string EnvironmentEmpPassword { get; set; }

        /// <summary>
        /// Gets or sets the TLS preference for the SSO Data endpoint.
        /// </summary>
        /// <value>
        /// The TLS preference for the SSO Data endpoint.
        /// </value>
        public TlsPreferenceOptions EnvironmentTlsPreference { get; set; }

        /// <summary>
        /// Gets or sets the value of if TLS should require a CRL for the SSO Data endpoint.
        /// </summary>
        /// <value>
        ///   <c>true</c> if TLS should require a CRL for the SSO Data endpoint; otherwise, <c>false</c>.
        /// </value>
        public bool EnvironmentTlsRequireCrl { get; set; }
    }
}
