/*
 * Copies a config file into an instance, but when the destination already exists it merges only
 * four fixed sections from the staged file into it: microsoft.web.services2, system.serviceModel,
 * startup and runtime. The rest of the destination is left as it was. The merged document is
 * returned for the base class to save over the destination.
 */
using System.IO;
using Epic.EnterpriseServices.ManagedDeployment;
using System.Xml;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class NonConfigurableSectionsFileCopier : XmlSectionFileCopierBase
    {
        public NonConfigurableSectionsFileCopier(FileInfo source, string destination)
            : base(source, destination, new XmlFileCopyHelper())
        { }

        private const string MicrosoftWebServices2SectionPath = "/configuration/microsoft.web.services2";
        private const string SystemServiceModelSectionPath = "/configuration/system.serviceModel";
        private const string StartupSectionPath = "/configuration/startup";
        private const string RuntimeSectionPath = "/configuration/runtime";

        /// <summary>
        /// Each section is merged in turn into the same destination document, so later merges see
        /// the results of earlier ones; the staging document supplies the values.
        /// </summary>
        protected override XmlDocument MergeXml(XmlDocument stagingXml, XmlDocument destinationXml)
        {
            MergeXmlSections(MicrosoftWebServices2SectionPath, stagingXml, destinationXml);
            MergeXmlSections(SystemServiceModelSectionPath, stagingXml, destinationXml);
            MergeXmlSections(StartupSectionPath, stagingXml, destinationXml);
            MergeXmlSections(RuntimeSectionPath, stagingXml, destinationXml);
            return destinationXml;
        }
    }
}
