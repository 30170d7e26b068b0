/*
 * Declares an XML net configuration document that returns a hostname and port for a named
 * deployment.
 */
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.Deployment.ConfigurationDocuments
{
    internal interface INetConfigurationDocument : IXmlConfigurationDocument
    {
        HostnameAndPort GetBasicEnvironmentConfiguration(string deploymentName);
    }
}
