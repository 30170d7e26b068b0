using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// This class includes helper methods to retrieve XML configuration elements and attribute values.
    /// </summary>
    internal static class XmlHelper
    {
        /// <summary>
        /// tries to find and return the xml node using a variety of methods
        /// </summary>
        /// <param name="configurationFile">fully qualified path & name of the configuration file</param>
        /// <param name="configElementName">the configuration elements name</param>
        /// <param name="configElementNamespace">the namespace to use (if applicable)</param>
        /// <param name="namespacePrefix">the prefix for xpath query statements (only used if configElementNamespace is not empty)</param>
        /// <param name="configElementWrapperName">name of an optional xml parent node</param>
        /// <param name="xmlNsMgr">[Out] the XmlNamespaceManager objects used to query for nodes or attributes in a given configuration element's namespace.</param>
        /// <returns>the xml node or null if not found/</returns>
        public static XmlNode LocateConfigNode(string configurationFile, string configElementName, string configElementNamespace,
            string namespacePrefix, string configElementWrapperName, out XmlNamespaceManager xmlNsMgr)
        {
            XmlDocument xmlConfigSection = new XmlDocument();
            // Clearing the resolver stops Load from fetching external DTDs or entities referenced
            // by the file.
            xmlConfigSection.XmlResolver = null;

            // try to load the configuration file
            try
            {
                xmlConfigSection.Load(configurationFile);
            }
            catch (Exception ex)
            {
                // Any load failure, whether a missing file or malformed XML, is wrapped with code
                // "15008" and keeps the inner exception.
                throw new ConfigurationException(String.Format(Resources.XmlHelper_FailedToLoadConfigurationFile, configurationFile, ex.Message), ex, "15008");
            }

            // create an manager for searching the xml document's namespace
            xmlNsMgr = new XmlNamespaceManager(xmlConfigSection.NameTable);
            // The prefix must be used in every XPath below; an unprefixed name would only match
            // elements with no namespace.
            xmlNsMgr.AddNamespace(namespacePrefix, configElementNamespace);

            // attempt to locate the node using one of several methods
            // does it exist and is it in it's own config section?
            XmlNode xmlNode = xmlConfigSection.SelectSingleNode("/configuration/" + configElementWrapperName + "/" + namespacePrefix +
                                                                ":" + configElementName, xmlNsMgr);
            // First form: the section nested as /configuration/<wrapper>/<element>, as in an
            // application .config file.
            if (xmlNode != null)
            {
                return xmlNode;
            }

            // try without the wrapper reference (assuming the configuration file is it's own custom file and not the main .config file)
            xmlNode = xmlConfigSection.SelectSingleNode("/" + namespacePrefix + ":" + configElementName, xmlNsMgr);

            // return our node, which may or may not be null
            return xmlNode;
        }

        /// <summary>
        /// gets the string value of an attribute
        /// </summary>
        /// <param name="xmlNode">the xml node</param>
        /// <param name="attributeName">the name of the attribute</param>
        /// <param name="defaultValue">the default if the attribute doesn't exist</param>
        /// <returns>string</returns>
        public static string GetAttributeValue(XmlNode xmlNode, string attributeName, string defaultValue)
        {
            // get the attribute
            XmlAttribute attribute = xmlNode.Attributes[attributeName];
            if (attribute != null)
            {
                // An attribute that is present but empty returns "", not the default.
                return attribute.Value;
            }

            // the attribute wasn't defined so return the default
            return defaultValue;
        }

        /// <summary>
        /// gets the bool value of an attribute
        /// </summary>
        /// <param name="xmlNode">the xml node</param>
        /// <param name="attributeName">the name of the attribute</param>
        /// <param name="defaultValue">the default if the attribute doesn't exist or can't be converted</param>
        /// <returns>bool</returns>
        public static bool GetBoolAttributeValue(XmlNode xmlNode, string attributeName, bool defaultValue)
        {
            // get the attribute
            XmlAttribute attribute = xmlNode.Attributes[attributeName];
            if (attribute == null)
            {
                return defaultValue;
            }

            // try to convert it, return the default if it fails
            bool newValue;
            // Boolean.TryParse accepts only "true"/"false" in any case, so "1" or "yes" fall back
            // to the default.
            if (!Boolean.TryParse(attribute.Value, out newValue))
            {
                return defaultValue;
            }

            return newValue;
        }

        /// <summary>
        /// gets the int value of an attribute
        /// </summary>
        /// <param name="xmlNode">the xml node</param>
        /// <param name="attributeName">the name of the attribute</param>
        /// <param name="defaultValue">the default if the attribute doesn't exist or can't be converted</param>
        /// <returns>int</returns>
        public static int GetIntAttributeValue(XmlNode xmlNode, string attributeName, int defaultValue)
        {
            // get the attribute
            XmlAttribute attribute = xmlNode.Attributes[attributeName];
            if (attribute == null)
            {
                return defaultValue;
            }

            // try to convert it, return the default if it fails
            int newValue;
            // Out-of-range numbers such as "99999999999" fail to parse and give the default
            // instead of overflowing.
            if (!Int32.TryParse(attribute.Value, out newValue))
            {
                return defaultValue;
            }

            return newValue;
        }

        /// <summary>
        /// gets the string value of an element's innertext
        /// </summary>
        /// <param name="xmlNode">the xml node</param>
        /// <param name="defaultValue">the default if the element doesn't exist</param>
        /// <returns>string</returns>
        public static string GetInnerText(XmlNode xmlNode, string defaultValue)
        {
            // return the default if this element doesn't exist or has child nodes
            if (xmlNode == null || HasChildNodes(xmlNode))
            {
                // An element holding only a text child is treated as a leaf; nested elements or
                // mixed content count as absent.
                return defaultValue;
            }

            // return the element's inner text
            return xmlNode.InnerText;
        }

        /// <summary>
        /// gets the int value of an element's innertext
        /// </summary>
        /// <param name="xmlNode">the xml node</param>
        /// <param name="defaultValue">the default to return if element doesn't exist, can't be converted to an int, or has child nodes</param>
        /// <returns>int</returns>
        public static int GetInnerInt(XmlNode xmlNode, int defaultValue)
        {
            // return the default if this element doesn't exist or has child nodes
            if (xmlNode == null || HasChildNodes(xmlNode))
            {
                // An empty element parses as no number and gives the default.
                return defaultValue;
            }

            // try to convert it, return the default if it fails
            int newValue;
            if (!Int32.TryParse(xmlNode.InnerText, out newValue))
            {
                return defaultValue;
            }

            return newValue;
        }

        /// <summary>
        /// gets the bool value of an element's innertext
        /// </summary>
        /// <param name="xmlNode">the xml node</param>
        /// <param name="defaultValue">the default to return if element doesn't exist, can't be converted to a bool or has child nodes</param>
        /// <returns>bool</returns>
        public static bool GetInnerBool(XmlNode xmlNode, bool defaultValue)
        {
            // return the default if this element doesn't exist or has child nodes
            if (xmlNode == null || HasChildNodes(xmlNode))
            {
                return defaultValue;
            }

            // try to convert it, return the default if it fails
            bool newValue;
            if (!Boolean.TryParse(xmlNode.InnerText, out newValue))
            {
                return defaultValue;
            }

            return newValue;
        }

        /// <summary>
        /// gets a list of string values from a nodelist
        /// </summary>
        /// <param name="xmlElements">the xml node list</param>
        /// <returns>List[string]</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static List<string> GetListOfString(XmlNodeList xmlElements)
        {
            List<string> list = new List<string>();

            // return an empty list if there are no items
            if (xmlElements == null || xmlElements.Count == 0)
            {
                // Elements with nested children are skipped silently, so the list can be shorter
                // than the node list.
                return list;
            }

            // get the string value of each element without child nodes and add it to the list
            foreach (XmlNode node in xmlElements)
            {
                if (!HasChildNodes(node))
                {
                    list.Add(node.InnerText);
                }
            }

            // return our list
            return list;
        }

        /// <summary>
        /// Determines whether a node has child nodes (not just a text node)
        /// </summary>
        /// <param name="aNode">The node.</param>
        /// <returns>
        ///   <c>true</c> if [has child nodes] [the specified a node]; otherwise, <c>false</c>.
        /// </returns>
        public static bool HasChildNodes(XmlNode aNode)
        {
            // True only for real structure: no children, or exactly one text child, returns false.
            // A CDATA or comment child counts as structure.
            return aNode.HasChildNodes && (aNode.ChildNodes.Count != 1 || aNode.ChildNodes[0].NodeType != XmlNodeType.Text);
        }
    }
}
