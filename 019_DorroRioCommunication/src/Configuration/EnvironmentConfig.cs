using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Represents a single Environment node
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class EnvironmentConfig
    {
        /// <summary>
        /// Creates an instance of EnvironmentConfig with default values as specified by the old
        /// implementation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EnvironmentConfig(
            string hostName,
            int port,
            string fixedKey,
            string identifyingName)
            : this(hostName, port, fixedKey, identifyingName, "", false)
        {
        }

        /// <summary>
        /// Creates an instance of EnvironmentConfig with default values as specified by the old
        /// implementation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EnvironmentConfig(
            string hostName,
            int port,
            string fixedKey,
            string identifyingName,
            string scpServers,
            bool alwaysUseHostName)
        {
            Enabled = true;
            HostName = hostName;
            Port = port;
            AlwaysUseHostName = alwaysUseHostName;

            if (!String.IsNullOrEmpty(fixedKey))
            {
                // An empty or null key always falls back to the placeholder, so FixedKey is never
                // empty.
                FixedKey = fixedKey;
            }
            else
            {
                // default is from ECF 280
                FixedKey = "DEFAULT_FIXED_KEY_PLACEHOLDER";
            }

            FunctionalTypes = new List<string>();
            // These defaults match the ones used by the XML constructor below; keep them in step.
            CommandTimeoutSeconds = 300;
            PooledMaximumIdleSeconds = 300;
            PooledMaximumLifetimeSeconds = 2700;
            // -1 is the default for both connection limits in both constructors.
            PooledMaximumIdleConnections = -1;
            PooledMaximumOpenConnections = -1;
            ParentLogicalEnvironmentId = identifyingName;

            // scpServers must not be null here; a null string throws. The format is
            // "host|port|proxyPort,host|port:wirelessClientPort".
            if (scpServers.Length > 0)
            {
                SharedConnectionProvider = new SharedConnectionProviderSettings();
                SharedConnectionProvider.UseScpServer = true;
                // Only the text before the first ":" holds the server list, and only the second
                // part is read as the wireless port; anything after a second ":" is ignored.
                string[] arr1 = scpServers.Split(new char[] { ':' });
                scpServers = arr1[0];
                if (arr1.Length > 1)
                {
                    int wirelessClientPort = 0;
                    // A non-numeric wireless port leaves 0 because TryParse writes 0 on failure.
                    int.TryParse(arr1[1], out wirelessClientPort);
                    SharedConnectionProvider.WirelessProxyClientPort = wirelessClientPort;
                }

                foreach (string server in scpServers.Split(new char[] { ',' }))
                {
                    arr1 = server.Split(new char[] { '|' });
                    int serverPort = 0;
                    int proxyPort = 0;
                    // Entries without a "|port" part are skipped.
                    if (arr1.Length > 1)
                    {
                        int.TryParse(arr1[1], out serverPort);
                        // Entries with an empty host or a port outside 1..65535 are dropped
                        // silently; for example "srv|0" adds nothing.
                        if (!String.IsNullOrEmpty(arr1[0]) && (serverPort >= 1) && (serverPort <= 65535))
                        {
                            if (arr1.Length > 2)
                            {
                                int.TryParse(arr1[2], out proxyPort);
                            }

                            EndpointConfig endpoint;
                            // A proxy port in 1..65535 makes a proxy endpoint; a missing or
                            // invalid one gives a plain endpoint, so "srv|443|8080" is a proxy and
                            // "srv|443" is not.
                            if ((proxyPort > 0) && (proxyPort < 65536))
                            {
                                endpoint = new ProxyEndpointConfig(arr1[0], serverPort, proxyPort);
                            }
                            else
                            {
                                endpoint = new EndpointConfig(arr1[0], serverPort);
                            }

                            SharedConnectionProvider.Servers.Add(endpoint);
                        }
                    }
                }
            }
            else
            {
                // No servers string means no shared connection provider.
                SharedConnectionProvider = null;
            }
        }

        /// <summary>
        /// Creates an instance of EnvironmentConfig
        /// </summary>
        internal EnvironmentConfig(
            XmlNode configNode,
            XmlNamespaceManager xmlNsMgr,
            string parentLogicalEnvironmentId)
        {
            // throw an error of the config node is null
            if (configNode == null)
            {
                // ServerReadTimeoutSeconds and TimeZone are set only by this constructor; the
                // public ones leave them at 0 and null.
                throw new ArgumentNullException("configNode");
            }

            // get all the values from the configuration file and set it to this object
            Enabled = XmlHelper.GetBoolAttributeValue(configNode, "Enabled", true);
            Name = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:Name", xmlNsMgr), "");
            Description = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:Description", xmlNsMgr), "");
            HostName = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:Hostname", xmlNsMgr), "");
            Port = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:Port", xmlNsMgr), 0);
            FixedKey = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:FixedKey", xmlNsMgr), "");
            AlwaysUseHostName = XmlHelper.GetInnerBool(configNode.SelectSingleNode("ns:AlwaysUseHostName", xmlNsMgr), false);
            // Same placeholder rule as the public constructor, so an empty FixedKey element also
            // gets the default.
            if (string.IsNullOrEmpty(FixedKey))
            {
                // default is from ECF 280
                FixedKey = "DEFAULT_FIXED_KEY_PLACEHOLDER";
            }

            FunctionalTypes = XmlHelper.GetListOfString(configNode.SelectNodes(
                                                            "ns:FunctionalTypes[1]/ns:FunctionalType", xmlNsMgr));

            XmlNode scpSettingsNode = configNode.SelectSingleNode("ns:SharedConnectionProvider", xmlNsMgr);
            // Left null when absent, as with an empty scpServers string in the public constructor.
            if (scpSettingsNode != null)
            {
                SharedConnectionProvider = new SharedConnectionProviderSettings(scpSettingsNode, xmlNsMgr);
            }

            // Falls back to the same 300/300/2700/-1/-1 defaults as the public constructor when
            // elements are missing or not numeric.
            CommandTimeoutSeconds = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:CommandTimeoutSeconds", xmlNsMgr), 300);
            PooledMaximumIdleSeconds = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:PooledMaximumIdleSeconds", xmlNsMgr), 300);
            PooledMaximumLifetimeSeconds = XmlHelper.GetInnerInt(
                configNode.SelectSingleNode("ns:PooledMaximumLifetimeSeconds", xmlNsMgr), 2700);
            PooledMaximumIdleConnections = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:PooledMaximumIdleConnections", xmlNsMgr), -1);
            PooledMaximumOpenConnections = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:PooledMaximumOpenConnections", xmlNsMgr), -1);
            ServerReadTimeoutSeconds = XmlHelper.GetInnerInt(configNode.SelectSingleNode("ns:ServerReadTimeoutSeconds", xmlNsMgr), 0);
            ParentLogicalEnvironmentId = parentLogicalEnvironmentId;
        }

        /// <summary>
        /// Indicates if this cell is enabled.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Enabled { get; set; }

        /// <summary>
        /// The name of the cell.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Name { get; set; }

        /// <summary>
        /// Description for this cell.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Description { get; set; }

        /// <summary>
        /// The name of the server.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string HostName { get; private set; }

        /// <summary>
        /// Indicates if we should connect to the hostname defined herein or not.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool AlwaysUseHostName { get; private set; }

        /// <summary>
        /// The port to connect on.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int Port { get; private set; }

        /// <summary>
        /// The server name to use to validate the certificate portion of the server
        /// certificate.  Default is to use HostName - only which case it sends a NULL
        /// to Cert so is ignored.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string CertificateServerName { get; set; }

        /// <summary>
        /// This used to only be the key used to encrypt.  Now it is the
        /// key used to pass to Cert and so can be anything - is off by default.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string FixedKey { get; private set; }

        /// <summary>
        /// The list of functional types (imrecu, system centric, etc).  This is
        /// just a client side filter.  Functional Types are no-longer used
        /// in Hyperspace, so this property will only be used as a client side
        /// filter moving forward.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public List<string> FunctionalTypes { get; private set; }

        /// <summary>
        /// The config for shared connections.  This is an implementation of ECF that
        /// finishes the login process so that some connections can be quickly achieved
        /// without additional logins.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SharedConnectionProviderSettings SharedConnectionProvider { get; set; }

        /// <summary>
        /// This time (seconds) until a command is timed out - note that this in turn
        /// becomes the default read time out of ECF.  If this value is 0, we'll set
        /// a timeout in ECF based on 1 second per 1 MB of data, up to an hour.
        /// Defaults to 300.  Defaults to
        /// the old defaults.  Typically set through the registry or environment
        /// variables and override this config.  Note that this is not the only
        /// setting for the amount of time for a call to timeout.  The Incept service
        /// and some other services/items can adjust this.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int CommandTimeoutSeconds { get; set; }

        /// <summary>
        /// The time (seconds) to leave pooled connections alive.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int PooledMaximumIdleSeconds { get; set; }

        /// <summary>
        /// The maximum time (seconds) to allow pooled connections to live.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int PooledMaximumLifetimeSeconds { get; set; }

        /// <summary>
        /// The maximum number of idle connections to keep in the pool.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int PooledMaximumIdleConnections { get; set; }

        /// <summary>
        /// The maximum number of open connections to create in the pool.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int PooledMaximumOpenConnections { get; set; }

        /// <summary>
        /// Specifies the time before the server read times out in seconds. When 0, no timeout is used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int ServerReadTimeoutSeconds { get; set; }

        /// <summary>
        /// The time zone string for this cell - optional parameter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string TimeZone { get; set; }

        /// <summary>
        /// The id or name of this cell's parent logical environment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string ParentLogicalEnvironmentId { get; private set; }
    }
}
