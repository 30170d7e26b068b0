using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Epic.EnterpriseServices.Deployment.ConfigurationDocuments
{
    /// <summary>
    /// Represent the net.config file in a deployment's System directory.
    /// </summary>
    internal class NetConfigurationDocument : XmlConfigurationDocument, INetConfigurationDocument
    {
        #region Constructors...
        public NetConfigurationDocument(string filePath) : base(filePath)
        {
        }
        #endregion

        #region Methods...
        /// <summary>
        /// Finds the basic environment configuration for the specified deployment.
        /// The hostname and port the default functional type.
        /// </summary>
        /// <param name="deploymentName">
        /// The name of the deployment.
        /// </param>
        /// <returns>
        /// <see cref="HostnameAndPort"/>
        /// </returns>
        public HostnameAndPort GetBasicEnvironmentConfiguration(string deploymentName)
        {
            // Several deployment elements may share the name. Disabled ones are skipped, and the
            // first enabled one that has a "default" environment map decides the result.
            var deployments = GetDeploymentsWithName(deploymentName);

            foreach (var deployment in deployments)
            {
                if (!IsDeploymentEnabled(deployment))
                {
                    continue;
                }

                var environmentMaps = GetEnvironmentMapElements(deployment);

                foreach (var environmentMap in environmentMaps)
                {
                    //find the default config...
                    if (environmentMap.Attribute("functionalType")?.Value != "default")
                    {
                        continue;
                    }

                    string environmentName = environmentMap.Attribute("environment")?.Value;

                    //if the map doesn't have an environment name, bail.
                    if (string.IsNullOrEmpty(environmentName))
                    {
                        return null;
                    }

                    // Descendants searches the whole deployment subtree, so environment elements
                    // at any depth match. The first one with the mapped name decides the result.
                    var environments = deployment.Descendants("environment");

                    foreach (var environment in environments)
                    {
                        if (environment.Attribute("name")?.Value != environmentName)
                        {
                            continue;
                        }
                        // Only epicTcp settings are read. An environment without an epicTcp
                        // element, or with an empty hostname or port, gives null.
                        var connectionType = environment.Element("epicTcp");

                        var hostNameElement = connectionType?.Element("hostname");
                        string hostName = hostNameElement?.Value;

                        var portElement = connectionType?.Element("port");
                        string portString = portElement?.Value;

                        if (string.IsNullOrEmpty(hostName) || string.IsNullOrEmpty(portString))
                        {
                            return null;
                        }

                        int port;
                        // The port must parse as an Int32. For example, "8080" and " 8080 "
                        // succeed, while "80a" gives null. The range is not checked further, and
                        // the hostname is not trimmed.
                        if (!Int32.TryParse(portString, out port))
                        {
                            return null;
                        }
                        return new HostnameAndPort { Hostname = hostName, Port = port };
                    }

                    //if we can't find the environment, bail
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the Environment Map for a given Deployment Element
        /// </summary>
        /// <param name="deployment">
        /// Deployment Element From a NetConfigurationDocument instance
        /// </param>
        /// <returns>
        /// A <see cref="IEnumerable{XElement}"/> containing the Deployment Element environment Map.
        /// </returns>
        private IEnumerable<XElement> GetEnvironmentMapElements(XElement deployment)
        {
            return deployment.Descendants("environmentMap");
        }

        /// <summary>
        /// This method determines if a deployment is enabled based on a deployment.
        /// </summary>
        /// <param name="deployment">The deployment.</param>
        /// <returns></returns>
        private static bool IsDeploymentEnabled(XElement deployment)
        {
            //determine if the deployment is enabled.
            string enabled = deployment.Attribute("enabled")?.Value;
            bool isEnabled = default;

            //if the attribute is missing, or the string isn't a valid bool, assume the deployment is enabled
            return string.IsNullOrEmpty(enabled) || !bool.TryParse(enabled, out isEnabled) || isEnabled;
        }


        /// <summary>
        /// Gets a list of all deployment elements with a specified name
        /// </summary>
        /// <param name="deploymentName">
        /// The name of the deployment
        /// </param>
        /// <returns>
        /// A <see cref="IEnumerable{XElement}"/> containing a list of all Deployment Elements matching the deployment name.
        /// </returns>
        private IEnumerable<XElement> GetDeploymentsWithName(string deploymentName)
        {
            // The match is exact and case-sensitive. A null deploymentName matches only
            // deployments that have no name attribute.
            return this.GetElements("configuration/epic.net/deployments/deployment")
                .Where(deployment => deployment.Attribute("name")?.Value == deploymentName);
        }
        #endregion
    }
}
