using System;
using System.Collections.Generic;
using System.Xml;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Helper methods for reading values out of XML configuration files.
    /// </summary>
    internal static class XmlHelper
    {
        /// <summary>
        /// Given the name of an XML confituration file, locate the XmlElement with the section name
        /// passed in.
        /// </summary>
        /// <param name="configurationFile">Name of the XML configuration file</param>
        /// <param name="configElementName">Name of the root element for this section</param>
        /// <param name="configElementNamespace">Namespace for the root element</param>
        /// <param name="namespacePrefix">Namespace prefix to be used for parsing</param>
        /// <param name="configElementWrapperName">Name of a wrapper element (e.g. System.configuration).  If null, none exists.</param>
        /// <param name="xmlNsMgr">Namespace manager containing configured prefixes for this element</param>
        /// <returns>The first element found that matched the criteria passed in or null if not found</returns>
        public static XmlNode LocateConfigNode(
            string configurationFile,
            string configElementName,
            string configElementNamespace,
            string namespacePrefix,
            string configElementWrapperName,
            out XmlNamespaceManager xmlNsMgr)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(configurationFile);
            }
            catch (Exception e)
            {
                // Wraps any load or parse failure and keeps the file name and the inner exception.
                throw new ConfigurationException(string.Format(Properties.Resources.XmlHelper_FailedToLoadConfigurationFile, configurationFile, e.Message), e, "15008");
            }

            // The prefix is registered only on this manager, so every later XPath on nodes from
            // this document must be given this same manager.
            xmlNsMgr = new XmlNamespaceManager(xmlDoc.NameTable);
            xmlNsMgr.AddNamespace(namespacePrefix, configElementNamespace);

            // Tries /configuration/<wrapper>/<prefix>:<name> first. When configElementWrapperName
            // is null the path contains "//", which is a descendant search under configuration.
            XmlNode rootNode = xmlDoc.SelectSingleNode("/configuration/" + configElementWrapperName + "/" + namespacePrefix + ":" + configElementName, xmlNsMgr);
            if (rootNode != null)
            {
                return rootNode;
            }

            // Otherwise try to find the node directly from the root
            rootNode = xmlDoc.SelectSingleNode("/" + namespacePrefix + ":" + configElementName, xmlNsMgr);

            // Can return null. Callers decide whether a missing section is an error.
            return rootNode;
        } // end LocateConfigNode()

        /// <summary>
        /// Get the value for a given attribute contained within an XML node and return it.
        /// </summary>
        /// <param name="xmlNode">Node containing the attribute</param>
        /// <param name="attributeName">Name of the attribute</param>
        /// <param name="defaultValue">Value to be returned if the attribute doesn't exist</param>
        /// <returns>Value from the XML</returns>
        public static string GetAttributeValue(XmlNode xmlNode, string attributeName, string defaultValue)
        {
            // Grab the requested attribute
            XmlAttribute attribute = xmlNode.Attributes[attributeName];

            // If we found it, return its value
            if (attribute != null)
            {
                // An attribute that is present but empty returns an empty string, not
                // defaultValue.
                return attribute.Value;
            }

            // Return the default value
            return defaultValue;
        } // end GetAttributeValue()

        /// <summary>
        /// Get the value for a given boolean attribute contained within an XML node and return it.
        /// </summary>
        /// <param name="xmlNode">Node containing the attribute</param>
        /// <param name="attributeName">Name of the attribute</param>
        /// <param name="defaultValue">Value to be returned if the attribute doesn't exist</param>
        /// <returns>Boolean Value from the XML</returns>
        public static bool GetBoolAttributeValue(XmlNode xmlNode, string attributeName, bool defaultValue)
        {
            // Grab the requested attribute
            XmlAttribute attribute = xmlNode.Attributes[attributeName];

            // If we found it, try to parse its value
            if (attribute != null)
            {
                // Return the value as a boolean
                bool result;
                // Text that is not "true" or "false" (in any casing) falls back to defaultValue
                // just as a missing attribute does.
                if (bool.TryParse(attribute.Value, out result))
                {
                    return result;
                }
            }

            // Return the default value
            return defaultValue;
        } // end GetBoolAttributeValue()

        /// <summary>
        /// Get the value for a given integer attribute contained within an XML node and return it.
        /// </summary>
        /// <param name="xmlNode">Node containing the attribute</param>
        /// <param name="attributeName">Name of the attribute</param>
        /// <param name="defaultValue">Value to be returned if the attribute doesn't exist</param>
        /// <returns>Integer Value from the XML</returns>
        public static int GetIntAttributeValue(XmlNode xmlNode, string attributeName, int defaultValue)
        {
            // Grab the requested attribute
            XmlAttribute attribute = xmlNode.Attributes[attributeName];

            // If we found it, try to parse its value
            if (attribute != null)
            {
                // Return the value as an integer
                int result;
                // Text that does not parse, or overflows Int32, falls back to defaultValue.
                if (int.TryParse(attribute.Value, out result))
                {
                    return result;
                }
            }

            // Return the default value
            return defaultValue;
        } // end GetIntAttributeValue()

        /// <summary>
        /// Return the inner text of a given XML node.
        /// </summary>
        /// <param name="xmlNode">XmlNode containing the inner text</param>
        /// <param name="defaultValue">Value to be returned if the node doesn't exist.</param>
        public static string GetInnerText(XmlNode xmlNode, string defaultValue)
        {
            // If the node doesn't exist, return the default value
            if ((xmlNode == null) || (HasChildNodes(xmlNode) == true))
            {
                // A node with child elements is treated as absent, so element markup is never
                // flattened into the value.
                return defaultValue;
            }

            // Return the inner text
            return xmlNode.InnerText;
        } // end GetInnerText()

        /// <summary>
        /// Return the inner text of a given XML node as an integer.
        /// </summary>
        /// <param name="xmlNode">XmlNode containing the inner text</param>
        /// <param name="defaultValue">Value to be returned if the node doesn't exist.</param>
        public static int GetInnerInt(XmlNode xmlNode, int defaultValue)
        {
            // If the node doesn't exist, return the default value
            if ((xmlNode == null) || (HasChildNodes(xmlNode) == true))
            {
                return defaultValue;
            }

            // Return the inner text
            int result;
            // Non-numeric or overflowing text yields defaultValue. Surrounding whitespace is
            // accepted by int.TryParse.
            if (int.TryParse(xmlNode.InnerText, out result))
            {
                return result;
            }

            return defaultValue;
        } // end GetInnerInt()
            
        /// <summary>
        /// Return the inner text of a given XML node as a boolean.
        /// </summary>
        /// <param name="xmlNode">XmlNode containing the inner text</param>
        /// <param name="defaultValue">Value to be returned if the node doesn't exist.</param>
        public static bool GetInnerBool(XmlNode xmlNode, bool defaultValue)
        {
            // If the node doesn't exist, return the default value
            if ((xmlNode == null) || (HasChildNodes(xmlNode) == true))
            {
                return defaultValue;
            }

            // Return the inner text
            bool result;
            if (bool.TryParse(xmlNode.InnerText, out result))
            {
                return result;
            }

            return defaultValue;
        } // end GetInnerBool()

        /// <summary>
        /// Return the inner texts of the given XML nodes that have no child elements.
        /// </summary>
        /// <param name="xmlElements">Nodes to be read</param>
        /// <returns>List of the inner texts</returns>
        public static List<string> GetListOfString(XmlNodeList xmlElements)
        {
            // Never returns null. Callers get an empty list when there is nothing to read.
            List<string> list = new List<string>();

            // If we didn't find any, return an empty list
            if ((xmlElements == null) || (xmlElements.Count == 0))
            {
                return list;
            }

            // Go through the items in the list and add them to the list
            foreach (XmlNode xmlNode in xmlElements)
            {
                // Don't add nodes that have children
                if (!HasChildNodes(xmlNode))
                {
                    // Empty elements contribute "" rather than being skipped.
                    list.Add(xmlNode.InnerText);
                }
            }

            // return the list
            return list;
        } // end GetListOfString()

        /// <summary>
        /// Determine if an XML node has children.
        /// </summary>
        /// <param name="aNode">XmlNode to be checked</param>
        /// <returns>true or false depending on whether the node has children</returns>
        public static bool HasChildNodes(XmlNode aNode)
        {
            // A node counts as a leaf when it has no children or exactly one Text child. CDATA,
            // comments or several text parts all count as children.
            return (aNode.HasChildNodes && (aNode.ChildNodes.Count != 1 || aNode.ChildNodes[0].NodeType != XmlNodeType.Text));
        }
    } // end class XmlHelper
} // End namespace DorroRio.Communication.Configuration
