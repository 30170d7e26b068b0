/*
 * Manages IIS application pools by name: it checks whether a pool exists, finds the pool behind a
 * site application, enables or disables a pool, and starts, stops, recycles or removes pools. Each
 * call opens its own server manager through the stored factory and disposes it before returning,
 * so no manager state carries over between calls. Start, stop and recycle each build a retry
 * runner and subscribe to it so that its messages flow out through this object. Enable commits the
 * auto-start change before starting the pool. Disable stops the pool first and clears auto-start
 * only if that stop succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Release.Diagnostics;
using Epic.Release.Text;
using Microsoft.Web.Administration;
using Epic.Release.Security;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Performs operations on Application Pools
    /// </summary>
    public class ApplicationPoolOperations : AutomationObservableBase, IApplicationPoolOperations
    {
        /// <summary>
        /// Creates a new server manager adapter for each operation; the runners built below receive
        /// the same factory, so they open their own managers as well.
        /// </summary>
        private readonly Func<IServerManagerAdapter> _serverManagerAdapterFactory;
        /// <summary>
        /// Passed to every runner so that the waits between retry attempts can be replaced through
        /// the internal constructor.
        /// </summary>
        private readonly ISleep _sleepProxy;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ApplicationPoolOperations() : this(ServerManagerAdapterFactory, new SleepProxy()) { }
        
        /// <summary>
        /// Internal constructor.  Needed for dependency injection of adapter and sleepProxy instance
        /// </summary>
        internal ApplicationPoolOperations(Func<IServerManagerAdapter> serverManagerAdapterFactory, ISleep sleepProxy)
        {
            _serverManagerAdapterFactory = serverManagerAdapterFactory ?? throw new ArgumentNullException(nameof(serverManagerAdapterFactory));
            _sleepProxy = sleepProxy ?? throw new ArgumentNullException(nameof(sleepProxy));
        }
        
        /// <summary>
        /// The public constructor uses this as its default factory; each call returns a new
        /// adapter, which callers dispose in their using blocks.
        /// </summary>
        private static IServerManagerAdapter ServerManagerAdapterFactory()
        {
            return new ServerManagerAdapter();
        }

        /// <summary>
        /// Behavior setting.  Changes how the class calling reacts.  Defaults to false.
        /// </summary>
        public bool IgnoreMissingApplicationPools { get; set; }

        /// <summary>
        /// Checks to see if application pool name provided exists
        /// </summary>
        public bool DoesApplicationPoolExist(string applicationPoolName)
        {
            using (IServerManagerAdapter manager = _serverManagerAdapterFactory())
            {
                // The out value is discarded, because only whether the lookup succeeded matters
                // here.
                if (manager.TryGetAppPool(applicationPoolName, out _))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Attempts to find the application pool name from a website and its application
        /// </summary>
        public bool TryGetAppPoolOfApplication(string websiteName, string applicationName, out string applicationPoolName)
        {
            // Set to null first so that every false return, including the exception path, leaves
            // the out value null.
            applicationPoolName = null;
            try
            {
                using (IServerManagerAdapter manager = _serverManagerAdapterFactory())
                {
                    if (!manager.TryGetSite(websiteName, out ISiteAdapter site))
                    {
                        return false;
                    }
                    // Application paths are looked up with a leading slash, so an applicationName
                    // of "api" becomes "/api" and an empty name becomes "/".
                    if (!site.TryGetApplication("/" + applicationName, out IApplicationAdapter app))
                    {
                        return false;
                    }
                    applicationPoolName = app.ApplicationPoolName;
                    return true;
                }
            }
            catch (Exception e)
            {
                // Any exception becomes a debug message and a false result, so a caller cannot
                // tell a failed lookup from a missing site or application.
                OnDebug("Exception in finding application pool: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Enables auto start on application pool and starts application pool.
        /// </summary>
        public void EnableApplicationPool(string applicationPoolName)
        {
            try
            {
                using (IServerManagerAdapter manager = _serverManagerAdapterFactory())
                {
                    if (manager.TryGetAppPool(applicationPoolName, out IApplicationPoolAdapter appPool))
                    {
                        // AutoStart is committed before the start attempt, so the setting is saved
                        // even if starting fails later.
                        appPool.AutoStart = true;
                        manager.CommitChanges();
                        OnVerbose($"Application pool with name {applicationPoolName} has been set to automatically start");
                    }
                    else
                    {
                        // A missing pool is only reported verbosely here. Start is still called
                        // below, and the runner reports the pool as an error unless
                        // IgnoreMissingApplicationPools is set.
                        OnVerbose($"Application pool with name {applicationPoolName} could not be found, and thus not set to automatically start");
                    }
                }
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetUnableToEnableApplicationPoolError(applicationPoolName, new LegacyObserverException(e.Message, e)));
                // Returning skips the start, so a pool whose auto-start could not be saved is not
                // started.
                return;
            }
            // The runner may sleep between attempts, and its success and failure lists are
            // discarded here.
            Start(new[] { applicationPoolName });
        }

        /// <summary>
        /// Disables auto start on application pool and attempts to stop the application pool
        /// </summary>
        public void DisableApplicationPool(string applicationPoolName)
        {
            // With warningOnFailure false, the runner reports a failed stop as an error.
            ApplicationPoolOperationResults result = Stop(new[] { applicationPoolName }, false);

            // Count == 1 holds only when the single named pool stopped or was already stopped. A
            // missing pool appears in neither list, so auto-start is left unchanged.
            if (result.ApplicationPoolsOperationSuccessful.Count == 1)
            { // success
                try
                {
                    // The runner's manager was disposed when Stop returned, so the pool is fetched
                    // again through a new manager. If the pool is not found, nothing is changed or
                    // logged.
                    using (IServerManagerAdapter manager = _serverManagerAdapterFactory())
                    {
                        if (manager.TryGetAppPool(applicationPoolName, out IApplicationPoolAdapter appPool))
                        {
                            appPool.AutoStart = false;
                            OnVerbose($"Application pool with name {applicationPoolName} has been set to be disabled");
                            manager.CommitChanges();
                        }
                    }
                }
                catch (Exception e)
                {
                    OnError(Knowledgebase.GetUnableToEnableApplicationPoolError(applicationPoolName, new LegacyObserverException(e.Message, e)));
                }
            }
        }

        /// <summary>
        /// Starts up application pool named and waits for it to go to the correct state.
        /// </summary>
        public ApplicationPoolOperationResults Start(IReadOnlyCollection<string> applicationPoolNames)
        {
            // The runner's messages are forwarded only while subscribed, and the subscription is
            // disposed after Run returns.
            ApplicationPoolOperationRetryRunner runner = GetStartAppPoolRunner(applicationPoolNames);
            using (SubscribeTo(runner))
            {
                return runner.Run();
            }
        }

        /// <summary>
        /// Gracefully stop down an IIS Application Pool
        /// </summary>
        public ApplicationPoolOperationResults Stop(IReadOnlyCollection<string> applicationPoolNames, bool warningOnFailure)
        {
            ApplicationPoolOperationRetryRunner runner = GetStopAppPoolRunner(applicationPoolNames, warningOnFailure);
            using (SubscribeTo(runner))
            {
                return runner.Run();
            }
        }

        /// <summary>
        /// Recycle an IIS Application Pool
        /// </summary>
        public void Recycle(IReadOnlyCollection<string> applicationPoolNames)
        {
            ApplicationPoolOperationRetryRunner runner = GetRecycleAppPoolRunner(applicationPoolNames);
            using (SubscribeTo(runner))
            {
                // The runner's results are discarded, so failures surface only through its
                // messages.
                runner.Run();
            }
        }

        /// <remarks>
        /// Callers are responsible for stopping the AppPool first if necessary.
        /// </remarks>
        public void RemoveIfNoApplicationsUsing(IReadOnlyCollection<string> applicationPoolNames)
        {
            // Candidates are pools that exist and are not used by any application on any site. A
            // lookup exception yields only the candidates collected before it.
            List<string> unusedApplicationPools = GetUnusedApplicationPools(applicationPoolNames);
            // success is false when any candidate could not be removed, and
            // removedApplicationPools lists the ones that were removed.
            bool success = IisFunctions.TryRemoveApplicationPools(unusedApplicationPools, out IEnumerable<string> removedApplicationPools);
            if (removedApplicationPools.Any())
                OnVerbose($"Removed application {StringFormatter.ChoosePlurality(removedApplicationPools.Count(), "pool", "pools")}: " + string.Join(", ", removedApplicationPools));
            if (!success)
            {
                // The failed pools are the candidates missing from the removed list; for example,
                // candidates A, B, C with A and C removed leaves B. They are logged only at debug
                // level.
                IEnumerable<string> failedApplicationPools = unusedApplicationPools.Except(removedApplicationPools);
                OnDebug($"Failed to remove application {StringFormatter.ChoosePlurality(failedApplicationPools.Count(), "pool", "pools")}: " + string.Join(", ", failedApplicationPools));
            }
        }

        /// <summary>
        /// Gets the EncapsulatedIdentityReference for the application pool identity type
        /// </summary>
        public EncapsulatedIdentityReference GetApplicationPoolUser(ProcessModelIdentityType applicationPoolIdentityType)
        {
            // The empty name is ignored for the built-in identity types; with SpecificUser it goes
            // to the account lookup.
            return GetApplicationPoolUser(applicationPoolIdentityType, string.Empty);
        }

        /// <summary>
        /// Gets the EncapsulatedIdentityReference for the application pool identity type  with the, optional, managed account name
        /// </summary>
        public EncapsulatedIdentityReference GetApplicationPoolUser(ProcessModelIdentityType applicationPoolIdentityType, string userName)
        {
            // Each built-in identity type maps to a fixed SID string and display name. Only
            // SpecificUser needs a directory lookup, and any other value throws
            // NotSupportedException.
            switch (applicationPoolIdentityType)
            {
                case ProcessModelIdentityType.ApplicationPoolIdentity:
                    return EncapsulatedIdentityReference.GetForWellKnownSID("S-1-5-32-568", "IIS_IUSRS");
                case ProcessModelIdentityType.LocalService:
                    return EncapsulatedIdentityReference.GetForWellKnownSID("S-1-5-19", "NT AUTHORITY\\LocalService");
                case ProcessModelIdentityType.LocalSystem:
                    return EncapsulatedIdentityReference.GetForWellKnownSID("S-1-5-18", "LocalSystem");
                case ProcessModelIdentityType.NetworkService:
                    return EncapsulatedIdentityReference.GetForWellKnownSID("S-1-5-20", "NT AUTHORITY\\NetworkService");
                case ProcessModelIdentityType.SpecificUser:
                    return GetAppPoolSpecificUser(userName);
                default:
                    throw new NotSupportedException($"Identity type {applicationPoolIdentityType} is not supported");
            }
        }

        /// <summary>
        /// Converts the name to a domain and SAM form, then looks up its SID. An unresolved user is
        /// still returned, with a warning, and its Translatable status shows the failure.
        /// </summary>
        private EncapsulatedIdentityReference GetAppPoolSpecificUser(string username)
        {
            string specificUserToDomainAndSam = AccountNameHelper.ToDomainAndSam(username, out string sam);
            var user = DirectoryServiceHelper.DomainAndSamToEncapsulatedSid(username, specificUserToDomainAndSam, sam, out Exception sidLookupException);
            if (user.Translatable != IdentityReferenceTranslatableStatus.Translatable)
            {
                OnWarning($"The application pool user \"{username}\" cannot be found. Directory permissions will not be set for it.");
                if (sidLookupException != null)
                {
                    OnVerbose($"Could not resolve \"{username}\" to a SID with error: " + sidLookupException.Message);
                    OnDebug(sidLookupException);
                }
            }
            return user;
        }

        private List<string> GetUnusedApplicationPools(IReadOnlyCollection<string> applicationPoolNames)
        {
            var unused = new List<string>();
            try
            {
                using (IServerManagerAdapter manager = _serverManagerAdapterFactory())
                {
                    foreach (string pool in applicationPoolNames)
                    {
                        bool poolIsInUse = false;
                        if (manager.TryGetAppPool(pool, out _))
                        {
                            // A pool counts as in use as soon as one site has an application
                            // assigned to it, and the site loop stops there.
                            foreach(SiteAdapter site in manager.Sites())
                            {
                                poolIsInUse = IisFunctions.GetApplicationsAssociatedWithPool(site.SiteName, pool).Any();
                                if (poolIsInUse)
                                    break;
                            }
                            if (!poolIsInUse)
                            {
                                unused.Add(pool);
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // An exception ends the scan early, so names after the failing one are neither
                // checked nor removed.
                OnDebug("Exception in finding application pools: " + e.Message);
            }
            return unused;
        }

        /// <summary>
        /// Start and recycle runners always pass false for warningOnFailure, so their failures are
        /// errors; only Stop lets the caller choose warnings.
        /// </summary>
        private ApplicationPoolOperationRetryRunner GetStartAppPoolRunner(IReadOnlyCollection<string> applicationPoolNames)
        {
            return new StartApplicationPoolOperationRetryRunner(applicationPoolNames, IgnoreMissingApplicationPools, false, _serverManagerAdapterFactory, _sleepProxy);
        }
        private ApplicationPoolOperationRetryRunner GetStopAppPoolRunner(IReadOnlyCollection<string> applicationPoolNames, bool warningOnFailure)
        {
            return new StopApplicationPoolOperationRetryRunner(applicationPoolNames, IgnoreMissingApplicationPools, warningOnFailure, _serverManagerAdapterFactory, _sleepProxy);
        }
        private ApplicationPoolOperationRetryRunner GetRecycleAppPoolRunner(IReadOnlyCollection<string> applicationPoolNames)
        {
            return new RecycleApplicationPoolOperationRetryRunner(applicationPoolNames, IgnoreMissingApplicationPools, false, _serverManagerAdapterFactory, _sleepProxy);
        }
    }
}
