/*
 * Gives callers in the same AppDomain the proxy's update request, install check, version and
 * location, with no remoting lease or synchronous wrapper. Each member forwards to
 * DistributedProxy2's internal members. RequestUpdateAsync hands back the proxy's task unchanged,
 * so callers await it instead of blocking on it.
 */
using System;
using System.Threading.Tasks;
using Epic.Release.Distributed.AppSync.CrossDomain;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.AppSync
{
    public class DistributedAgentApiDirect : IDistributedAgentApiDirect
    {
        private readonly DistributedProxy2 _proxy;

        public DistributedAgentApiDirect() : this(new DistributedProxy2())
        {
        }

        internal DistributedAgentApiDirect(DistributedProxy2 proxy)
        {
            _proxy = proxy ?? throw new ArgumentNullException(nameof(proxy));
        }

        Task<ForceUpdateResult> IDistributedAgentApiDirect.RequestUpdateAsync(Application app, TimeSpan timeout)
        {
            return _proxy.RequestUpdateAsync(app, timeout);
        }

        bool IDistributedAgentApiDirect.IsAgentInstalled() => _proxy.IsAgentInstalled();

        Version IDistributedAgentApiDirect.GetInstalledVersion() => _proxy.GetInstalledVersion();

        string IDistributedAgentApiDirect.GetInstalledLocation() => _proxy.GetInstalledLocation();
    }
}
