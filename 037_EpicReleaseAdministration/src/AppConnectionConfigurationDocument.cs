/*
 * XML document for the application connection config file. It gives the file's path relative to an
 * install folder, plus XPath expressions for the shared connection provider's settings, all
 * written with the "ns" prefix.
 */
using Epic.Release.Xml;

namespace Epic.Release.Administration
{
    public sealed class AppConnectionConfigurationDocument : XmlConfigurationDocument
    {
        public const string RelativePath = @"\Config\AppConnection.config";
        public const string ServerDiscoveryUrl = "ns:ApplicationConnectionConfiguration/ns:SharedConnectionProvider/ns:ServerDiscoveryUrl";
        public const string WebServerMode = "ns:ApplicationConnectionConfiguration/ns:SharedConnectionProvider/ns:WebServerMode";
        public const string UseScpServer = "ns:ApplicationConnectionConfiguration/ns:SharedConnectionProvider/ns:UseScpServer";
        public const string Servers = "ns:ApplicationConnectionConfiguration/ns:SharedConnectionProvider/ns:Servers";
        public const string Server = "ns:ApplicationConnectionConfiguration/ns:SharedConnectionProvider/ns:Servers/ns:Server";

        public AppConnectionConfigurationDocument(string fileName) : base(fileName)
        {
            // Binding the "ns" prefix here is what lets the XPath constants above resolve; without
            // it none of the ns: paths would match.
            AddNamespace("ns", "http://FenveLia.com/Schemas/Foundations/2007-04/ECF/AppConnectionConfig");
        }
    }
}
