using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// A configuration object which defines settings for the shared connection provider.
    /// </summary>
    /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SharedConnectionProviderSettings
    {
        /// <summary>
        /// Intialize an new instance of the <see cref="SharedConnectionProviderSettings"/> class.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SharedConnectionProviderSettings()
        {
            // Default values.
            UseScpServer = false;
            // WirelessProxyClientPort is never set by either constructor, so it stays 0.
            Servers = new List<EndpointConfig>();
        }

        /// <summary>
        /// Intialize an new instance of the <see cref="SharedConnectionProviderSettings"/> class.
        /// </summary>
        internal SharedConnectionProviderSettings(XmlNode configNode, XmlNamespaceManager xmlNsMgr)
        {
            if (configNode == null)
                throw new ArgumentNullException(nameof(configNode));

            // A missing element, child elements, or text other than "true"/"false"
            // (case-insensitive) all give false.
            UseScpServer = XmlHelper.GetInnerBool(configNode.SelectSingleNode("ns:UseScpServer", xmlNsMgr), false);
            Servers = new List<EndpointConfig>();

            // Only the first Servers element is read. Server elements must be in the namespace
            // bound to the "ns" prefix, or they do not match.
            XmlNodeList servers = configNode.SelectNodes("ns:Servers[1]/ns:Server", xmlNsMgr);
            foreach (XmlNode xmlNode in servers)
            {
                EndpointConfig endpointConfig = new EndpointConfig(xmlNode);
                // Entries with an empty host or a port outside 1..65535 are dropped silently. A
                // Servers list where every entry is invalid ends up empty.
                if (!string.IsNullOrEmpty(endpointConfig.HostName) && endpointConfig.Port >= 1 && endpointConfig.Port <= 65535)
                {
                    // This is a standalone ECF server. Check the config file to see if it specifies a proxy port.
                    int proxyPort = XmlHelper.GetIntAttributeValue(xmlNode, "ProxyPort", 0);
                    // A ProxyPort in 1..65535 turns the entry into a ProxyEndpointConfig. A
                    // missing or out-of-range ProxyPort keeps it a plain EndpointConfig.
                    if (proxyPort > 0 && proxyPort < 65536)
                    {
                        ProxyEndpointConfig proxyEndpointConfig = new ProxyEndpointConfig(endpointConfig);
                        proxyEndpointConfig.RemoteProxyPort = proxyPort;
                        // Servers therefore mixes both types, and readers tell them apart by
                        // runtime type.
                        Servers.Add(proxyEndpointConfig);
                    }
                    else
                    {
                        Servers.Add(endpointConfig);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets if we should use an EPIC SCP server as our single point of access for proxy connections.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement]
        public bool UseScpServer
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the list of EPIC SCP Server endpoints to connect to.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlArray]
        [System.Xml.Serialization.XmlArrayItem("Server")]
        public List<EndpointConfig> Servers
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the port of the EPIC Proxy Server that Connect For Wireless will attach when connecting from a wireless device.
        /// This field is only used when we are connecting from a wireless device, where we do not support direct TCP connections.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        public int WirelessProxyClientPort
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value defining whether or not we can use the provided settings to connection via a shared connection.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Enabled
        {
            get
            {
                // True when the SCP server is not requested, or when it is requested and at least
                // one valid server survived parsing. UseScpServer with no valid servers gives
                // false.
                return !UseScpServer || Servers.Count > 0;
            }
        }
    }
}
