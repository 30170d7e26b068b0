using System.ComponentModel;

namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>
    /// Represents the different Tls Preference support the server can have.  The preference
    /// is the server's preference for the tls use.  The client is required to honor it when 
    /// engaging in a connection with support of Tls
    /// </summary>
    /// <remarks>Copy of IntegrationA.Eai.Communication.Security.ServerTlsPreferenceOptions</remarks>
    public enum ServerTlsPreferenceOptions
    {
        /// <summary>
        /// The Tls Preference is default or unknown (will use CRASH/SSL)
        /// </summary>
        [Description("Unknown")]
        Unknown = -1,

        /// <summary>
        /// Server supports connections only with CRASH/SSL
        /// </summary>
        [Description("NotSupported")]
        NotSupported = 0,

        /// <summary>
        /// Server prefers connections with CRASH/SSL, but allow connections with TLS
        /// </summary>
        [Description("Preferred")]
        Preferred = 1,

        /// <summary>
        /// Server requires connections with TLS
        /// </summary>
        [Description("Required")]
        Required = 2
    }
}
