/*
 * Declares an XML configuration document that can report its deployment name.
 */
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.Deployment.ConfigurationDocuments
{
    internal interface IFacadeConfigurationDocument : IXmlConfigurationDocument
    {
        string GetDeploymentName();
    }
}
