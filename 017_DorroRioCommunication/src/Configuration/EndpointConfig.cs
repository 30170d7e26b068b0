using System;
using System.ComponentModel;
using System.Xml;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// A configuration object which specifies the host name and port to connect to.
    /// </summary>
    /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class EndpointConfig
    {
        /// <summary>
        /// Intialize a new instance of the <see cref="EndpointConfig"/> class.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        internal EndpointConfig()
        {
            // Entry required for serialization.
        }

        /// <summary>
        /// Intialize a new instance of the <see cref="EndpointConfig"/> class.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EndpointConfig(string hostName, int port)
        {
            // No range check here. Callers such as SharedConnectionProviderSettings decide whether
            // the port is usable.
            HostName = hostName;
            Port = port;
        }

        /// <summary>
        /// Intialize a new instance of the <see cref="EndpointConfig"/> class.
        /// </summary>
        internal EndpointConfig(XmlNode configNode)
        {
            // Fails fast on a null node; WirelessModeSettings instead returns silently.
            if (configNode == null)
                throw new ArgumentNullException(nameof(configNode));

            // A missing HostName attribute gives "", not null.
            HostName = XmlHelper.GetAttributeValue(configNode, "HostName", "");
            // A missing, non-integer or overflowing Port gives 0. Negative or over-65535 values
            // still parse and are kept as they are.
            Port = XmlHelper.GetIntAttributeValue(configNode, "Port", 0);
        }

        /// <summary>
        /// Gets or sets the host name of the server.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttribute]
        public string HostName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the port of the server.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttribute]
        public int Port
        {
            get;
            set;
        }
    }
}
