/*
 * Copies a staged XML config over an existing one, merging the /configuration/epic.monitoring
 * section between the two documents.
 */
using System.IO;
using System.Xml;
using Epic.EnterpriseServices.ManagedDeployment;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class EpicMonitoringSectionFileCopier : XmlSectionFileCopierBase
    {
        private const string EpicMonitoringSectionPath = "/configuration/epic.monitoring";

        public EpicMonitoringSectionFileCopier(FileInfo source, string destination) : base(source, destination, new XmlFileCopyHelper())
        {
        }

        /// <summary>
        /// The section path and both documents go to the base class's MergeXmlSections, and the
        /// staging document, as left by that call, is returned as the result.
        /// </summary>
        protected override XmlDocument MergeXml(XmlDocument stagingXml, XmlDocument destinationXml)
        {
            MergeXmlSections(EpicMonitoringSectionPath, destinationXml, stagingXml);
            return stagingXml;
        }
    }
}
