/*
 * Reads a single local proxy port from a config node. The mode counts as enabled only when that
 * port is between 1 and 65535.
 */
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Configuration node representing the SCP server local proxy configuration node in Argus.ECF.config.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class WirelessModeSettings
    {
        internal WirelessModeSettings()
        {
        }

        internal WirelessModeSettings(XmlNode configNode, XmlNamespaceManager xmlNsMgr)
        {
            if (configNode == null)
            {
                // A null node is not an error here. LocalProxyPort stays 0, so Enabled is false.
                return;
            }

            this.LocalProxyPort = XmlHelper.GetIntAttributeValue(configNode, "LocalProxyPort", 0);
        }

        [XmlAttribute, EditorBrowsable(EditorBrowsableState.Advanced)]
        public int LocalProxyPort
        {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Enabled
        {
            get
            {
                // Example: 0 or 70000 give false, and 9000 gives true.
                return 
                    this.LocalProxyPort > 0 && 
                    this.LocalProxyPort < 65536;
            }
        }
    }
}
