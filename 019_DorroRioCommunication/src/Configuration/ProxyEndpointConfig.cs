using System.ComponentModel;
using System.Xml.Serialization;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Configuration node representing a virtual/routing Cache server endpoint.
    /// In DR scenarios there are multiple ways to specify Cache endpoints.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ProxyEndpointConfig : EndpointConfig
    {
        /// <summary>
        /// Constructor to simplify initialization of properties.
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="port"></param>
        /// <param name="remoteProxyPort"></param>
        public ProxyEndpointConfig(string hostName, int port, int remoteProxyPort) 
            : base(hostName, port)
        {
            this.RemoteProxyPort = remoteProxyPort;
        }

        /// <summary>
        /// Constructor to convert a "base" EndpointConfig into a Proxy configuration node.
        /// </summary>
        /// <param name="endpointConfig"></param>
        public ProxyEndpointConfig(EndpointConfig endpointConfig)
        {
            this.HostName = endpointConfig.HostName;
            this.Port = endpointConfig.Port;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int RemoteProxyPort
        {
            get;
            set;
        }
    }
}
