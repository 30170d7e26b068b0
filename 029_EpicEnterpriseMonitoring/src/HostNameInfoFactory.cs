using System;
using System.Net;

namespace Epic.EnterpriseMonitoring
{
    internal class HostNameInfoFactory : IHostNameInfoFactory
    {
        /// <inheritdoc />
        public IHostNameInfo GetHostNamesOf(string hostName)
        {
            // See: https://docs.microsoft.com/en-us/windows/win32/api/winsock/nf-winsock-gethostname
            // The maximum total size of the computer's fully qualified domain name is 255 bytes
            const int maxDnsHostNameSize = 255;

            // An empty or whitespace name also throws ArgumentNullException, not
            // ArgumentException.
            if (string.IsNullOrWhiteSpace(hostName)) throw new ArgumentNullException(nameof(hostName));
            // The limit is checked in characters, not bytes.
            if (hostName.Length > maxDnsHostNameSize) throw new ArgumentOutOfRangeException($"HostName cannot exceed 255 characters. Was {hostName.Length}.");


            // However, the standard guarantees that within the local domain,
            // the early parts of the names will not conflict.Thus, it is usual
            // for programs to search those parts at first, preferring names
            // found there to those found by a search going up through the domain
            // hierarchy    
            var mostSpecificHostName = string.Empty;
            var machineName = hostName;
            // Any lookup failure is swallowed: the FQDN stays empty and the input is used as the
            // machine name.
            try
            {
                mostSpecificHostName = GetFqdn(hostName);
            }
            catch (Exception)
            {
                // ignore
            }

            if (!string.IsNullOrWhiteSpace(mostSpecificHostName))
            {
                // FQDN, first segment is the machine name.
                machineName = mostSpecificHostName.Split(new[] { '.' })?[0];
            }
            else
            {
                // local name, first segment is local most hostname.
                machineName = hostName;
            }

            return new HostNameInfo(mostSpecificHostName, machineName);
        }

        /// <summary>
        /// Virtual method exposed to allow mocking the Dns class for unit testing purposes.
        /// </summary>
        /// <param name="hostName">The hostname to look up.</param>
        /// <returns>Full hostname of the hostname provided.</returns>
        public virtual string GetFqdn(string hostName)
        {
            // Virtual so tests can replace the DNS lookup; Dns.GetHostEntry can throw, for example
            // SocketException when the name does not resolve.
            return Dns.GetHostEntry(hostName).HostName ?? string.Empty;
        }
    }
}
