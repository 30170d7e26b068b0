using System.ComponentModel;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// A configuration object which specifies the host name and port to connect to, as well as the remote proxy server port.
    /// </summary>
    /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ProxyEndpointConfig : EndpointConfig
    {
        /// <summary>
        /// Intialize a new instance of the <see cref="ProxyEndpointConfig"/> class.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        public ProxyEndpointConfig(string hostName, int port, int remoteProxyPort) : base(hostName, port)
        {
            // HostName and Port are set by the base constructor first.
            RemoteProxyPort = remoteProxyPort;
        }


        /// <summary>
        /// Intialize a new instance of the <see cref="ProxyEndpointConfig"/> class.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        public ProxyEndpointConfig(EndpointConfig endpointConfig)
        {
            // Only host and port are copied. RemoteProxyPort stays 0 until the caller sets it, and
            // a null argument throws NullReferenceException here.
            HostName = endpointConfig.HostName;
            Port = endpointConfig.Port;
        }

        /// <summary>
        /// Gets or sets the port of the remote EPIC Proxy server, which is expected to be running at the specified EPIC SCP Server.
        /// This field is only used when we are connecting from a wireless device, where we do not support direct TCP connections.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int RemoteProxyPort
        {
            get;
            set;
        }
    }
}
