using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Represents the ApplicationConnectionConfiguration element in the configuration
    /// file for ECF.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlRoot("ApplicationConnectionConfiguration", Namespace = "http://FenveLia.com/Schemas/Foundations/2007-04/ECF/AppConnectionConfig")]
    public class ApplicationConnectionConfigurationConfig
    {
        /// <summary>
        /// The name of the inner configuration section
        /// </summary>
        private const string InnerSectionName = "ApplicationConnectionConfiguration";

        /// <summary>
        /// The name of the outer configuration section
        /// </summary>
        private const string OuterSectionName = "epic.core.ecf.appconnection";

        /// <summary>
        /// The namespace of the inner configuration section
        /// </summary>
        private const string InnerSectionNamespace = "http://FenveLia.com/Schemas/Foundations/2007-04/ECF/AppConnectionConfig";

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationConnectionConfigurationConfig"/> class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ApplicationConnectionConfigurationConfig()
        {
            // Defaults used when no file is given; SharedConnectionProvider stays null while the
            // other sections get empty objects.
            Version = "1.0.0";
            WorkstationId = new WorkstationIdConfig(null, null);
            EnvironmentDirectories = new List<string>();
            NetworkTrafficTracing = new NetworkTrafficTracingConfig(null, null);
            SharedConnectionProvider = null;
            WirelessMode = new WirelessModeSettings(null, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationConnectionConfigurationConfig"/> class
        /// based on an xml file.
        /// </summary>
        /// <param name="configurationFile">Full path to the xml configuration file</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ApplicationConnectionConfigurationConfig(string configurationFile)
        {
            XmlNamespaceManager xmlNsMgr;
            XmlNode xmlNode;
            xmlNode = XmlHelper.LocateConfigNode(configurationFile, InnerSectionName,
                                                    InnerSectionNamespace, "ns", OuterSectionName, out xmlNsMgr);
            if (xmlNode == null)
            {
                // Unlike the environment configuration, a missing root node here is an error with
                // code "15011".
                throw new ConfigurationException(String.Format(Resources.AppConnectionConfig_UnableToLocateRootNode, InnerSectionName, configurationFile), "15011");
            }

            Version = XmlHelper.GetAttributeValue(xmlNode, "Version", "1.0.0");
            WorkstationId = new WorkstationIdConfig(xmlNode.SelectSingleNode("ns:WorkstationId", xmlNsMgr), xmlNsMgr);
            // Only the first EnvironmentDirectories element is read, because of the "[1]"
            // predicate.
            EnvironmentDirectories = XmlHelper.GetListOfString(xmlNode.SelectNodes("ns:EnvironmentDirectories[1]/ns:Directory", xmlNsMgr));
            NetworkTrafficTracing = new NetworkTrafficTracingConfig(xmlNode.SelectSingleNode("ns:NetworkTrafficTracing", xmlNsMgr), xmlNsMgr);

            XmlNode scpSettingsNode = xmlNode.SelectSingleNode("ns:SharedConnectionProvider", xmlNsMgr);
            // Left null when the element is absent, matching the parameterless constructor;
            // callers must check before use.
            if (scpSettingsNode != null)
            {
                SharedConnectionProvider = new SharedConnectionProviderSettings(scpSettingsNode, xmlNsMgr);
            }

            WirelessMode = new WirelessModeSettings(xmlNode.SelectSingleNode("ns:WirelessMode", xmlNsMgr), xmlNsMgr);
        }

        /// <summary>
        /// The version of this configuration setting.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute]
        public string Version { get; set; }

        /// <summary>
        /// Indicates if certain other parts of the configuration should be checked or ignored.  It is
        /// ignored by ECF.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute]
        public bool ValidateParameters { get; set; }

        /// <summary>
        /// The id to be associated with the application.  Depending on the client, this id may be used
        /// in cache validation (to assess if the cache may still be what it thinks it is) or in things
        /// like the Secure Connection Providers in determining something like a fallback server.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement]
        public WorkstationIdConfig WorkstationId { get; set; }

        /// <summary>
        /// Directories to check to look for configuration. (Currently short circuits looking at environment variables using
        /// the NameOrPattern config).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlArray]
        [XmlArrayItem("Directory")]
        public List<string> EnvironmentDirectories { get; set; }

        /// <summary>
        /// Configuration parameters to debug network errors between server and client.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement]
        public NetworkTrafficTracingConfig NetworkTrafficTracing { get; set; }

        /// <summary>
        /// The CaCertificateFile is a path to a local file or a registry key
        /// that contains a PFX/PKCS12 custom CA certificate.  If this file is specified,
        /// ECF will use the contents of the file to verify certificate presented
        /// by the server during Channel Security negotiation as well as when connecting over
        /// HTTPS during our custom certificate server software distribution process.  If
        /// this file is not specified, the regular Windows crypto store will be used.
        ///
        /// Note: If the certificate is in PFX/PKCS12 format and requires a password, we MUST ensure it is flagged so the private
        /// key can be written to disk so it can be picked up by Schannel.  If not flagged correctly, Schannel will fail to pick up on it.
        /// Two runtime certificate loads occur for this functionality, one from the EnvConfig.xml file, which is handled here in ECF-Lite
        /// and one from the X509CertificateLoader---this is the "normal", non-ECF-Lite code path.  If either site passes an incorrectly flagged
        /// certificate, it will cause the HTTPS download portion to fail.  In summary, if the certificate password is not empty, it must
        /// create using the X509KeyStorageFlags.PersistKeySet for it to work correctly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("CaCertificateFile")]
        public CaCertificateConfig CaCertificate { get; set; }

        /// <summary>
        /// The config for shared connections.  This is an implementation of ECF that
        /// finishes the login process so that some connections can be quickly achieved
        /// without additional logins.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("SharedConnectionProvider")]
        public SharedConnectionProviderSettings SharedConnectionProvider { get; set; }

        /// <summary>
        /// The config for customer mandated wireless connections.  This setting requires certain connections to go through
        /// either a forward proxy or SCP along with additional certificate verification needs.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("WirelessMode")]
        public WirelessModeSettings WirelessMode { get; set; }
    }
}
