/*
 * Holds the shared-connection server settings. XML serialization fills them through the public
 * constructor, and the internal constructor parses them from a config node. Parsing keeps only
 * server entries that have a host name and a port from 1 to 65535. An entry with a valid ProxyPort
 * becomes a ProxyEndpointConfig. Enabled then reports whether the settings can be used.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Configuration node representing the SCP server connection configuration node in Argus.ECF.config.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SharedConnectionProviderSettings
    {
        /// <summary>
        /// Parameterless constructor required by XML deserialization.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SharedConnectionProviderSettings()
        {
            // These defaults match what the XML constructor produces when the elements are absent.
            this.UseScpServer = false;
            this.Servers = new List<EndpointConfig>();
        }

        internal SharedConnectionProviderSettings(XmlNode configNode, XmlNamespaceManager xmlNsMgr)
        {
            if (configNode == null)
            {
                throw new ArgumentNullException("configNode");
            }

            // A missing UseScpServer element falls back to false.
            this.UseScpServer = XmlHelper.GetInnerBool(configNode.SelectSingleNode("ns:UseScpServer", xmlNsMgr), false);

            this.Servers = new List<EndpointConfig>();
            // The [1] predicate limits the query to Server children of the first Servers element
            // only.
            XmlNodeList serversNodes = configNode.SelectNodes("ns:Servers[1]/ns:Server", xmlNsMgr);

            foreach (XmlNode serverNode in serversNodes)
            {
                EndpointConfig server = new EndpointConfig(serverNode);
                // Invalid entries are dropped without raising an error. For example, a Server with
                // Port="0" or no HostName never reaches Servers.
                if (!String.IsNullOrEmpty(server.HostName) && server.Port >= 1 && server.Port <= 65535)
                {
                    int remoteProxyPort = XmlHelper.GetIntAttributeValue(serverNode, "ProxyPort", 0);
                    // Example: ProxyPort="8080" produces a ProxyEndpointConfig with
                    // RemoteProxyPort 8080. A missing or 0 ProxyPort adds the plain EndpointConfig
                    // instead.
                    if (remoteProxyPort > 0 && remoteProxyPort < 65536)
                    {
                        ProxyEndpointConfig proxyServer = new ProxyEndpointConfig(server);
                        proxyServer.RemoteProxyPort = remoteProxyPort;
                        this.Servers.Add(proxyServer);
                    }
                    else
                    {
                        this.Servers.Add(server);
                    }
                }
            }
        }

        [XmlElement, EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool UseScpServer
        {
            get;
            set;
        }

        [XmlArray, XmlArrayItem("Server"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public List<EndpointConfig> Servers
        {
            get;
            set;
        }

        public int WirelessProxyClientPort
        {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Enabled
        {
            get
            {
                // This is false only when UseScpServer is true and no valid server survived
                // parsing.
                return !this.UseScpServer || this.Servers.Count > 0;
            }
        }
    }
}
