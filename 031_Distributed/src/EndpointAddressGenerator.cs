using System;

namespace Epic.EnterpriseServices.Distributed
{
    /// <summary>
    /// Builds the address of an Interconnect instance's connectivity endpoint on a host: the JSON health check (the new
    /// endpoint) or the SOAP connectivity service, over HTTPS or HTTP.
    /// </summary>
    internal class EndpointAddressGenerator
    {
        internal const string HealthCheckPath = "Services/Connectivity/HealthCheck";
        internal const string ConnectivityServicePath = "Services/Connectivity/ConnectivityServices2014.svc";

        private readonly string _host;
        private readonly string _instanceName;
        private readonly bool _useHttps;
        private readonly bool _useNewEndpoint;

        public EndpointAddressGenerator(string host, string instanceName, bool useHttps, bool useNewEndpoint)
        {
            if (string.IsNullOrEmpty(host)) throw new ArgumentNullException(nameof(host));
            if (string.IsNullOrEmpty(instanceName)) throw new ArgumentNullException(nameof(instanceName));
            _host = host;
            _instanceName = instanceName;
            _useHttps = useHttps;
            _useNewEndpoint = useNewEndpoint;
        }

        /// <summary>The address on the scheme's default port; a caller with the site's bindings may change it.</summary>
        public UriBuilder GenerateUrl()
        {
            return new UriBuilder
            {
                Scheme = _useHttps ? Uri.UriSchemeHttps : Uri.UriSchemeHttp,
                Host = _host,
                Path = _instanceName + "/" + (_useNewEndpoint ? HealthCheckPath : ConnectivityServicePath)
            };
        }
    }
}
