using System;
using System.Collections.Generic;
using System.Xml;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Readers return the caller's default on a missing node or attribute and on unparsable text,
    /// rather than throwing.
    /// </summary>
    internal static class XmlHelper
    {
		/// <summary>
		/// Opens and locates the configuration node.  The method will first look for the configuration element directly under the configuration section, then as a child of the specified
		/// configuration section wrapper name.
		/// </summary>
		/// <param name="configurationFile">The configuration filename.</param>
		/// <param name="configElementName">The name of the element containing configuration information.</param>
		/// <param name="configElementNamespace">The namespace of the configuration element.</param>
		/// <param name="namespacePrefix">A short name for the namespace that can be used to store and retrieve elements.</param>
		/// <param name="configElementWrapperName">The name of the element containing the configuration element.</param>
		/// <param name="xmlNsMgr">The namespace manager used to retrieve the data.</param>
		/// <returns>The locate configuration element if it exists.</returns>
		/// <exception cref="DorroRio.Communication.Exceptions.ConfigurationException">DorroRio 15008 error was encountered opening the configuration file.</exception>
        /// <exception cref="ConfigurationException">Failed to load the configuration file.</exception>
		public static XmlNode LocateConfigNode(string configurationFile, string configElementName, string configElementNamespace, string namespacePrefix, string configElementWrapperName, out XmlNamespaceManager xmlNsMgr)
		{
            XmlDocument configDoc = new XmlDocument();

            try
            {
                // Any load failure, whether a missing file, malformed XML or denied access, is
                // rethrown as ConfigurationException with code "15008". The message names the
                // file.
                configDoc.Load(configurationFile);
            }
            catch (Exception ex)
            {
                throw new ConfigurationException(string.Format(Resources.XmlHelper_FailedToLoadConfigurationFile, configurationFile, ex.Message), ex, "15008");
            }


			xmlNsMgr = new XmlNamespaceManager(configDoc.NameTable);
			// XPath 1.0 matches namespaced elements only through a bound prefix. Unprefixed steps
			// such as "configuration" match only elements in no namespace.
			xmlNsMgr.AddNamespace(namespacePrefix, configElementNamespace);

			// Check for the new configuration format using an ECF section in the configuration area.  If this is provided we will assume there is no
			// Config Wrapper on the section.
			XmlNode configNode = configDoc.SelectSingleNode("/configuration/" + configElementWrapperName + "/" + namespacePrefix + ":" + configElementName, xmlNsMgr);
			if (configNode != null)
				return configNode;

			// Check for the legacy format with the XML file referencing the configuration area.
			configNode = configDoc.SelectSingleNode("/" + namespacePrefix + ":" + configElementName, xmlNsMgr);

			// Null when neither layout is found; callers must handle that.
			return configNode;
		}

		public static string GetAttributeValue(XmlNode xmlNode, string attributeName, string defaultValue)
		{
			XmlAttribute xmlAttribute = xmlNode.Attributes[attributeName];
			// An attribute that is present but empty returns "", not the default.
			if (xmlAttribute != null)
				return xmlAttribute.Value;
			return defaultValue;
		}

		public static bool GetBoolAttributeValue(XmlNode xmlNode, string attributeName, bool defaultValue)
		{
			XmlAttribute xmlAttribute = xmlNode.Attributes[attributeName];
			if (xmlAttribute == null)
				return defaultValue;

			bool value;
			// bool.TryParse accepts "true"/"false" in any case with surrounding whitespace. "1" or
			// "yes" give the default.
			if (!bool.TryParse(xmlAttribute.Value, out value))
				return defaultValue;

			return value;
		}

		public static int GetIntAttributeValue(XmlNode xmlNode, string attributeName, int defaultValue)
		{
			XmlAttribute xmlAttribute = xmlNode.Attributes[attributeName];
			if (xmlAttribute == null)
				return defaultValue;

			int value;
			// int.TryParse rejects decimals ("80.0") and out-of-range values ("99999999999"), so
			// both give the default.
			if (!int.TryParse(xmlAttribute.Value, out value))
				return defaultValue;

			return value;
		}

		/// <summary>
		/// Gets the inner text of an XML node if it has no children.
		/// </summary>
		/// <param name="xmlNode">The node to extract information from.</param>
		/// <param name="defaultValue">The default value to return if no node or no inner text exists..</param>
		/// <returns>The text contained in this node, or the default value if it could not be retrieved.</returns>
		public static string GetInnerText(XmlNode xmlNode, string defaultValue)
		{
			// An element with element children returns the default instead of its concatenated
			// text. An empty element returns "".
			if (xmlNode == null || HasChildNodes(xmlNode))
				return defaultValue;

			return xmlNode.InnerText;
		}

		public static int GetInnerInt(XmlNode xmlNode, int defaultValue)
		{
			if (xmlNode == null || HasChildNodes(xmlNode))
				return defaultValue;

			int value;
			if (!int.TryParse(xmlNode.InnerText, out value))
				return defaultValue;

			return value;
		}

        public static TEnum GetInnerEnum<TEnum>(XmlNode xmlNode, Type enumType, TEnum defaultValue) where TEnum : struct, Enum
		{
			if (xmlNode == null || HasChildNodes(xmlNode))
				return defaultValue;

		    // Enum.TryParse also accepts numeric text such as "7" and comma lists. IsDefined
		    // rejects values that do not exactly equal a named member, so those give the default.
		    if (Enum.TryParse<TEnum>(xmlNode.InnerText, out var value) && Enum.IsDefined(enumType, value))
				return value;
			return defaultValue;
		}

		public static bool GetInnerBool(XmlNode xmlNode, bool defaultValue)
		{
			if (xmlNode == null || HasChildNodes(xmlNode))
				return defaultValue;

			bool value;
			if (!bool.TryParse(xmlNode.InnerText, out value))
				return defaultValue;

			return value;
		}

		/// <summary>
		/// Extracts a list of strings from the xml node if there was more than one entry.
		/// </summary>
		/// <param name="xmlElements">The node to extract the string list form.</param>
		/// <returns>The list of extracted strings.</returns>
		public static List<string> GetListOfString(XmlNodeList xmlElements)
		{
			List<string> returnVal = new List<string>();
			// Always returns a list, never null.
			if (xmlElements == null || xmlElements.Count == 0)
				return returnVal;

			// Elements with structured content are skipped silently, so the result can be shorter
			// than xmlElements. Empty elements contribute "".
			foreach (XmlNode node in xmlElements)
			{
				// If this node has 1 child and it's a text node, we just want the inner text (and not include this node).
				if (!HasChildNodes(node))
					returnVal.Add(node.InnerText);
			}

			return returnVal;
		}

		/// <summary>
		/// Determines if the XML node contains any child nodes.  The caller wants to only croll text nodes in many cases.
		/// </summary>
		/// <param name="aNode">The node to check for children.</param>
		/// <returns><c>true</c> if we found a child which is not a text node, <c>false</c> otherwise.</returns>
		public static bool HasChildNodes(XmlNode aNode)
		{
			// Returns true for more than one child or a single non-Text child. Example: "<a>5</a>"
			// gives false; "<a><![CDATA[5]]></a>" and "<a>5<!--x--></a>" give true, so callers
			// fall back to their defaults.
			if (!aNode.HasChildNodes)
				return false;

			return aNode.ChildNodes.Count != 1 || (aNode.ChildNodes[0].NodeType != XmlNodeType.Text);
		}
    }
}
