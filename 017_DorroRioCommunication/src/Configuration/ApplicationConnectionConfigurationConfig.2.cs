using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication.Configuration
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlRoot("ApplicationConnectionConfiguration", Namespace = "http://EpicSystems.com/Schemas/Foundations/2007-04/ECF/AppConnectionConfig")]
    public class ApplicationConnectionConfigurationConfig
    {
#region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationConnectionConfigurationConfig"/> class.
        /// </summary>
        /// <remarks>Must have this constructor so XmlSerializer will serialize from XML.</remarks>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ApplicationConnectionConfigurationConfig()
        {
            // The defaults mirror what the XML constructor uses when elements are missing, so both
            // construction paths give the same shape. SharedConnectionProvider is the exception
            // and stays null.
            Version = "1.0.0";
            WorkstationId = new WorkstationIdConfig(null, null);
            EnvironmentDirectories = new List<string>();
            NetworkTrafficTracing = new NetworkTrafficTracingConfig(null, null);
            SharedConnectionProvider = null;
            WirelessMode = new WirelessModeSettings(null, null);
        } // end ApplicationConnectionConfigurationConfig()

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationConnectionConfigurationConfig"/> class.
        /// </summary>
        /// <param name="configurationFile">The configuration file.</param>
        /// <exception cref="ConfigurationException">Occurs when the root node of the configuration file, cannot be located.</exception>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ApplicationConnectionConfigurationConfig(string configurationFile)
        {
            const string InnerSectionName = "ApplicationConnectionConfiguration";
            const string OuterSectionName = "epic.core.ecf.appconnection";
            const string InnerSectionNamespace = "http://EpicSystems.com/Schemas/Foundations/2007-04/ECF/AppConnectionConfig";

            // Now try and find the root node.  It can either be within a wrapper specified section
            // or it can be on its own within the XML document.
            XmlNamespaceManager xmlNsMgr;
            // The section is looked for under the wrapper element "epic.core.ecf.appconnection"
            // and, failing that, as the document root.
            XmlNode xmlNode = XmlHelper.LocateConfigNode(configurationFile, InnerSectionName, InnerSectionNamespace, "ns", OuterSectionName, out xmlNsMgr);

            if (xmlNode == null)
            {
                // A file without this section is a hard error, unlike the optional child elements
                // below.
                throw new ConfigurationException(string.Format( Resources.AppConnectionConfig_UnableToLocateRootNode, InnerSectionName, configurationFile ), "15011");
            }

            // Grab what we need out of the configuration file
            Version = XmlHelper.GetAttributeValue(xmlNode, "Version", "1.0.0");
            // The child configs are built from a node that may be null, so each constructor must
            // accept null.
            WorkstationId = new WorkstationIdConfig(xmlNode.SelectSingleNode("ns:WorkstationId", xmlNsMgr), xmlNsMgr);
            // "[1]" reads only the first EnvironmentDirectories element. Any later ones are
            // ignored.
            EnvironmentDirectories = XmlHelper.GetListOfString(xmlNode.SelectNodes("ns:EnvironmentDirectories[1]/ns:Directory", xmlNsMgr));
            NetworkTrafficTracing = new NetworkTrafficTracingConfig(xmlNode.SelectSingleNode("ns:NetworkTrafficTracing", xmlNsMgr), xmlNsMgr);
            XmlNode sharedConnProviderNode = xmlNode.SelectSingleNode("ns:SharedConnectionProvider", xmlNsMgr);
            if (sharedConnProviderNode != null)
            {
                // Left null when the element is absent, which matches the parameterless
                // constructor.
                SharedConnectionProvider = new SharedConnectionProviderSettings(sharedConnProviderNode, xmlNsMgr);
            }
            WirelessMode = new WirelessModeSettings(xmlNode.SelectSingleNode("ns:WirelessMode", xmlNsMgr), xmlNsMgr);
        } // end ApplicationConnectionConfigurationConfig()
 #endregion

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute]
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [validate parameters].
        /// </summary>
        /// <value><c>true</c> if [validate parameters]; otherwise, <c>false</c>.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute]
        public bool ValidateParameters { get; set; }

        /// <summary>
        /// Gets or sets the workstation id settings.
        /// </summary>
        /// <value>The workstation id settings.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement]
        public WorkstationIdConfig WorkstationId { get; set; }

        /// <summary>
        /// Gets or sets the environment directories.
        /// </summary>
        /// <value>The environment directories.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlArray]
        [XmlArrayItem("Directory")]
        public List<string> EnvironmentDirectories { get; set; }

        /// <summary>
        /// Gets or sets the NetworkTrafficTracing node.
        /// </summary>
        /// <value>The NetworkTrafficTracing.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement]
        public NetworkTrafficTracingConfig NetworkTrafficTracing { get; set; }

        /// <summary>
        /// Gets or sets the CaCertificate node.
        /// </summary>
        /// <value>The CaCertificate.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("CaCertificateFile")]
        public CaCertificateConfig CaCertificate { get; set; }

    
        /// <summary>
        /// Gets or sets the shared connection provider settings node.
        /// </summary>
        /// <value>The shared connection provider settings node.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("SharedConnectionProvider")]
        public SharedConnectionProviderSettings SharedConnectionProvider { get; set; } 

        /// <summary>
        /// Gets or sets the wireless mode settings node.
        /// </summary>
        /// <value>The wireless mode settings node.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("WirelessMode")]
        public WirelessModeSettings WirelessMode { get; set; } 
    }
}
