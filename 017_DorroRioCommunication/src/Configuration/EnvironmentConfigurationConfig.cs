using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Contains configuration settings for environments to use where the environment config classes are built.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class EnvironmentConfigurationConfig
    {
        private const string InnerSectionName = "EnvironmentConfiguration";

        private const string OuterSectionName = "epic.core.ecf.environments";

        /// <summary>The XML namespace of environment configuration files (writers of such files use it too).</summary>
        public const string InnerSectionNamespace = "http://epicsystems.com/schemas/Foundations/2007-04/ECF/EnvConfig";

        /// <summary>
        /// Creates a new empty environment configuration node.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EnvironmentConfigurationConfig()
        {
            Version = "1.0.0";
            LogicalEnvironments = new List<LogicalEnvironmentConfig>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentConfigurationConfig"/> class.
        /// </summary>
        /// <param name="configurationFile">EnvironmentConfiguration file name</param>
        /// <exception cref="XmlException"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EnvironmentConfigurationConfig(string configurationFile)
        {
            XmlNamespaceManager xmlNsMgr;
            var configNode = XmlHelper.LocateConfigNode(configurationFile, InnerSectionName, InnerSectionNamespace, "ns", OuterSectionName, out xmlNsMgr);

            // Defaults are set before the null check, so a file without this section still yields
            // a valid, empty instance.
            Version = "1.0.0";
            LogicalEnvironments = new List<LogicalEnvironmentConfig>();

            // Unlike the application connection section, a missing section is not an error,
            // because a file may define no environments.
            if (configNode == null)
            {
                //This just means no sections are defined.
                return;
            }

            // A missing Version attribute keeps "1.0.0".
            Version = XmlHelper.GetAttributeValue(configNode, "Version", Version);
            // Environments are read only from the first LogicalEnvironments element.
            var envNodes = configNode.SelectNodes("ns:LogicalEnvironments[1]/ns:LogicalEnvironment", xmlNsMgr);
            foreach (XmlNode logEnvNode in envNodes)
            {
                LogicalEnvironments.Add(new LogicalEnvironmentConfig(logEnvNode, xmlNsMgr));
            }
        }

        /// <summary>
        /// Configuration version number (currently 1.0.0)
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Version { get; set; }

        /// <summary>
        /// List of the logical environment definitions
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public List<LogicalEnvironmentConfig> LogicalEnvironments { get; private set; }
    }
}
