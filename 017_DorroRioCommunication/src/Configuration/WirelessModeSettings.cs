using System.ComponentModel;
using System.Xml;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// A configuration object which defines settings for the shared connection provider when running in wireless mode.
    /// </summary>
    /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class WirelessModeSettings
    {
        /// <summary>
        /// Intialize an new instance of the <see cref="WirelessModeSettings"/> class.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        internal WirelessModeSettings()
        {
            // Entry required for serialization.
        }

        /// <summary>
        /// Intialize an new instance of the <see cref="WirelessModeSettings"/> class.
        /// </summary>
        internal WirelessModeSettings(XmlNode configNode, XmlNamespaceManager xmlNsMgr)
        {
            // A null node leaves LocalProxyPort at 0, so Enabled reports false instead of
            // throwing.
            if (configNode == null)
                return;

            // Read as an attribute of configNode itself; missing or non-integer text gives 0.
            LocalProxyPort = XmlHelper.GetIntAttributeValue(configNode, "LocalProxyPort", 0);
        }

        /// <summary>
        /// Gets or sets the port the EPIC SCP server will be running on to accept wireless connections. This only applies to Connect For Wireless, and configures which port is being attached to over
        /// <see cref="EndpointConfig.HostName"/>.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttribute]
        public int LocalProxyPort
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value defining whether or not wireless mode is enabled, which is determined if the local proxy port specified is valid.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Enabled
        {
            get
            {
                // Valid TCP port range is 1..65535; 0 and negatives mean wireless mode is off.
                return LocalProxyPort > 0 && LocalProxyPort < 65536;
            }
        }
    }
}
