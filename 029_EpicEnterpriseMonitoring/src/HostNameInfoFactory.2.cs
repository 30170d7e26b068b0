using System;
using System.Net;

namespace Epic.EnterpriseMonitoring
{
    internal class HostNameInfoFactory : IHostNameInfoFactory
    {
        /// <summary>
        /// Gets an IHostNameInfo instance that wraps the gethostname and getfqdn.
        /// If the fully qualified domain name cannot be resolved, only the given host name is used.
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="hostName"/> is null or white.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="hostName"/> is longer than 255 characters.</exception>
        public IHostNameInfo GetHostNamesOf(string hostName)
        {
            if (string.IsNullOrWhiteSpace(hostName))
            {
                throw new ArgumentNullException( nameof(hostName) );
            }
            // 255 characters is the maximum DNS name length.
            if (hostName.Length > 255)
            {
                throw new ArgumentOutOfRangeException( nameof(hostName), $"HostName cannot exceed 255 characters. Was {hostName.Length}." );
            }
            string fullyQualifiedDomainName = string.Empty;
            string machineName = hostName;
            try
            {
                // Any resolution failure, such as a SocketException, leaves the FQDN empty so the
                // caller still gets a usable name.
                fullyQualifiedDomainName = GetFqdn(hostName);
            }
            catch (Exception)
            {
                // Do nothing. Fall back to the local hostname value only.
            }
            if (!string.IsNullOrWhiteSpace(fullyQualifiedDomainName))
            {
                //allowing the static analysis issue to prevent null reference error since nullable string from split 
                machineName = fullyQualifiedDomainName.Split(new[] { '.' })?[0];
            }
            else
            {
                // Without a resolved FQDN, the input is kept as given, even if it already holds
                // dots.
                machineName = hostName;
            }
            return new HostNameInfo( fullyQualifiedDomainName, machineName );
        }

        /// <summary>
        /// Wraps Dns.GetHostEntry(hostName).HostName in a virtual method for unit testing.
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="hostName"/> is null or empty.</exception>
        /// <exception cref="System.Net.Sockets.SocketException">An error was encountered when resolving the hostName parameter.</exception>
        public virtual string GetFqdn(string hostName)
        {
            // The method is virtual so tests can override it and avoid real DNS lookups.
            return Dns.GetHostEntry(hostName).HostName ?? string.Empty;
        }

    }
}
