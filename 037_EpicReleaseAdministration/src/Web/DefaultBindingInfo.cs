/*
 * Represents a binding of the given protocol on all IP addresses, with no host name and that
 * protocol's default port.
 */
using System;
using System.Net;

namespace Epic.Release.Administration.Web
{
    internal class DefaultBindingInfo : IBindingInfo
    {
        public DefaultBindingInfo(string protocol)
        {
            if (string.IsNullOrEmpty(protocol))
            {
                throw new ArgumentException("'protocol' cannot be null or empty.", "protocol");
            }

            Protocol = protocol;
        }

        public string Protocol { get; private set; }

        public string Hostname => String.Empty;

        /// <summary>
        /// Built anew on each read, with the port taken from IisFunctions.GetDefaultPort for the
        /// stored protocol.
        /// </summary>
        public IPEndPoint EndPoint => new IPEndPoint(IPAddress.Any, IisFunctions.GetDefaultPort(Protocol));
    }
}
