using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Contains configuration settings related to <see cref="ApplicationConnection"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlRoot(ElementName = InnerSectionName, Namespace = InnerSectionNamespace)]
    public class ApplicationConnectionConfigurationConfig
    {
        /// <summary>
        /// The inner element name, the outer section name and the namespace are all passed to
        /// XmlHelper.LocateConfigNode together, so a file must match all three for its settings to
        /// be found.
        /// </summary>
        private const string InnerSectionName = "ApplicationConnectionConfiguration";

        private const string OuterSectionName = "epic.core.ecf.appconnection";

        internal const string InnerSectionNamespace = "http://EpicSystems.com/Schemas/Foundations/2007-04/ECF/AppConnectionConfig";

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationConnectionConfigurationConfig"/> class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ApplicationConnectionConfigurationConfig()
        {
            // These defaults match the ones the file constructor falls back to when an element is
            // missing, so a hand-built instance behaves like a file with no optional elements.
            Version = "1.0.0";
            TlsPreference = TlsPreferenceOptions.NotDefined;
            WorkstationId = new WorkstationIdConfig(null, null);
            EnvironmentDirectories = new List<string>();
            NetworkTrafficTracing = new NetworkTrafficTracingConfig(null, null);
            // Stays null unless set; readers must check for null before using it.
            SharedConnectionProvider = null;
            WirelessMode = new WirelessModeSettings(null, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationConnectionConfigurationConfig"/> class.
        /// </summary>
        /// <param name="configurationFile">Application Connection Configuration file name</param>
        /// <exception cref="ConfigurationException"/>
        /// <exception cref="XmlException"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ApplicationConnectionConfigurationConfig(string configurationFile)
        {
            XmlNamespaceManager xmlNsMgr;
            // Every XPath query below uses the "ns" prefix, so the prefix passed here must match
            // those queries.
            var configNode = XmlHelper.LocateConfigNode(configurationFile, InnerSectionName, InnerSectionNamespace, "ns", OuterSectionName, out xmlNsMgr);
            if (configNode == null)
            {
                // A missing root element is a hard failure here, unlike
                // EnvironmentConfigurationConfig, which treats it as an empty file.
                throw new ConfigurationException(
                    String.Format(Resources.AppConnectionConfig_UnableToLocateRootNode, InnerSectionName, configurationFile), "15011");
            }

            // Each optional element falls back to the same value the parameterless constructor
            // uses.
            Version = XmlHelper.GetAttributeValue(configNode, "Version", "1.0.0");
            TlsPreference = XmlHelper.GetInnerEnum(configNode.SelectSingleNode("ns:TlsPreference", xmlNsMgr), typeof(TlsPreferenceOptions), TlsPreferenceOptions.NotDefined);
            TlsRequireCrl = XmlHelper.GetInnerBool(configNode.SelectSingleNode("ns:TlsRequireCrl", xmlNsMgr), false);
            WorkstationId = new WorkstationIdConfig(configNode.SelectSingleNode("ns:WorkstationId", xmlNsMgr), xmlNsMgr);
            // The "[1]" reads Directory entries only from the first EnvironmentDirectories
            // element. An empty list is later replaced with "./" by EnvironmentConfiguration.Load.
            EnvironmentDirectories = XmlHelper.GetListOfString(configNode.SelectNodes("ns:EnvironmentDirectories[1]/ns:Directory", xmlNsMgr));
            NetworkTrafficTracing = new NetworkTrafficTracingConfig(configNode.SelectSingleNode("ns:NetworkTrafficTracing", xmlNsMgr), xmlNsMgr);

            // The provider is created only when the element is present, so without it the property
            // stays null.
            XmlNode node = configNode.SelectSingleNode("ns:SharedConnectionProvider", xmlNsMgr);
            if (node != null)
            {
                SharedConnectionProvider = new SharedConnectionProviderSettings(node, xmlNsMgr);
            }

            WirelessMode = new WirelessModeSettings(configNode.SelectSingleNode("ns:WirelessMode", xmlNsMgr), xmlNsMgr);
        }

        /// <summary>
        /// Configuration version number (currently 1.0.0)
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute]
        public string Version { get; set; }

        /// <summary>
        /// Indicates whether to perform validation of query parameters.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute]
        public bool ValidateParameters { get; set; }

        /// <summary>
        /// Indicates the specific version of TLS protocol to be used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement]
        public TlsPreferenceOptions TlsPreference { get; set; }

        /// <summary>
        /// Indicated whether the client requires that the CRL is present to make and validate a connection.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement]
        public bool TlsRequireCrl { get; set; }

        /// <summary>
        /// Configures the behavior for when a <see cref="ApplicationConnection"/> attempts to make model level connections to an ECF server environment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement]
        public WorkstationIdConfig WorkstationId { get; set; }

        /// <summary>
        /// Collection of directories.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlArray]
        [XmlArrayItem("Directory")]
        public List<string> EnvironmentDirectories { get; set; }

        /// <summary>
        /// Data about network traffic tracing.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement]
        public NetworkTrafficTracingConfig NetworkTrafficTracing { get; set; }

        /// <summary>
        /// Data about shared connection provider.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("SharedConnectionProvider")]
        public SharedConnectionProviderSettings SharedConnectionProvider { get; set; }

        /// <summary>
        /// Wireless mode settings.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("WirelessMode")]
        public WirelessModeSettings WirelessMode { get; set; }
    }
}
