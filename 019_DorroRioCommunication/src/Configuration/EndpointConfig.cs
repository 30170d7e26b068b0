using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Configuration node representing one or more Cache server endpoints.
    /// In DR scenarios there are multiple ways to specify Cache endpoints.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class EndpointConfig
    {
        /// <summary>
        /// Parameterless constructor required by XML serialization.
        /// This constructor is marked internal to hide this requirement
        /// from external callers.
        /// </summary>
        internal EndpointConfig()
        {
        }

        /// <summary>
        /// Constructor to simplify initialization of properties.
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="port"></param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EndpointConfig(string hostName, int port)
        {
            this.HostName = hostName;
            this.Port = port;
        }

        /// <summary>
        /// Internal constructor to create an object based on an XML node.
        /// </summary>
        /// <param name="configNode"></param>
        internal EndpointConfig(XmlNode configNode)
        {
            // Missing attributes fall back to an empty HostName and Port 0. Callers must check the
            // range themselves, as SharedConnectionProviderSettings does.
            if (configNode == null)
            {
                throw new ArgumentNullException("configNode");
            }

            this.HostName = XmlHelper.GetAttributeValue(configNode, "HostName", "");
            this.Port = XmlHelper.GetIntAttributeValue(configNode, "Port", 0);
        }

        [XmlAttribute, EditorBrowsable(EditorBrowsableState.Advanced)]
        public string HostName
        {
            get;
            set;
        }

        [XmlAttribute, EditorBrowsable(EditorBrowsableState.Advanced)]
        public int Port
        {
            get;
            set;
        }
    }
}
