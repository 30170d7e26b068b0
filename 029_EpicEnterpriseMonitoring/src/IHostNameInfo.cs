/*
 * Internal abstractions that resolve a host name to its fully qualified domain name and machine
 * name, created through a factory.
 */
namespace Epic.EnterpriseMonitoring
{
    internal interface IHostNameInfoFactory
    {
        IHostNameInfo GetHostNamesOf(string hostName);

        string GetFqdn(string hostName);
    }

    internal interface IHostNameInfo
    {
        string FullyQualifiedDomainName { get; }

        string MachineName { get; }

        string GetMostSpecificHostName();
    }
}
