/*
 * Holds a host's fully qualified domain name and machine name, and returns the first one that is
 * not blank as the most specific name.
 */
namespace Epic.EnterpriseMonitoring
{
    internal class HostNameInfo : IHostNameInfo
    {
        public HostNameInfo(string fullyQualifiedDomainName, string machineName)
        {
            // A null name becomes empty here, while a null machine name stays null.
            FullyQualifiedDomainName = fullyQualifiedDomainName ?? string.Empty;
            MachineName = machineName;
        }

        public string FullyQualifiedDomainName { get; }

        public string MachineName { get; }

        public string GetMostSpecificHostName()
        {
            if (!string.IsNullOrWhiteSpace(FullyQualifiedDomainName))
            {
                return FullyQualifiedDomainName;
            }

            return MachineName;
        }
    }
}
