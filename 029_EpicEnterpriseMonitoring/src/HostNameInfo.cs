namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// Pairs a resolved FQDN with a short machine name; callers use GetMostSpecificHostName to pick
    /// one.
    /// </summary>
    internal class HostNameInfo : IHostNameInfo
    {
        public HostNameInfo(string fullyQualifiedDomainName, string machineName)
        {
            // A null FQDN becomes empty so the fallback below applies. MachineName is stored as
            // given and may be null.
            FullyQualifiedDomainName = fullyQualifiedDomainName ?? string.Empty;
            MachineName = machineName;
        }

        /// <summary>Hosts fully qualified domain name.</summary>
        public string FullyQualifiedDomainName { get; }

        /// <summary>Hosts Machine Name</summary>
        public string MachineName { get; }

        /// <summary>Encapsulates what represents host within the system, preferring FQDN over local machine.</summary>
        public string GetMostSpecificHostName()
        {
            // preferred option
            if (!string.IsNullOrWhiteSpace(FullyQualifiedDomainName))
                return FullyQualifiedDomainName;

            // Fall back to machine name, e.g. if alias cannot be resolved.
            return MachineName;
        }
    }
}
