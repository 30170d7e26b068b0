using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment
{
    #region Definition: IXmlFileCopyHelper 
    /// <summary>
    /// The supported interface of a helper class that allows for copying of xml data from an XmlDocument source to a XmlDocument destination.
    /// </summary>
    public interface IXmlFileCopyHelper
    {
        /// <summary>
        /// The merging of two elements is defined as iterating the nodes of the specified section, which has three cases for each node in the section:
        /// 1. The source has this node named attributename and the value is different than the destination which this method then updates or appends the value in in the destination,
        /// 2. The source has this node but the destination does not and then this method creates that node in the destination,
        /// 3. The destination has this node and the source does not, this method does not do anything for that specific node.
        /// </summary>
        void MergeXmlSections(string sectionPath, System.Xml.XmlDocument sourceXml, XmlDocument destinationXml);

        /// <summary>
        /// Micro point method to copy a of a xmlsection as specified by sectionxpath between source and destination
        /// </summary>
        void CopyXmlSection(string sectionPath, System.Xml.XmlDocument sourceXml, System.Xml.XmlDocument destinationXml);

        /// <summary>
        /// Micro point method to copy a of a xmlsection as specified by sectionxpath between source and destination
        /// </summary>
        void CopyXmlAttribute(string sectionPath, string attributeName, System.Xml.XmlDocument sourceXml, System.Xml.XmlDocument destinationXml);
    }
    #endregion // Definition: IXmlFileCopyHelper 
}
