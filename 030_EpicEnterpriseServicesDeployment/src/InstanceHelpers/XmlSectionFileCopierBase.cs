/*
 * Base class for copiers that keep an existing destination file and merge selected XML sections
 * from the source into it. When no destination exists, the source is copied as is. The protected
 * helpers forward to an injected IXmlFileCopyHelper, which does the section-level merging and
 * copying for subclasses.
 */
using System.IO;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.Release.IO;
using System.Xml;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal abstract class XmlSectionFileCopierBase : InstanceFileCopierBase
    {
        private readonly IXmlFileCopyHelper _xmlHelper;

        protected XmlSectionFileCopierBase(FileInfo source, string destination, IXmlFileCopyHelper xmlHelper)
            : base(source, destination)
        {
            _xmlHelper = xmlHelper ?? throw new System.ArgumentNullException(nameof(xmlHelper));
        }

        /// <summary>
        /// When the destination exists, both files are loaded, the subclass merges them, and the
        /// returned document overwrites the destination; otherwise it is a plain file copy.
        /// </summary>
        public override void Copy()
        {
            if(File.Exists(Destination)) {
                var sourceXml = new XmlDocument();
                sourceXml.Load(Source.FullName);
                var destinationXml = new XmlDocument();
                destinationXml.Load(Destination);
                                
                var result = MergeXml(sourceXml, destinationXml);
                // Saves whatever MergeXml returns, so a subclass must return the document that
                // holds the merged result.
                result.Save(Destination);
            } else {
                FileSystemOperations.RobustFileCopy(Source.FullName, Destination);
            }

        }
        /// <summary>
        /// Receives the parsed source first and the existing destination second, and returns the
        /// document to write to the destination.
        /// </summary>
        protected abstract XmlDocument MergeXml(XmlDocument stagingXml, XmlDocument destinationXml);

        protected void MergeXmlSections(string sectionPath, XmlDocument sourceXml, XmlDocument destinationXml)
        {
            _xmlHelper.MergeXmlSections(sectionPath, sourceXml, destinationXml);
        }

        protected void CopyXmlSection(string sectionPath, XmlDocument sourceXml, XmlDocument destinationXml)
        {
            _xmlHelper.CopyXmlSection(sectionPath, sourceXml, destinationXml);
        }

        protected void CopyXmlAttribute(string sectionPath, string attributeName, XmlDocument sourceXml, XmlDocument destinationXml)
        {
            _xmlHelper.CopyXmlAttribute(sectionPath, attributeName, sourceXml, destinationXml);
        }
    }
}
