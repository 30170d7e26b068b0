using System;
using System.Collections.Generic;
using System.ServiceModel;

using epicsystemscom.Interconnect._2014.Services.Connectivity;

namespace Epic.EnterpriseServices.Distributed
{
    /// <summary>
    /// Asks an instance's SOAP connectivity service on this machine for its connectivity test: over HTTPS first, then,
    /// when that call fails, over HTTP.
    /// </summary>
    internal class ConnectivityServiceHealthCheckSecureFallback
    {
        private readonly string _instanceName;
        private readonly bool _throwExceptionOnFailure;

        /// <param name="instanceName">The instance whose service is asked.</param>
        /// <param name="throwExceptionOnFailure">
        /// True: an unsuccessful result counts as a failed call (the next scheme is tried). False: the first answer is
        /// returned, successful or not. Either way, when no call answers, their exceptions are thrown together.
        /// </param>
        public ConnectivityServiceHealthCheckSecureFallback(string instanceName, bool throwExceptionOnFailure)
        {
            if (string.IsNullOrEmpty(instanceName)) throw new ArgumentNullException(nameof(instanceName));
            _instanceName = instanceName;
            _throwExceptionOnFailure = throwExceptionOnFailure;
        }

        public CacheCommTestResult Run()
        {
            var exceptions = new List<Exception>();
            foreach (var useHttps in new[] { true, false })
            {
                var address = new EndpointAddressGenerator("localhost", _instanceName, useHttps, false).GenerateUrl().Uri;
                var binding = new BasicHttpBinding(useHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
                var client = new ConnectivityServices2014Client(binding, new EndpointAddress(address));
                try
                {
                    var result = client.GetConnectivityInformation();
                    client.Close();
                    if (result.Success || !_throwExceptionOnFailure)
                    {
                        return result;
                    }

                    exceptions.Add(new InvalidOperationException(result.Message));
                }
                catch (Exception exception)
                {
                    client.Abort();
                    exceptions.Add(exception);
                }
            }

            throw new AggregateException(exceptions);
        }
    }
}
