/*
 * Copies a fixed set of connection tuning attributes from environments in a source configuration
 * document onto the matching environments in a destination document, changing the destination in
 * place. MergeXml walks each deployment in the destination and finds the source deployment with
 * the same name attribute. Within that pair it matches each destination environment to a source
 * environment by its epicTcp port and hostname text, then passes the pair to
 * UpdateEnvironmentAttributes. A deployment or environment with no match, or with a blank name,
 * port or hostname, is left as it was.
 */
using System.Collections.Generic;
using System.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment
{
    public class CopyEnvironmentAttributesHelper : ICopyEnvironmentAttributesHelper
    {
        private const string DeploymentXPath = "/configuration/epic.net/deployments/deployment";
        private const string EnvironmentXPath = "environments/environment";
        private const string PortXPath = "connectionTypes/epicTcp/port";
        private const string HostnameXPath = "connectionTypes/epicTcp/hostname";

        /// <summary>
        /// Only these attributes are ever written, checked in this order; port, hostname and every
        /// other attribute of the destination stay untouched.
        /// </summary>
        private static readonly IReadOnlyCollection<string> EnvironmentAttributesToCopy = new List<string>
            {
                "connectionTimeout",
                "defaultCommandTimeout",
                "idleExpiration",
                "maximumLifetime",
                "pooledMaximumIdleConnections",
                "pooledMaximumOpenConnections"
            };

        public XmlDocument MergeXml(XmlDocument sourceXml, XmlDocument destinationXml)
        {
            foreach (XmlNode destinationDeploymentNode in destinationXml.SelectNodes(DeploymentXPath))
            {
                XmlNode sourceDeploymentNode = GetSourceDeploymentNode(destinationDeploymentNode, sourceXml);
                if (sourceDeploymentNode != null)
                {
                    foreach (XmlNode destinationEnvironmentNode in destinationDeploymentNode.SelectNodes(EnvironmentXPath))
                    {
                        XmlNode sourceEnvironmentNode = GetSourceEnvironmentNode(destinationEnvironmentNode, sourceDeploymentNode);
                        if (sourceEnvironmentNode != null)
                        {
                            UpdateEnvironmentAttributes(destinationEnvironmentNode, sourceEnvironmentNode);
                        }
                    }
                }
            }
            // This is the same instance that was passed in, already modified, not a copy.
            return destinationXml;
         }
        
        // Find the deployment node in the source Xml document that has the same name as the destination Xml document deployment node
        private XmlNode GetSourceDeploymentNode(XmlNode destinationDeploymentNode, XmlDocument sourceXml)
        {
            // A missing name attribute yields null through the null-conditional, and that case,
            // like an empty or whitespace name, skips the deployment.
            string deploymentName = destinationDeploymentNode.Attributes["name"]?.Value;
            if (string.IsNullOrWhiteSpace(deploymentName))
            {
                return null;
            }

            // For a deployment named prod this builds
            // /configuration/epic.net/deployments/deployment[@name='prod'], an absolute path
            // evaluated against the source document; if several source deployments share the name,
            // SelectSingleNode returns the first in document order.
            string sourceDeploymentXPath = $"{DeploymentXPath}[@name='{deploymentName}']";
            return sourceXml.SelectSingleNode(sourceDeploymentXPath);
        }

        // Pass in an environment XML node, and get back the environment node of the source deployment element with the same port and hostname
        private XmlNode GetSourceEnvironmentNode(XmlNode destinationEnvironmentNode, XmlNode sourceDeploymentNode)
        {
            // Get the environment elements' port and hostname node values
            XmlNode destinationEnvironmentPortNode = destinationEnvironmentNode.SelectSingleNode(PortXPath);
            XmlNode destinationEnvironmentHostnameNode = destinationEnvironmentNode.SelectSingleNode(HostnameXPath);
            string destinationEnvironmentPort = destinationEnvironmentPortNode?.InnerText;
            string destinationEnvironmentHostname = destinationEnvironmentHostnameNode?.InnerText;

            // Both values are needed to find a match, so an environment lacking either one is
            // skipped and keeps its attributes.
            if (string.IsNullOrWhiteSpace(destinationEnvironmentPort) || string.IsNullOrWhiteSpace(destinationEnvironmentHostname))
            {
                return null;
            }

            // Find the source environment that has the same port and hostname values
            string sourceEnvironmentXPath = EnvironmentXPath + $"[({PortXPath}='{destinationEnvironmentPort}') and ({HostnameXPath}='{destinationEnvironmentHostname}')]";
            // For port 5000 and host db1 the query is
            // environments/environment[(connectionTypes/epicTcp/port='5000') and
            // (connectionTypes/epicTcp/hostname='db1')], relative to the source deployment; the
            // text is compared as exact strings, and the first match wins.
            return sourceDeploymentNode.SelectSingleNode(sourceEnvironmentXPath);
        }

       private void UpdateEnvironmentAttributes(XmlNode destinationEnvironmentNode, XmlNode sourceEnvironmentNode)
        {
            foreach (string attributeName in EnvironmentAttributesToCopy)
            {
                XmlAttribute sourceAttribute = sourceEnvironmentNode.Attributes[attributeName];
                XmlAttribute destinationAttribute = destinationEnvironmentNode.Attributes[attributeName];
                // If the source environment lacks the attribute, the destination value is kept as
                // is.
                if (sourceAttribute != null)
                {
                    if (destinationAttribute == null)
                    {
                        // The attribute is created from the destination's owning document so it
                        // can be appended there, and it is added even when the source value is
                        // empty.
                        XmlAttribute newAttribute = destinationEnvironmentNode.OwnerDocument.CreateAttribute(attributeName);
                        newAttribute.Value = sourceAttribute.Value;
                        destinationEnvironmentNode.Attributes.Append(newAttribute);
                    }
                    else if (!string.IsNullOrWhiteSpace(sourceAttribute.Value))
                    {
                        // An existing destination value is overwritten only by a non-blank source
                        // value, so a blank source attribute never clears it.
                        destinationAttribute.Value = sourceAttribute.Value;
                    }
                }
            }
        }
    }
}
