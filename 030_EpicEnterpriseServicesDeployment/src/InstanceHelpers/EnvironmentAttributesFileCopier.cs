/*
 * Copies an XML config file, handing the merge of the source and the existing destination
 * documents to an injected ICopyEnvironmentAttributesHelper.
 */
using System;
using System.IO;
using System.Xml;
using Epic.EnterpriseServices.ManagedDeployment;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class EnvironmentAttributesFileCopier : XmlSectionFileCopierBase
    {
        private readonly ICopyEnvironmentAttributesHelper _envAttributesHelper;

        public EnvironmentAttributesFileCopier(FileInfo source, string destination, ICopyEnvironmentAttributesHelper envAttributesHelper) : base(source, destination, new XmlFileCopyHelper())
        {
            _envAttributesHelper = envAttributesHelper ?? throw new ArgumentNullException(nameof(envAttributesHelper));
        }

        /// <summary>
        /// The helper's returned document becomes the merge result; this class adds no merge logic
        /// of its own.
        /// </summary>
        protected override XmlDocument MergeXml(XmlDocument sourceXml, XmlDocument destinationXml)
        {
            return _envAttributesHelper.MergeXml(sourceXml, destinationXml);
        }
    }
}
