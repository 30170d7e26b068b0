using System;
using System.ComponentModel;
using System.Xml;
using System.Collections.Generic;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Connection settings of a single environment.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class EnvironmentConfig
    {
#region Constructor
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EnvironmentConfig(string hostName, int port, string fixedKey, string identifyingName)
            : this(hostName, port, fixedKey, identifyingName, "", false)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EnvironmentConfig(string hostName, int port, string fixedKey, string identifyingName, string scpServers, bool alwaysUseHostName)
        {

            // Environments built in code are always enabled.
            Enabled = true;

            HostName = hostName;
            Port = port;
            AlwaysUseHostName = alwaysUseHostName;
            if(!string.IsNullOrEmpty(fixedKey)) {
                FixedKey = fixedKey;
            } else {
                // An empty or null key is replaced with the same placeholder the XML constructor
                // uses.
                FixedKey = "FIXED_KEY_PLACEHOLDER";
            }

            FunctionalTypes = new List<string>();

            // These defaults match the XML constructor's fallback values. A value of -1 for the
            // connection limits is kept as is.
            CommandTimeoutSeconds = 300;
            PooledMaximumIdleSeconds = 300;
            PooledMaximumLifetimeSeconds = 2700;
            PooledMaximumIdleConnections = -1;
            PooledMaximumOpenConnections = -1;

            ParentLogicalEnvironmentId = identifyingName;

            // Parse the shared connection provider servers if any (or use default settings)
            if (scpServers.Length > 0) {
                SharedConnectionProvider = new SharedConnectionProviderSettings();
                SharedConnectionProvider.UseScpServer = true;

                // Format: "host|port[|httpPort],host|port...[:wirelessPort]". Everything after the
                // first ':' except the second part is dropped, so a host containing ':' is cut at
                // that point.
                string[] scpServerParts = scpServers.Split(new char[] { ':' });
                scpServers = scpServerParts[0];
                if (scpServerParts.Length > 1) {
                    int wirelessClientPortTemp = 0;
                    // An unparsable wireless port becomes 0.
                    int.TryParse(scpServerParts[1], out wirelessClientPortTemp);
                    SharedConnectionProvider.WirelessProxyClientPort = wirelessClientPortTemp;
                }

                foreach (string server in scpServers.Split(new char[] { ',' })) {
                    string[] hostNamePort = server.Split(new char[] { '|' });
                    int portTemp = 0;
                    int httpPortTemp = 0;
                    if (hostNamePort.Length > 1) {
                        int.TryParse(hostNamePort[1], out portTemp);
                        // Entries with no port, an empty host, or a port outside 1..65535 are
                        // skipped silently.
                        if (!string.IsNullOrEmpty(hostNamePort[0]) && portTemp >= 1 && portTemp <= 65535) {
                            if (hostNamePort.Length > 2) {
                                int.TryParse(hostNamePort[2], out httpPortTemp);
                            }

                            EndpointConfig endpointConfig;
                            if (httpPortTemp > 0 && httpPortTemp < 65536) {
                                // A valid HTTP port makes this a proxy endpoint. For example
                                // "h|443|8080" gives ProxyEndpointConfig(h, 443, 8080), while
                                // "h|443" gives a plain EndpointConfig.
                                endpointConfig = new ProxyEndpointConfig(hostNamePort[0], portTemp, httpPortTemp);
                            } else {
                                endpointConfig = new EndpointConfig(hostNamePort[0], portTemp);
                            }

                            SharedConnectionProvider.Servers.Add(endpointConfig);
                        }
                    }
                }
            } else {
                SharedConnectionProvider = null;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentConfig"/> class from an XML node.
        /// </summary>
        /// <param name="configNode">The config node.</param>
        /// <param name="xmlNsMgr">The XML namespace manager.</param>
        /// <param name="parentLogicalEnvironmentId">The id of the owning logical environment.</param>
        internal EnvironmentConfig(XmlNode configNode, XmlNamespaceManager xmlNsMgr, string parentLogicalEnvironmentId)
        {
            // ServerReadTimeoutSeconds defaults to 0 here, and the same default applies in the
            // code constructor.
            if (configNode == null)
            {
                throw new ArgumentNullException("configNode");
            }

            // Name attributes are all optional, let's check them all first.
            Enabled = XmlHelper.GetBoolAttributeValue(configNode, "Enabled", true);

            // Wrapper functions to grab results train-station style from the XML
            // document with resulted default values.
            Name = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:Name", xmlNsMgr), "");
            Description = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:Description", xmlNsMgr), "");
            HostName = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:Hostname", xmlNsMgr), "");
            // A missing or non-numeric port becomes 0, and no range is enforced at this point.
            Port = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:Port", xmlNsMgr), 0);
            FixedKey = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:FixedKey", xmlNsMgr), "");
            AlwaysUseHostName = XmlHelper.GetInnerBool(configNode.SelectSingleNode("ns:AlwaysUseHostName", xmlNsMgr), false);

            // The placeholder is applied after the read, so an empty <FixedKey/> is treated the
            // same as a missing one.
            if (string.IsNullOrEmpty(FixedKey))
            {
                FixedKey = "FIXED_KEY_PLACEHOLDER";
            }
            // Only the first FunctionalTypes element is read.
            FunctionalTypes = XmlHelper.GetListOfString(configNode.SelectNodes("ns:FunctionalTypes[1]/ns:FunctionalType", xmlNsMgr));
            
            XmlNode sharedConnProviderNode = configNode.SelectSingleNode("ns:SharedConnectionProvider", xmlNsMgr);
            // SharedConnectionProvider stays null unless the element exists.
            if(sharedConnProviderNode != null){
                SharedConnectionProvider = new SharedConnectionProviderSettings(sharedConnProviderNode, xmlNsMgr);
            }

            CommandTimeoutSeconds = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:CommandTimeoutSeconds", xmlNsMgr), 300);
            PooledMaximumIdleSeconds = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:PooledMaximumIdleSeconds", xmlNsMgr), 300);
            PooledMaximumLifetimeSeconds = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:PooledMaximumLifetimeSeconds", xmlNsMgr), 2700);
            PooledMaximumIdleConnections = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:PooledMaximumIdleConnections", xmlNsMgr), -1);
            PooledMaximumOpenConnections = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:PooledMaximumOpenConnections", xmlNsMgr), -1);
            ServerReadTimeoutSeconds = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:ServerReadTimeoutSeconds", xmlNsMgr), 0);

            ParentLogicalEnvironmentId = parentLogicalEnvironmentId;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets whether this is/isn't listed in environments and thus can/can't be opened.
        /// </summary>
        /// <value><c>true</c> if the environment is enabled; otherwise, <c>false</c>.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the name of the env.
        /// </summary>
        /// <value>The name of the env.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the host name.
        /// </summary>
        /// <value>The host name.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string HostName { get; private set; }

        /// <summary>
        /// Gets or sets whether to always used the HostName regardless of the listen address used in the configuration.
        /// </summary>
        /// <value><c>true</c> if the host name is always used; otherwise, <c>false</c>.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool AlwaysUseHostName { get; private set; }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>The port.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int Port { get; private set; }

        /// <summary>
        /// Gets or sets the name of the certificate server.
        /// </summary>
        /// <value>The name of the certificate server.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string CertificateServerName { get; set; }

        /// <summary>
        /// Gets or sets the fixed key.
        /// </summary>
        /// <value>The fixed key.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string FixedKey { get; private set; }

        /// <summary>
        /// gets or sets the Functional Types.
        /// </summary>
        /// <value>The Functional Types.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public List<string> FunctionalTypes { get; private set; }

        /// <summary>
        /// Gets or sets the shared connection provider settings.
        /// </summary>
        /// <value>The shared connection provider settings.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SharedConnectionProviderSettings SharedConnectionProvider { get; set; }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int CommandTimeoutSeconds { get; set; }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int PooledMaximumIdleSeconds { get; set; }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int PooledMaximumLifetimeSeconds { get; set; }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int PooledMaximumIdleConnections { get; set; }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int PooledMaximumOpenConnections { get; set; }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int ServerReadTimeoutSeconds { get; set; }

        /// <summary>
        /// Gets or sets the TimeZone
        /// </summary>
        /// <value>The name of the pref time zone for the connection e.g. "Etc/UTC"</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string TimeZone { get; set; }

        /// <summary>
        /// Gets the id of the logical environment this environment belongs to.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string ParentLogicalEnvironmentId { get; private set; }

        #endregion
    }
}
