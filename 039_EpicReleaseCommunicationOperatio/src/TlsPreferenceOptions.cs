namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>
    /// Represents the different Tls Preference support the server can have.  The preference
    /// is the server's preference for the tls use.  The client is required to honor it when 
    /// engaging in a connection with support of Tls
    /// </summary>
    public enum TlsPreferenceOptions
    {
        /// <summary>
        /// The Tls Preference is not defined or unknown
        /// </summary>
        NotDefined = 0,

        /// <summary>
        /// Server supports connections only with Tls, but does not require it
        /// </summary>
        Supported = 1,

        /// <summary>
        /// Server prefers connections with Tls
        /// </summary>
        Preferred = 2,

        /// <summary>
        /// Server requires connections with Tls
        /// </summary>
        Required = 3,

        /// <summary>
        /// Server requests Tls from Studio clients
        /// </summary>
        RequestStudioClients = 4
    }
}
