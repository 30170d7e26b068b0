using System.Collections.Concurrent;

namespace Epic.EnterpriseMonitoring.Utilities
{
  /// <summary>
  /// Resolves the names a host is known by.
  /// </summary>
  internal interface IHostNameInfoFactory
  {

    IHostNameInfo GetHostNamesOf(string hostName);

    /// <summary>
    /// Returns only the fully qualified domain name for the given host name.
    /// </summary>
    string GetFqdn(string hostName);
  }

  /// <summary>
  /// Name forms of one host: FQDN and machine name.
  /// </summary>
  internal interface IHostNameInfo
  {
    string FullyQualifiedDomainName { get; }
    string MachineName { get; }

    /// <summary>
    /// Return the "most specific" (i.e. longest) version of the hostname.  Most of the time this will be the FQDN
    /// but when domain join is unavailable it might be the passed hostname.
    /// </summary>
    /// <returns>The most specific version of the host name.</returns>
    string GetMostSpecificHostName();
  }
}
