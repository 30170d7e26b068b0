using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Represents the EnvironmentConfiguration element in the configuration
    /// file of ECF.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class EnvironmentConfigurationConfig
    {
        /// <summary>
        /// The name of the inner configuration section
        /// </summary>
        private const string InnerSectionName = "EnvironmentConfiguration";

        /// <summary>
        /// The name of the outer configuration section
        /// </summary>
        private const string OuterSectionName = "epic.core.ecf.environments";

        /// <summary>
        /// The namespace of the inner configuration section
        /// </summary>
        private const string InnerSectionNamespace = "http://fenvelia.com/schemas/Foundations/2007-04/ECF/EnvConfig";

        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentConfigurationConfig"/> class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EnvironmentConfigurationConfig()
        {
            Version = "1.0.0";
            LogicalEnvironments = new List<LogicalEnvironmentConfig>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentConfigurationConfig"/> class
        /// based on an xml file.
        /// </summary>
        /// <param name="configurationFile">Full path to the xml configuration file</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EnvironmentConfigurationConfig(string configurationFile)
        {
            XmlNamespaceManager xmlNsMgr;
            XmlNode xmlNode;
            // The file must exist and be valid XML; a load failure throws even though a missing
            // section is allowed.
            xmlNode = XmlHelper.LocateConfigNode(configurationFile, InnerSectionName,
                InnerSectionNamespace, "ns", OuterSectionName, out xmlNsMgr);

            // create an empty environment configuration, only use the config file if it exists
            Version = "1.0.0";
            LogicalEnvironments = new List<LogicalEnvironmentConfig>();

            // A missing section is not an error here, unlike the application connection
            // configuration; the empty defaults set above are kept.
            if (xmlNode == null)
            {
                // There is probably no old-style configuration, that is ok.
                return;
            }

            Version = XmlHelper.GetAttributeValue(xmlNode, "Version", Version);

            // Only the first LogicalEnvironments element is read; entries from any later ones are
            // ignored.
            XmlNodeList logicalEnvironmentsNodeList = xmlNode.SelectNodes("ns:LogicalEnvironments[1]/ns:LogicalEnvironment", xmlNsMgr);
            foreach (XmlNode logicalEnvironmentNode in logicalEnvironmentsNodeList)
            {
                LogicalEnvironments.Add(new LogicalEnvironmentConfig(logicalEnvironmentNode, xmlNsMgr));
            }
        }

        /// <summary>
        /// The config version
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Version { get; set; }

        /// <summary>
        /// The logical environments.
        /// A logical environment is a grouping of cells.
        /// A logical environment has a name, a description, and no functional type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public List<LogicalEnvironmentConfig> LogicalEnvironments { get; private set; }
    }
}
