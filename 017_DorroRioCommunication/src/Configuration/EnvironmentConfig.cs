using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Contains an environment configuration from an ECF config file.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class EnvironmentConfig
    {
        /// <summary>
        /// Creates an <see cref="EnvironmentConfig"/> instance with an anonymous environment from the specified database host name and port.
        /// </summary>
        /// <param name="hostName">The name of the host that the environment can be accessed at.</param>
        /// <param name="port">The port for the environment.</param>
        /// <param name="fixedKey">Encryption seed.</param>
        /// <param name="identifyingName">Name of <see cref="LogicalEnvironmentConfig"/> that this environment belongs to.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EnvironmentConfig(string hostName, int port, string fixedKey, string identifyingName)
            : this(hostName, port, fixedKey, identifyingName, "", false)
        { }

        /// <summary>
        /// Creates an <see cref="EnvironmentConfig"/> instance with an anonymous environment from the specified database host name and port.
        /// </summary>
        /// <param name="hostName">The name of the host that the environment can be accessed at.</param>
        /// <param name="port">The port for the environment.</param>
        /// <param name="fixedKey">Encryption seed.</param>
        /// <param name="identifyingName">Name of <see cref="LogicalEnvironmentConfig"/> that this environment belongs to.</param>
        /// <param name="scpServers">Shared Connection Provider Endpoints</param>
        /// <param name="alwaysUseHostName">Always use the given <paramref name="hostName"/> and the given <paramref name="port"/>.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EnvironmentConfig(string hostName, int port, string fixedKey, string identifyingName, string scpServers, bool alwaysUseHostName)
        {
            // Builds a connection in code: it is always enabled, has no name or description, and
            // uses the same defaults the XML constructor applies to missing elements.
            Enabled = true;
            TlsPreference = TlsPreferenceOptions.NotDefined;
            TlsRequireCrl = false;

            HostName = hostName;
            Port = port;
            ProxyEnabled = false;
            AlwaysUseHostName = alwaysUseHostName;

            // A null or empty key is replaced with the same default the XML constructor uses, so
            // FixedKey is never empty.
            if (!String.IsNullOrEmpty(fixedKey))
            {
                FixedKey = fixedKey;
            }
            else
            {
                FixedKey = "FIXED_KEY_PLACEHOLDER";
            }

            FunctionalTypes = new List<string>();
            // These are the same defaults as the XML constructor. ServerReadTimeoutSeconds stays
            // 0, which is also the XML default.
            CommandTimeoutSeconds = 300;

            PooledMaximumIdleSeconds = 300;
            PooledMaximumLifetimeSeconds = 2700;
            PooledMaximumIdleConnections = -1;
            PooledMaximumOpenConnections = -1;

            // scpServers must not be null because its Length is read directly. The four-argument
            // overload passes an empty string.
            ParentLogicalEnvironmentId = identifyingName;
            // If no SCP information is given, SharedConnectionProvider is null, so don't try to use it
            if (scpServers.Length > 0)
            {
                SharedConnectionProvider = new SharedConnectionProviderSettings();
                // This is set whenever any text is given, even if no entry passes validation
                // below, so Servers can end up empty.
                SharedConnectionProvider.UseScpServer = true;

                // Figure out what proxy port to use.
                var servers = scpServers.Split(':');
                // The format is "servers:proxyPort". For example,
                // "hostA|8000,hostB|8001|20000:9000" leaves the server list in scpServers and
                // gives a proxy port of 9000. Text after a second colon is ignored.
                scpServers = servers[0];  // In case there's more than one colon we don't need to go beyond the first two items in the list.
                if (servers.Length > 1)
                {
                    // There must be a port. If it's not an int it won't parse, and the value we have stored will be cleared.
                    int scpPort;
                    // A failed parse yields 0, which is stored as is; this port is not
                    // range-checked.
                    int.TryParse(servers[1], out scpPort);
                    SharedConnectionProvider.WirelessProxyClientPort = scpPort;
                }

                // Each server is given as "Hostname|Port", or "Hostname|Port|LocalIpStartPort" if using LocalRanges.
                // If any are invalid they will just be skipped.
                foreach (var serverString in scpServers.Split(','))
                {
                    // Entries are separated by commas and fields by pipes.
                    servers = serverString.Split('|');

                    // Starting at 0 means a missing or unparsable port fails the 1..65535 check
                    // and the entry is skipped.
                    var scpPort = 0;  // send through validations below
                    var localIpStartPort = 0;  // default to 0 for LocalIpStartPort when optional

                    // Verify the entry passes basic validation.
                    if (servers.Length > 1)
                    {
                        int.TryParse(servers[1], out scpPort);
                        // An entry is kept only with a non-empty host and a port in 1..65535. For
                        // example, "hostA|0", "|8000" and "hostA" are all dropped.
                        if (!string.IsNullOrEmpty(servers[0]) && scpPort >= 1 && scpPort <= 65535)
                        {
                            if (servers.Length > 2)
                            {
                                // The third field is optional. If it does not parse, it stays 0
                                // and a plain endpoint is built.
                                int.TryParse(servers[2], out localIpStartPort);
                            }

                            EndpointConfig endpointConfig;
                            // Construct a proxy endpoint when building for LocalIpPortPair; otherwise construct
                            // vanilla endpoint
                            if (localIpStartPort > 0 && localIpStartPort < 65536)
                            {
                                // For example, "hostB|8001|20000" becomes a ProxyEndpointConfig,
                                // while "hostB|8001|70000" falls out of range and becomes a plain
                                // EndpointConfig on port 8001.
                                endpointConfig = new ProxyEndpointConfig(servers[0], scpPort, localIpStartPort);
                            }
                            else
                            {
                                endpointConfig = new EndpointConfig(servers[0], scpPort);
                            }

                            SharedConnectionProvider.Servers.Add(endpointConfig);
                        }
                    }
                }
            }
            else
            {
                SharedConnectionProvider = null;
            }
        }

        /// <summary>
        /// Constructs an <see cref="EnvironmentConfig"/> instance from the passed in configuration element.
        /// </summary>
        /// <param name="configNode">A configuration element containing an environment definition.</param>
        /// <param name="xmlNsMgr">The XmlNamespaceManager for xpath queries relative to the configuration element.</param>
        /// <param name="parentLogicalEnvironmentId">Name of LogicalEnvironmentConfig that this environment belongs to</param>
        internal EnvironmentConfig(XmlNode configNode, XmlNamespaceManager xmlNsMgr, string parentLogicalEnvironmentId)
        {
            // Every child element is optional, and each missing one falls back to a default.
            if (configNode == null)
            {
                throw (new ArgumentNullException("configNode"));
            }
            // Disabled connections are still built; LogicalEnvironmentConfig is what drops them.
            Enabled = XmlHelper.GetBoolAttributeValue(configNode, "Enabled", true);

            TlsPreference = XmlHelper.GetInnerEnum(configNode.SelectSingleNode("ns:TlsPreference", xmlNsMgr), typeof(TlsPreferenceOptions), TlsPreferenceOptions.NotDefined);
            TlsRequireCrl = XmlHelper.GetInnerBool(configNode.SelectSingleNode("ns:TlsRequireCrl", xmlNsMgr), false);

            Name = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:Name", xmlNsMgr), "");
            Description = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:Description", xmlNsMgr), "");
            // The XML element is "Hostname" while the property is HostName; files depend on the
            // element spelling.
            HostName = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:Hostname", xmlNsMgr), "");
            Port = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:Port", xmlNsMgr), 0);
            ProxyEnabled = XmlHelper.GetInnerBool(configNode.SelectSingleNode("ns:ProxyEnabled", xmlNsMgr), false);
            FixedKey = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:FixedKey", xmlNsMgr), "");
            AlwaysUseHostName = XmlHelper.GetInnerBool(configNode.SelectSingleNode("ns:AlwaysUseHostName", xmlNsMgr), false);
            // This matches the code constructor, so FixedKey is never empty.
            if (String.IsNullOrEmpty(FixedKey))
            {
                FixedKey = "FIXED_KEY_PLACEHOLDER";
            }

            // Types are read only from the first FunctionalTypes element and keep their case here.
            // LogicalEnvironmentConfig lowercases them when keying.
            FunctionalTypes = XmlHelper.GetListOfString(configNode.SelectNodes("ns:FunctionalTypes[1]/ns:FunctionalType", xmlNsMgr));
            var scpNode = configNode.SelectSingleNode("ns:SharedConnectionProvider", xmlNsMgr);
            if (scpNode != null)
            {
                // Without the element this property stays null.
                SharedConnectionProvider = new SharedConnectionProviderSettings(scpNode, xmlNsMgr);
            }

            // A missing element keeps the same default the code constructor uses.
            CommandTimeoutSeconds = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:CommandTimeoutSeconds", xmlNsMgr), 300);
            PooledMaximumIdleSeconds = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:PooledMaximumIdleSeconds", xmlNsMgr), 300);
            PooledMaximumLifetimeSeconds = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:PooledMaximumLifetimeSeconds", xmlNsMgr), 2700);
            PooledMaximumIdleConnections = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:PooledMaximumIdleConnections", xmlNsMgr), -1);
            PooledMaximumOpenConnections = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:PooledMaximumOpenConnections", xmlNsMgr), -1);
            ServerReadTimeoutSeconds = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:ServerReadTimeoutSeconds", xmlNsMgr), 0);
            // The id comes from the owning logical environment, not from the Connection element.
            ParentLogicalEnvironmentId = parentLogicalEnvironmentId;
        }

        /// <summary>
        /// Indicates whether the environment is enabled.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Enabled { get; set; }

        /// <summary>
        /// Indicates the specific version of TLS protocol to be used for this environment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TlsPreferenceOptions TlsPreference { get; set; }

        /// <summary>
        /// Indicated whether the client requires that the CRL is present to make and validate a connection.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool TlsRequireCrl { get; set; }

        /// <summary>
        /// User friendly environment name.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Name { get; set; }

        /// <summary>
        /// User friendly environment comment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Description { get; set; }

        /// <summary>
        /// Host name that the environment is located at.
        /// </summary>
        /// <seealso cref="AlwaysUseHostName"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string HostName { get; private set; }

        /// <summary>
        /// Indicates whether the <see cref="HostName"/> and <see cref="Port"/> should not be modified based on the servers returned by SCP/CSCP
        /// </summary>
        /// <remarks>
        /// If <see cref="AlwaysUseHostName"/> is false, <see cref="HostName"/> and <see cref="Port"/> are modified based on the result from a query to SCP/CSCP.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool AlwaysUseHostName { get; private set; }

        /// <summary>
        /// HTTP host port.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int Port { get; private set; }

        /// <summary>
        /// Indicates whether host uses proxy for access.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ProxyEnabled { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it stays null unless assigned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string CertificateServerName { get; set; }

        /// <summary>
        /// Encryption seed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string FixedKey { get; private set; }

        /// <summary>
        /// The expected use type for the environment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public List<string> FunctionalTypes { get; private set; }

        /// <summary>
        /// Settings for the shared connection provider
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SharedConnectionProviderSettings SharedConnectionProvider { get; set; }

        /// <summary>
        /// Number of seconds for a Command to timeout. Default is 300.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int CommandTimeoutSeconds { get; set; }

        /// <summary>
        /// Dictates how long an idle, pooled database connection can remain open before closing.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int PooledMaximumIdleSeconds { get; set; }

        /// <summary>
        /// Dictates how long an open, pooled database connection can remain open before closing.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int PooledMaximumLifetimeSeconds { get; set; }

        /// <summary>
        /// Specifies the maximum number of inactive pooled database connections that can be open to this environment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int PooledMaximumIdleConnections { get; set; }

        /// <summary>
        /// Specifies the maximum number of active and inactive pooled database connections that can be open to this environment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int PooledMaximumOpenConnections { get; set; }

        /// <summary>
        /// This is read from XML with a default of 0, and the code constructor leaves it at 0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int ServerReadTimeoutSeconds { get; set; }

        /// <summary>
        /// This is not read from the Connection element. It is filled by the
        /// LogicalEnvironmentConfig.TimeZone setter or by AddEnvironment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string TimeZone { get; set; }

        /// <summary>
        /// Setting to see what the parent logical environment ID was
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string ParentLogicalEnvironmentId { get; private set; }
    }
}
