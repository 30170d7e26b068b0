using System;
using System.IO;
using System.Security.Policy;

namespace Epic.Release.Distributed.ClientApi.CrossDomain
{
    /// <summary>
    /// Internal API implementation that provides safe cross AppDomain marshalling capabilities. This
    /// centralizes the Satellite AppDomain construction and management as well as provides
    /// an API for constructing strongly typed proxy implementations from the satellite AppDomain.
    /// </summary>
    internal static class Marshaller
    {
        #region Fields

        private static readonly object _lock = new object();

        /// <summary>
        /// One adapter is shared by all API instances. It is cleared when the domain unloads, so a
        /// new domain gets a fresh proxy.
        /// </summary>
        private static IDistributedAgentApi _singletonAgent;

        #endregion Fields

        #region API

        /// <summary>
        /// Attempts to build an AppDomain for Satellite. Will return false if no AppDomain could be constructed.
        /// </summary>
        /// <param name="appDomain">The provisioned Satellite AppDomain.</param>
        /// <returns>True when an AppDomain has been successfully provisioned.</returns>
        public static bool TryGetAppDomain( out AppDomain appDomain )
        {
            #region Implementation Notes

            /*
                Decided it was probably wise to make a two step provisioning function as Satellite's
                install location is somewhat stable and there isn't complex environment conditions that
                have to be tested. It also simplifies memory management from AppDomainManager which utilizes
                AppDomain exiting upon success as signaling.
            */

            #endregion Implementation Notes

            if ( !Utils.TryGetLocation( out var path ) )
            {
                // Without a registry location no domain is attempted. Any error has already been
                // logged by TryGetLocation.
                appDomain = null;
                return false;
            }

            return TryGetAppDomain( path, out appDomain );
        }

        private static bool TryGetAppDomain( string path, out AppDomain appDomain )
        {
            try
            {
                // Creation errors, such as an invalid path, are logged and reported as false and
                // never thrown.
                appDomain = CreateSatelliteDomain( path );
                return true;
            }
            catch ( Exception ex )
            {
                Utils.WriteEventSafe( $@"An error occurred when creating an AppDomain for Satellite {ex}", System.Diagnostics.EventLogEntryType.Error );
                appDomain = null;
                return false;
            }
        }

        /// <summary>
        /// Constructs an AppDomain for Satellite. The Satellite Directory is force shadow copied
        /// into the newly constructed AppDomain, preventing issues with effecting the Client's
        /// AppDomain from a Framework perspective.
        /// </summary>
        /// <param name="path">The path to the Satellite.exe file.</param>
        /// <returns>The AppDomain for Satellite.</returns>
        private static AppDomain CreateSatelliteDomain( string path )
        {
            #region Additional Notes

            /*
                Implementation notes that may be of interest:
                1) The AppDomainManager-relevant properties in AppDomainSetup are explicitly cleared,
                as setting them can cause problems with making CreateInstance calls.
            */

            #endregion Additional Notes

            var directory = new FileInfo( path ).Directory.FullName;

            // Both the application base and the shadow-copy directory are the agent's folder, so
            // its assemblies load from copies instead of the installed files. ShadowCopyFiles
            // expects the string "true".
            var setup = new AppDomainSetup
            {
                AppDomainManagerAssembly = string.Empty,
                AppDomainManagerType = string.Empty,
                ShadowCopyDirectories = directory,
                ShadowCopyFiles = bool.TrueString.ToLowerInvariant(),
                ApplicationBase = directory
            };

            // Null evidence gives the new domain the evidence of the current domain.
            return AppDomain.CreateDomain( "KuiperDomain", (Evidence)null, setup );
        }

        /// <summary>
        /// Unloads a previously constructed AppDomain and traps exceptions.
        /// </summary>
        /// <param name="appDomain">The appDomain to be disposed.</param>
        public static void DisposeSatelliteDomain( AppDomain appDomain )
        {
            // The cache is cleared before unloading, so no later caller receives an adapter bound
            // to the unloaded domain.
            lock ( _lock )
            {
                _singletonAgent = null;
            }

            try
            {
                // Unload can throw, for example when a thread in the domain will not stop. The
                // error is only logged as a warning, since the caller has already dropped its
                // reference.
                AppDomain.Unload( appDomain );
            }
            catch ( Exception ex )
            {
                Utils.WriteEventSafe( $"An error occurred when attempting to unload the Satellite AppDomain:\r\n{ex}", System.Diagnostics.EventLogEntryType.Warning );
            }
        }

        /// <summary>
        /// Constructs and returns a supported <see cref="IDistributedAgentApi"/> from a Satellite appDomain.
        /// </summary>
        /// <param name="appDomain">An AppDomain for Satellite.</param>
        /// <returns>An implementation of <see cref="IDistributedAgentApi"/>.</returns>
        public static IDistributedAgentApi GetNewestSupportedProxy( AppDomain appDomain )
        {
            // Lock-free fast path. The check is repeated under the lock before anything is
            // created.
            if ( _singletonAgent != null )
            {
                return _singletonAgent;
            }

            // Created outside the lock, so concurrent callers may each build a discovery object,
            // but only the first adapter is kept.
            if ( !TryGetFactory( appDomain, out var factory ) )
            {
                return null;
            }

            lock ( _lock )
            {
                if ( _singletonAgent != null )
                {
                    return _singletonAgent;
                }

                // Only the version-1 contract is requested. A version-2 implementation also
                // satisfies it, and the adapter detects it later.
                if ( TryGetProxy( factory, out IDistributedProxy1 proxy1 ) )
                {
                    _singletonAgent = new DistributedAgentApiProxy1Adapter( proxy1 );
                }
            }

            if ( _singletonAgent == null )
            {
                Utils.WriteEventSafe( "Could not resolve any valid proxy", System.Diagnostics.EventLogEntryType.Error );
            }

            return _singletonAgent;
        }

        private static bool TryGetFactory( AppDomain appDomain, out DistributedProxyDiscovery factory )
        {
            try
            {
                // Creates the discovery object inside the agent domain and returns a remoting
                // proxy to it, because the type derives from MarshalByRefObject.
                factory = (DistributedProxyDiscovery)appDomain.CreateInstanceAndUnwrap( typeof( DistributedProxyDiscovery ).Assembly.FullName, typeof( DistributedProxyDiscovery ).FullName );
                return true;
            }
            catch ( Exception ex )
            {
                Utils.WriteEventSafe( $@"An error occurred when creating {nameof( DistributedProxyDiscovery )} from Satellite {ex}", System.Diagnostics.EventLogEntryType.Error );
                factory = null;
                return false;
            }
        }

        private static bool TryGetProxy<T>( DistributedProxyDiscovery factory, out T proxy )
        {
            try
            {
                // Composition errors, such as no matching export or several, are logged as
                // warnings and lead to a null adapter.
                proxy = factory.Get<T>();
                return true;
            }
            catch ( Exception ex )
            {
                Utils.WriteEventSafe( $"An error occurred when attempting to resolve a proxy from Satellite:\r\n{ex}", System.Diagnostics.EventLogEntryType.Warning );
                proxy = default( T );
                return false;
            }
        }

        #endregion API
    }
}
