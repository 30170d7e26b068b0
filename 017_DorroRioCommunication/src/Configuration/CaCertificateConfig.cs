using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace DorroRio.Communication.Configuration
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CaCertificateConfig
    {

#region Constructors

        internal CaCertificateConfig()
        {
        } // end CaCertificateConfig()

        /// <summary>
        /// Initializes a new instance of the <see cref="CaCertificateConfig"/> class.
        /// </summary>
        /// <param name="configNode">The config node.</param>
        /// <param name="xmlNsMgr">The XML NS MGR.</param>
        internal CaCertificateConfig(XmlNode configNode, XmlNamespaceManager xmlNsMgr)
        {
            // An absent element yields empty strings, never null.
            if (configNode == null)
            {
                Location = "";
                Password = "";
                return;
            }

            // Element content is ignored if the node has child elements, while the password
            // attribute is still read.
            Location = XmlHelper.HasChildNodes(configNode) ? "" : configNode.InnerText;
            Password = XmlHelper.GetAttributeValue(configNode, "password", "");
        } // end CaCertificateConfig()
        #endregion

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location of the CaCertificateFile.</value>            
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlText]
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute("password")]
        public string Password { get; set; }
    } // end CaCertificateConfig


} // End Namespace DorroRio.Communication.Configuration
