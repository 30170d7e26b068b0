using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Represents the ApplicationConnectionConfiguration.CaCertificateFile node
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CaCertificateConfig
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal CaCertificateConfig()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal CaCertificateConfig(XmlNode configNode, XmlNamespaceManager xmlNsMgr)
        {
            // treat a null config node like the empty default node: for compatibility with ECF 660 and earlier
            if (configNode == null)
            {
                // Empty strings rather than null so callers can test Location and Password without
                // null checks.
                Location = "";
                Password = "";
                return;
            }

            // If the node has child nodes, treat it as though the Location text is empty
            Location = XmlHelper.HasChildNodes(configNode) ? "" : configNode.InnerText;

            Password = XmlHelper.GetAttributeValue(configNode, "password", "");
        }

        /// <summary>
        /// The location of the CA certificate file.  If not specified, the windows
        /// certificate store will be used.
        ///
        /// The location may be any of these types:
        /// * A relative path to the config file. This will be the most common case
        /// * A registry location denoted by start/end symbols (#)
        /// * An environment variable defined by % delimiters
        /// 
        /// If this value is a registry key then the registry value type must be:
        /// * MultiSZ (REG_MULTI_SZ) and then each entry will be evaluated in this order:
        /// 1) As a path to a pfx file. This will be the most common case
        /// 2) As a Windows CA Cert Store Thumbprint that is hex
        /// 3) As raw PFX data formatted like a UTF8 string with individual hex bytes separated by spaces, ex: 30 82 0A 72 02 01 03 30 82 0A 38 06 09 2A 86 48...
        /// * A String that is evaluated as an embedded environment variable, eg %CERTIFICATE_INFO%
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlText]
        public string Location { get; set; }

        /// <summary>
        /// The password for the CA certificate file.  If not specified, it is considered
        /// a blank/empty password.
        /// 
        /// The password may be of 3 types as evaluated in this fashion:
        /// 1) As the literal password
        /// 2) As an environment variable defined by % delimiters, eg %CUSTOM_CA_CERTIFICATE_PASSWORD%
        /// 3) As a fully qualified registry location denoted by start/end symbols (#), eg #HKEY_LOCAL_MACHINE\Software\Cache\CustomCaCertPassword#
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute("password")]
        public string Password { get; set; }
    }
}
