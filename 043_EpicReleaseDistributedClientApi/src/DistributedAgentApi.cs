using System;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ClientApi
{
    /// <summary>
    /// The main entry point for the Distributed Agent API. Used to query install status
    /// of Satellite and remotely request updates for Applications that are subscribed.
    /// </summary>
    public class DistributedAgentApi
        : IDistributedAgentApi
    {
        #region Factory

        #region Fields

        /// <summary>
        /// Static so that every instance shares one domain through the same reference count.
        /// </summary>
        private static readonly AppDomainManager s_appDomainManager = new AppDomainManager();
        /// <summary>
        /// Records whether Enter succeeded, so Dispose calls Exit once per successful Enter even
        /// when no proxy was resolved.
        /// </summary>
        private readonly bool _appDomainHeld;
        private readonly IDistributedAgentApi _proxy;

        #endregion Fields

        #region API

        /// <summary>
        /// Attempts to get an implementation of the Distributed Agent API and returns true
        /// if an implementation was resolved. This is the entry point for the Distributed Agent API.
        /// </summary>
        /// <param name="api">The resolved implementation of the Distributed Agent API.</param>
        /// <returns>True when an implementation was resolved.</returns>
        public static bool TryGetDistributedAgentApi( out IDistributedAgentApi api )
        {
            var client = GetDistributedAgentApi();

            // A null proxy makes IsAgentInstalled return false, so any construction failure also
            // yields false here.
            if ( !client.IsAgentInstalled() )
            {
                //#DEV_NOTES - Will not have a valid proxy if Satellite isn't installed.
                api = null;
                return false;
            }

            api = client;
            return true;
        }

        /// <summary>
        /// Gets a new instance wrapping Satellite's proxy API. If Satellite is not installed,
        /// the returned object can still be used to query the installation status which will
        /// return false.
        /// </summary>
        /// <returns>An implementation of <see cref="IDistributedAgentApi"/>.</returns>
        public static IDistributedAgentApi GetDistributedAgentApi()
        {
            #region Implementation Notes

            /*
                NOTE: This method is relatively expensive. It may result in constructing a new AppDomain
                and resolving the proxy objects. An attempt is made to marshal the objects safely across
                the boundary and trap errors.
            */

            #endregion Implementation Notes

            return new DistributedAgentApi();
        }

        #endregion API
        #endregion Factory

        #region Constructors

        /// <summary>
        /// Never throws. Failures are logged and leave _proxy null, and every member treats that as
        /// an unavailable agent and returns a neutral default.
        /// </summary>
        private DistributedAgentApi()
        {
            try
            {
                var appDomain = s_appDomainManager.Enter();

                if ( appDomain != null )
                {
                    // Set before the proxy is resolved, so the domain reference is still released
                    // if resolution throws.
                    _appDomainHeld = true;
                    _proxy = CrossDomain.Marshaller.GetNewestSupportedProxy( appDomain );
                }
            }
            catch ( Exception ex )
            {
                Utils.WriteEventSafe( $@"An unhandled error occurred during {nameof( DistributedAgentApi )} construction, {ex}", System.Diagnostics.EventLogEntryType.Error );
                _proxy = null;
            }
        }

        #endregion Constructors

        #region Finalizer

        /// <summary>
        /// Passes false, so only the shared count drops and the domain is never unloaded from the
        /// finalizer.
        /// </summary>
        ~DistributedAgentApi()
        {
            Dispose( false );
        }

        #endregion Finalizer

        #region Interface Implementation

        bool IDistributedAgentApi.IsUpdateInProgress( Application app, string majorVersion )
        {
            if ( _proxy == null )
            {
                return false;
            }

            return _proxy.IsUpdateInProgress( app, majorVersion );
        }

        bool IDistributedAgentApi.IsAgentWaitingForApplicationClose( Application app, string majorVersion )
        {
            if ( _proxy == null )
            {
                return false;
            }

            return _proxy.IsAgentWaitingForApplicationClose( app, majorVersion );
        }

        /// <summary>
        /// Without an agent, the task completes at once with SatelliteNotFullyInstalled instead of
        /// faulting.
        /// </summary>
        Task<ForceUpdateResult> IDistributedAgentApi.RequestUpdateAsync( Application app, int millisecondsTimeout )
        {
            if ( _proxy == null )
            {
                return Task.FromResult( ForceUpdateResult.SatelliteNotFullyInstalled );
            }

            return _proxy.RequestUpdateAsync( app, millisecondsTimeout );
        }

        void IDistributedAgentApi.TriggerUpdateForApplication( Application app, int millisecondsTimeout )
        {
            if ( _proxy == null )
            {
                return;
            }

            _proxy.TriggerUpdateForApplication( app, millisecondsTimeout );
        }

        bool IDistributedAgentApi.IsAgentInstalled()
        {
            if ( _proxy == null )
            {
                return false;
            }

            // Within this class, only this member traps proxy exceptions, so the installation
            // check reports false instead of throwing.
            try
            {
                return _proxy.IsAgentInstalled();
            }
            catch ( Exception ex )
            {
                Utils.WriteEventSafe( $@"An unhandled error occurred when calling {nameof( IDistributedAgentApi.IsAgentInstalled )}, {ex}", System.Diagnostics.EventLogEntryType.Error );
                return false;
            }
        }

        string IDistributedAgentApi.GetInstalledVersion()
        {
            if ( _proxy == null )
            {
                return string.Empty;
            }

            return _proxy.GetInstalledVersion();
        }

        string IDistributedAgentApi.GetInstalledLocation()
        {
            if ( _proxy == null )
            {
                return string.Empty;
            }

            return _proxy.GetInstalledLocation();
        }

        public Guid GetAgentGuid()
        {
            if ( _proxy == null )
            {
                return Guid.Empty;
            }

            return _proxy.GetAgentGuid();
        }

        public string GetTelemetryAgentDataDirectory()
        {
            if ( _proxy == null )
            {
                return string.Empty;
            }

            return _proxy.GetTelemetryAgentDataDirectory();
        }

        public void Dispose()
        {
            Dispose( true );
            // The reference has already been released, so the finalizer must not call Exit a
            // second time.
            GC.SuppressFinalize( this );
        }

        #region Dispose Logic

        private bool _wasDisposed;

        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so the shared count drops only once per
            // instance.
            if ( _wasDisposed )
            {
                return;
            }

            _wasDisposed = true;

            if ( disposing )
            {
                _proxy?.Dispose();
            }

            if ( _appDomainHeld )
            {
                s_appDomainManager.Exit( disposing );
            }
        }

        #endregion Dispose Logic

        #endregion Interface Implementation
    }
}
