using Epic.Release.Distributed.ClientApi.CrossDomain;
using System;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ClientApi
{
    /// <summary>
    /// Simple adapter class. Will result in O(x) type conversions and array allocations
    /// for x calls. Hopefully the Framework will not be calling these many times a second.
    /// </summary>
    internal class DistributedAgentApiProxy1Adapter
        : IDistributedAgentApi
    {
        /// <summary>
        /// Adapts the synchronous, Version-typed version-1 proxy to the public interface, which
        /// uses strings and milliseconds.
        /// </summary>
        private readonly IDistributedProxy1 _proxy;

        public DistributedAgentApiProxy1Adapter( IDistributedProxy1 proxy )
        {
            _proxy = proxy;
        }

        string IDistributedAgentApi.GetInstalledLocation()
        {
            return _proxy.GetInstalledLocation();
        }

        string IDistributedAgentApi.GetInstalledVersion()
        {
            // Version.ToString prints only the components that were set, so 5.2 stays "5.2".
            return _proxy.GetInstalledVersion().ToString();
        }

        bool IDistributedAgentApi.IsAgentInstalled()
        {
            return _proxy.IsAgentInstalled();
        }

        bool IDistributedAgentApi.IsAgentWaitingForApplicationClose( Application app, string majorMinorVersion )
        {
            // A bare major such as "5" is read as 5.0. Null, blank or unparsable strings throw
            // before the proxy is called.
            var version = Utils.ParseWithSingleVersionsAllowed( majorMinorVersion );
            return _proxy.IsAgentWaitingForApplicationClose( app, version );
        }

        bool IDistributedAgentApi.IsUpdateInProgress( Application app, string majorMinorVersion )
        {
            var version = Utils.ParseWithSingleVersionsAllowed( majorMinorVersion );
            return _proxy.IsUpdateInProgress( app, version );
        }

        async Task<ForceUpdateResult> IDistributedAgentApi.RequestUpdateAsync( Application app, int millisecondsTimeout )
        {
            #region Implementation Notes

            /*
                The proxy API is synchronous. Yielding first lets the caller continue before
                the synchronous proxy call is made in the continuation.
            */

            #endregion Implementation Notes

            await Task.Yield();
            // Because this call runs after the yield, proxy exceptions surface through the
            // returned task. A value of 30000 becomes a 30-second TimeSpan.
            return await Task.Run( () => _proxy.RequestUpdate( app, TimeSpan.FromMilliseconds( millisecondsTimeout ) ) ).ConfigureAwait( false );
        }

        void IDistributedAgentApi.TriggerUpdateForApplication( Application app, int millisecondsTimeout )
        {
            _proxy.TriggerUpdateForApplication( app, TimeSpan.FromMilliseconds( millisecondsTimeout ) );
        }

        public Guid GetAgentGuid()
        {
            // Version-2 members work only when the resolved proxy also implements
            // IDistributedProxy2. Otherwise Guid.Empty is returned.
            if ( _proxy is IDistributedProxy2 proxy )
            {
                return proxy.GetAgentGuid();
            }
            return Guid.Empty;
        }

        public string GetTelemetryAgentDataDirectory()
        {
            if ( _proxy is IDistributedProxy2 proxy )
            {
                return proxy.GetTelemetryAgentDataDirectory();
            }
            return string.Empty;
        }

        /// <summary>
        /// The adapter is cached and shared by Marshaller, so it holds nothing of its own to
        /// release.
        /// </summary>
        public void Dispose()
        {
            // Nothing to do here
        }
    }
}
