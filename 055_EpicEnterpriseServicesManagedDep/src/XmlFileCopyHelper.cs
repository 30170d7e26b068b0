using System;
using System.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment
{
    
    /// <summary>
    /// Helper methods to copy XmlNodes based on a sectionPath XPathString from one XmlDocument to another.
    /// </summary>
    public class XmlFileCopyHelper : IXmlFileCopyHelper
    {
        /// <summary>
        /// Copy the matching section from the source document to the destination document.
        /// </summary>
        /// <param name="sectionPath">The XPath query to find the tools to copy</param>
        /// <param name="sourceXml">Document to copy values from</param>
        /// <param name="destinationXml">Document to copy values to</param>
        public void MergeXmlSections(string sectionPath, XmlDocument sourceXml, XmlDocument destinationXml)
        {
            // A relative sectionPath is resolved from each document's root element, and only the
            // first match is used.
            XmlNode sourceSectionNode = sourceXml.DocumentElement.SelectSingleNode(sectionPath);
            if (sourceSectionNode == null)
            {
                // With no source section, the destination is left unchanged.
                return;
            }

            XmlNode destinationSectionNode = destinationXml.DocumentElement.SelectSingleNode(sectionPath);
            if (destinationSectionNode == null)
            {
                // This method never adds a missing section; CopyXmlSection does that.
                return;
            }

            // The node belongs to the source document, so it must be deep-imported before it can
            // be inserted into the destination.
            XmlNode importedNode = destinationXml.ImportNode(sourceSectionNode, true);
            // The whole destination section is replaced, so attributes and children that exist
            // only in the destination are lost.
            destinationSectionNode.ParentNode.ReplaceChild(importedNode, destinationSectionNode);
        }

        /// <summary>
        /// Copy the matching section from the source document to the destination document, adding it if it doesn't exist.
        /// </summary>
        public void CopyXmlSection(string sectionPath, XmlDocument sourceXml, XmlDocument destinationXml)
        {
            XmlNode destinationSectionNode = destinationXml.DocumentElement.SelectSingleNode(sectionPath);
            
            // If we have the node, defer to the more simple MergeSections helper
            if (destinationSectionNode != null)
            {
                // An existing section is replaced wholesale rather than merged.
                MergeXmlSections(sectionPath, sourceXml, destinationXml);
                return;
            }

            // Get the node name from the section path
            string[] pathElements = sectionPath.Split('/');
            // For example, "a/b/c" gives name "c" and a length of 2 including its slash, so the
            // parent is "a/b". A single segment "c" uses "." for the root element.
            string sectionNodeName = pathElements[pathElements.Length - 1];
            int nodeNameLength = sectionNodeName.Length + 1;
            
            // Get the parent node XPath
            string sectionParentXPath = pathElements.Length > 1 ? sectionPath.Substring(0, sectionPath.Length - nodeNameLength) : ".";

            // Check to see the parent node exists, else return
            XmlNode destinationParentSectionNode = destinationXml.DocumentElement.SelectSingleNode(sectionParentXPath);
            // Intermediate nodes are never created, so the parent must already exist.
            if (destinationParentSectionNode == null)
            {
                return;
            }

            // Get the source node to be added. If we don't have one, return.
            XmlNode sourceSectionNode = sourceXml.DocumentElement.SelectSingleNode(sectionPath);
            if (sourceSectionNode == null)
            {
                return;
            }

            // Add the source node to the destination document, and return.
            XmlNode importedNode = destinationXml.ImportNode(sourceSectionNode, true);
            // The imported section is appended as the parent's last child.
            destinationParentSectionNode.AppendChild(importedNode);
            return;
        }

        /// <summary>
        /// Copy an attribute of the node specified by sectionPath from the source document to the destination document.
        /// </summary>
        /// <param name="sectionPath">XPath query to node for which to copy attribute</param>
        /// <param name="attributeName">The name of the attribute to copy</param>
        /// <param name="sourceXml">Document to copy values from</param>
        /// <param name="destinationXml">Document to copy values to</param>
        public void CopyXmlAttribute(string sectionPath, string attributeName, XmlDocument sourceXml, XmlDocument destinationXml)
        {
            XmlNode sourceSectionNode = sourceXml.DocumentElement.SelectSingleNode(sectionPath);
            if (sourceSectionNode == null)
            {
                return;
            }

            XmlNode destinationSectionNode = destinationXml.DocumentElement.SelectSingleNode(sectionPath);
            if (destinationSectionNode == null)
            {
                // With no destination node, the whole source section is copied, not just the one
                // attribute, provided its parent exists.
                CopyXmlSection(sectionPath, sourceXml, destinationXml);
                return;
            }

            // The attribute is removed before the source is checked, so a missing source attribute
            // deletes it from the destination.
            destinationSectionNode.Attributes.RemoveNamedItem(attributeName);

            XmlAttribute sourceAttributeNode = sourceSectionNode.Attributes[attributeName];
            if (sourceAttributeNode == null)
            {
                return;
            }

            XmlAttribute destinationAttributeNode = destinationXml.CreateAttribute(attributeName);
            destinationAttributeNode.Value = sourceAttributeNode.Value;
            // The re-added attribute goes to the end of the node's attribute list.
            destinationSectionNode.Attributes.Append(destinationAttributeNode);
        }
    }
}
