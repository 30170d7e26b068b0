/*
 * Answers a host application, including one in another AppDomain over remoting, about a locally
 * installed update agent: whether it is installed, where, which version, its decrypted client ID
 * and each application's update status, and asks it to update one application. All shared state
 * lives under one registry key. Install and value reads hold the registry mutex, while status
 * reads, result reads and the update-list write hold the API mutex. An update request appends the
 * app's number to a comma-separated list, sets the service event, waits on the app's finished
 * event and then reads a result value. Most failures are logged and turned into false or a result
 * code rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.AppSync.Threading;
using Epic.Release.Distributed.ClientApi.CrossDomain;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Extensions;
using Epic.Release.IO;
using Epic.Release.Threading;
using Epic.Release.Threading.Global;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.AppSync.CrossDomain
{
    // Satellite has pivoted from supporting side-by-side versioning on *minor* version changes, to only *major* version changes.
    // Therefore, most Satellite directory/key locations should be based on a "representative" version number,
    // where all *possible* minor versions are projected onto a known minor version number.
    // When calling Satellite library methods, then, the minor version number is irrelevant. All methods will only concern themselves with the major version.
    /// <summary>
    /// A secure proxy to a distributed agent object in another AppDomain
    /// </summary>
    public class DistributedProxy2 : MarshalByRefObject, IDistributedProxy1, IDistributedProxy2
    {
        /// <summary>
        /// Called in a using to hold the registry lock for one read; the default,
        /// RegistryMutex.GetLock, waits up to 5000 ms.
        /// </summary>
        private readonly Func<IDisposable> _registryLock;
        /// <summary>
        /// Takes a timeout in milliseconds and returns the held API lock: status and result reads
        /// pass 30000, while the queue write passes the caller's timeout.
        /// </summary>
        private readonly Func<int, IDisposable> _apiLock;
        /// <summary>
        /// Builds the service event from a millisecond timeout; TriggerUpdateForApplication sets it
        /// once per request.
        /// </summary>
        private readonly Func<int, IGlobalEventWaitHandle> _forceUpdateWaitHandleFactory;
        /// <summary>
        /// Builds the per-application finished event that RequestUpdateInternalAsync waits on.
        /// </summary>
        private readonly Func<int, Application, IGlobalEventWaitHandle> _forceUpdateFinishWaitHandleFactory;
        private readonly RegistryKeyFactory _registryKeyFactory;
        private readonly IEventLogFactory _logFactory;
        /// <summary>
        /// Not readonly because RefreshLogger replaces it in the constructor and on every
        /// IsAgentInstalled call; it becomes a NullLogger when the event-log source can't be
        /// obtained.
        /// </summary>
        private IKnowledgebaseLogger _logger;
        private readonly IFileSystemInfoFactory _fileSystemFactory;
        /// <summary>
        /// Extra entropy for ProtectedData.Unprotect; DPAPI decrypts only when these bytes match
        /// the ones used when the client ID was protected.
        /// </summary>
        private readonly byte[] _entropy = Encoding.Unicode.GetBytes("ENTROPY_PLACEHOLDER");

        /// <summary>
        /// Creates an instatnce of the distributed proxy
        /// </summary>
        public DistributedProxy2()
            : this(new RegistryKeyFactory(),
                   new EventLogFactory(),
                   new SystemFileSystemInfoFactory(),
                   RegistryMutex.GetLock,
                   AgentApiMutex.GetLock,
                   timeout => new ForceServiceUpdateEventWaitHandle(timeout),
                   (timeout, app) => new ForceUpdateFinishedEventWaitHandle(app, timeout))
        {
        }

        /// <summary>
        /// Every dependency is required. RefreshLogger runs last so that _logger is non-null before
        /// any method logs.
        /// </summary>
        internal DistributedProxy2(RegistryKeyFactory registryKeyFactory,
                                   IEventLogFactory eventLogFactory,
                                   IFileSystemInfoFactory fileSystemFactory,
                                   Func<IDisposable> registryLock,
                                   Func<int, IDisposable> apiLock,
                                   Func<int, IGlobalEventWaitHandle> forceUpdateWaitHandleFactory,
                                   Func<int, Application, IGlobalEventWaitHandle> forceUpdateFinishWaitHandleFactory)
        {
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
            _fileSystemFactory = fileSystemFactory ?? throw new ArgumentNullException(nameof(fileSystemFactory));
            _registryLock = registryLock ?? throw new ArgumentNullException(nameof(registryLock));
            _apiLock = apiLock ?? throw new ArgumentNullException(nameof(apiLock));
            _forceUpdateWaitHandleFactory = forceUpdateWaitHandleFactory ?? throw new ArgumentNullException(nameof(forceUpdateWaitHandleFactory));
            _forceUpdateFinishWaitHandleFactory = forceUpdateFinishWaitHandleFactory ?? throw new ArgumentNullException(nameof(forceUpdateFinishWaitHandleFactory));
            _logFactory = eventLogFactory ?? throw new ArgumentNullException(nameof(eventLogFactory));
            RefreshLogger();
        }

        bool IDistributedProxy1.IsUpdateInProgress(Application app, Version version) => IsUpdateInProgress(app, version);

        bool IDistributedProxy1.IsAgentWaitingForApplicationClose(Application app, Version version) => IsAgentWaitingForApplicationClose(app, version);

        /// <summary>
        /// Blocks on the async request through HandleAggExceptions, so interface callers get a
        /// plain ForceUpdateResult.
        /// </summary>
        ForceUpdateResult IDistributedProxy1.RequestUpdate(Application app, TimeSpan timeout)
        {
            return HandleAggExceptions(() => RequestUpdateAsync(app, timeout));
        }

        void IDistributedProxy1.TriggerUpdateForApplication(Application app, TimeSpan timeout)
        {
            // The result is discarded. The timeout becomes whole milliseconds, e.g. 30 seconds
            // gives 30000. Application.All still throws, because that check sits outside
            // TriggerUpdateForApplication's try.
            bool _ = TriggerUpdateForApplication(app, (int)timeout.TotalMilliseconds);
        }

        bool IDistributedProxy1.IsAgentInstalled() => IsAgentInstalled();

        Version IDistributedProxy1.GetInstalledVersion() => GetInstalledVersion();

        string IDistributedProxy1.GetInstalledLocation() => GetInstalledLocation();

        /// <summary>
        /// Unlike most members, this throws when the ID is missing, can't be decrypted or isn't a
        /// GUID.
        /// </summary>
        public Guid GetAgentGuid() => GetAgentId();

        /// <summary>
        /// The folder the agent's installer recorded under the Api key; empty when the agent is
        /// not installed or has recorded none.
        /// </summary>
        public string GetTelemetryAgentDataDirectory()
        {
            if (IsAgentInstalled())
            {
                // IsAgentInstalled has already taken and released the registry lock, so it is
                // taken again here. The null-conditionals give an empty string when the root key,
                // the Api key or a string value is missing.
                using (_registryLock())
                using (IReadOnlyRegistryKey satelliteRoot = _registryKeyFactory.OpenKeyReadOnly(Constants.DistributedRoot))
                using (IReadOnlyRegistryKey apiRoot = satelliteRoot?.OpenSubKeyReadOnly(Constants.ApiRegKeyNode))
                {
                    return apiRoot?.GetValue(Constants.TelemetryAgentDataDirectoryRegNode) as string ?? string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Runs the task-returning function through TaskHelper.Offload and returns its result
        /// synchronously. A failure is passed to TaskHelper.HandleTaskErrors with a callback that
        /// rethrows whatever exception it is handed.
        /// </summary>
        private T HandleAggExceptions<T>(Func<Task<T>> innerFunction)
        {
            try
            {
                return TaskHelper.Offload<T>(() => innerFunction());
            }
            catch (Exception e)
            {
                TaskHelper.HandleTaskErrors(e, ex => throw ex);
                throw new NotSupportedException(); // Satisfy compiler error CS0161: "Not all code paths return a value"
            }
        }

        /// <summary>
        /// Both status checks are CheckStatus with a fixed target, so they return false rather than
        /// throw on agent-side failures.
        /// </summary>
        internal bool IsUpdateInProgress(Application app, Version version)
        {
            return CheckStatus(app, ApplicationUpdateStatus.UpdateInProgress, version);
        }

        internal bool IsAgentWaitingForApplicationClose(Application app, Version version)
        {
            return CheckStatus(app, ApplicationUpdateStatus.WaitingForApplicationShutdown, version);
        }

        internal virtual async Task<ForceUpdateResult> RequestUpdateAsync(Application app, TimeSpan timeout)
        {
            // If we're not installed on this machine, there's nothing for us to do.
            if (!IsAgentInstalled()) return ForceUpdateResult.SatelliteNotFullyInstalled;

            // The timeout is truncated to int milliseconds for the wait handles and the lock.
            return await RequestUpdateInternalAsync(app, (int) timeout.TotalMilliseconds);
        }

        /// <summary>
        /// Reads the protected binary ClientGuid value, decrypts it with machine scope and the
        /// entropy above, decodes the bytes as UTF-16 text and parses that text as a GUID.
        /// </summary>
        internal virtual Guid GetAgentId()
        {
            byte[] encryptedId = GetAgentGuidBytes(Constants.ClientGuid);

            if (encryptedId == null || encryptedId.Length == 0)
            {
                throw new Exception("Satellite Agent Id is not found.");
            }

            // LocalMachine scope lets any account on the machine that protected the data decrypt
            // it.
            byte[] decryptedBytes = ProtectedData.Unprotect(encryptedId, _entropy, DataProtectionScope.LocalMachine);
            if (Guid.TryParse(Encoding.Unicode.GetString(decryptedBytes), out Guid agentId))
            {
                return agentId;
            }

            throw new Exception("Satellite Agent Id " + Encoding.Unicode.GetString(decryptedBytes) + " is not a valid GUID.");

        }

        /// <summary>
        /// When the agent isn't installed, ReadRegKey returns an empty string, which fails
        /// Version.TryParse, so this throws instead of returning null.
        /// </summary>
        internal virtual Version GetInstalledVersion()
        {
            string installedVersion = ReadRegKey(Constants.VersionRegKey);

            if (!Version.TryParse(installedVersion, out Version version))
            {
                throw new Exception("Satellite version string " + installedVersion + " is not a valid version");
            }
            return version;
        }

        internal virtual string GetInstalledLocation()
        {
            return ReadRegKey(Constants.PathRegKey);
        }

        /// <summary>
        /// Returns an empty string when the agent isn't installed, the root key won't open or the
        /// value isn't a string, such as a DWORD.
        /// </summary>
        private string ReadRegKey(string node)
        {
            if (IsAgentInstalled())
            {
                using (_registryLock())
                using (IReadOnlyRegistryKey satelliteRoot = _registryKeyFactory.OpenKeyReadOnly(Constants.DistributedRoot))
                {
                    if (satelliteRoot == null) return string.Empty;

                    return satelliteRoot.GetValue(node) as string ?? string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Opens Api under the root key, then the major-version sub-key, reads the app's status
        /// value and compares it with the status asked for.
        /// </summary>
        private bool CheckStatus(Application app, ApplicationUpdateStatus statusToCheck, Version version)
        {
            // These checks and the version mapping sit outside the try, so an undefined enum
            // value, a null version or a major version below 1 reaches the caller.
            if (!Enum.IsDefined(typeof(Application), app)) throw new ArgumentException(nameof(app));
            if (!Enum.IsDefined(typeof(ApplicationUpdateStatus), statusToCheck)) throw new ArgumentException(nameof(statusToCheck));

            // For example, version 3.7 maps to "3", so the status is read from Api\3.
            string majorSbsSubkey = Versioning.MajorSideBySide.GetRepresentativeVersionString(version);

            try
            {
                if (IsAgentInstalled() == false) return false;

                using (_apiLock((int) TimeSpan.FromSeconds(30).TotalMilliseconds))
                using (IReadOnlyRegistryKey satelliteRoot = _registryKeyFactory.OpenKeyReadOnly(Constants.DistributedRoot))
                using (IReadOnlyRegistryKey apiRoot = satelliteRoot.OpenSubKeyReadOnly(Constants.ApiRegKeyNode))
                using (IReadOnlyRegistryKey updateStatusNode = apiRoot.OpenSubKeyReadOnly(majorSbsSubkey))
                {
                    try
                    {
                        if (updateStatusNode == null) return false;

                        // The value name uses the app's number, e.g. UpdateStatus_4. A missing
                        // value counts as None.
                        object status =
                            updateStatusNode.GetValue($"{Constants.UpdateStatus}{(int)app}") ??
                            ApplicationUpdateStatus.None;

                        // Enum.Parse accepts a name or a number string, e.g. a stored 2 gives
                        // UpdateInProgress. Anything else throws, is logged below, and the method
                        // returns false.
                        var updateStatus = (ApplicationUpdateStatus)Enum.Parse(typeof(ApplicationUpdateStatus), status.ToString());

                        return updateStatus == statusToCheck;
                    }
                    catch (Exception e)
                    {
                        _logger.WriteError(e.Message);
                    }
                }
            }
            catch
            {
                // Never bubble up any agent issue to the host app.
            }
            // Reached after a logged parse error, or when the outer catch swallowed a lock timeout
            // or key-open failure.
            return false;
        }

        /// <summary>
        /// True only when InstallCompleted is 1, the Path value names an entry the file-system
        /// factory reports as existing, and the event-log source could be obtained. Any exception
        /// is logged, and a failure to log is swallowed too.
        /// </summary>
        internal virtual bool IsAgentInstalled()
        {
            try
            {
                bool isPathPresent = false;
                bool isInstallComplete = false;

                using (_registryLock())
                using (IReadOnlyRegistryKey distRoot = _registryKeyFactory.OpenKeyReadOnly(Constants.DistributedRoot))
                {
                    if (distRoot != null)
                    {
                        // The value must be a boxed int equal to 1; a string "1" yields null from
                        // the as-cast and doesn't count.
                        if ((distRoot.GetValue(Constants.InstallCompletedRegNode) as int?) == 1)
                        {
                            isInstallComplete = true;
                        }

                        // ToString accepts any value type stored under Path.
                        string satelliteDir = distRoot.GetValue(Constants.PathRegNode)?.ToString();
                        if (!string.IsNullOrEmpty(satelliteDir) &&
                            _fileSystemFactory.GetFile(satelliteDir).Exists)
                        {
                            isPathPresent = true;
                        }
                    }
                }
                // Refreshed on each call, so an event-log source created after construction is
                // picked up here.
                RefreshLogger();
                return isInstallComplete && isPathPresent && !(_logger is NullLogger);
            }
            catch (Exception e)
            {
                try
                {
                    _logger.WriteError(e.ToString());
                }
                catch
                {

                    // Never bubble up any agent issue to the host app.
                }
            }
            return false;
        }

        /// <summary>
        /// Empty in every missing case, which GetAgentId turns into its "not found" exception.
        /// </summary>
        private byte[] GetAgentGuidBytes(string node)
        {
            if (IsAgentInstalled())
            {
                using (_registryLock())
                using (IReadOnlyRegistryKey satelliteRoot = _registryKeyFactory.OpenKeyReadOnly(Constants.DistributedRoot))
                {
                    if (satelliteRoot == null) return new byte[0];

                    return satelliteRoot.GetValue(node) as byte[] ?? new byte[0];
                }
            }
            return new byte[0];
        }

        /// <summary>
        /// TryGet fails when the source or log isn't available, and the NullLogger then stands in.
        /// IsAgentInstalled treats that as "not installed".
        /// </summary>
        private void RefreshLogger()
        {
            if (_logFactory.TryGet(Constants.EventLogSource, Constants.EventLogName, out var source))
            {
                _logger = source;
            }
            else
            {
                _logger = new NullLogger();
            }
        }

        /// <summary>
        /// Queues and signals the update, waits on the app's finished event, then reads the result
        /// value the agent wrote. Wait timeouts become TimedOut, and every other exception is
        /// logged and becomes Failed.
        /// </summary>
        private async Task<ForceUpdateResult> RequestUpdateInternalAsync(Application app, int millisecondsTimeout)
        {
            try
            {
                if (!TriggerUpdateForApplication(app, millisecondsTimeout))
                {
                    return ForceUpdateResult.Failed;
                }

                // The finished event is created only after the trigger has been sent.
                using (var waitHandle = _forceUpdateFinishWaitHandleFactory(millisecondsTimeout, app))
                {
                    try
                    {
                        // Create a wait handle and subscribe to the update finished notification
                        await waitHandle.WaitAsync(CancellationToken.None);

                        // Check under the updated status to obtain the result of the update.
                        //    It could have been a success, failure, or obviated/not needed.
                        return AppForceUpdateResult(app);
                    }
                    catch (Exception e)
                    {
                        // Searches the InnerException chain, so a timeout wrapped by the wait
                        // handle is still recognised.
                        if (ExceptionContainsType<ObtainSynchronizerTimeoutException>(e))
                        {
                            return ForceUpdateResult.TimedOut;
                        }

                        throw;
                    }
                }
            }
            catch (Exception e)
            {
                try
                {
                    _logger.WriteError(e.ToString());
                }
                catch
                {
                    // Never bubble up any agent issue to the host app.
                }
                return ForceUpdateResult.Failed;
            }
        }

        /// <summary>
        /// Writes the app into the update list and sets the service event. It returns true only
        /// when both steps succeed, and it never throws except for Application.All.
        /// </summary>
        internal bool TriggerUpdateForApplication(Application app, int millisecondsTimeout)
        {
            if (app == Application.All) throw new ArgumentException("Application value cannot be 'All'.", nameof(app));

            try
            {
                bool success = false;
                bool triggered = false;

                // Item1 reports whether the list write succeeded; Item2 holds the error text, or
                // null on success.
                Tuple<bool, string> scheduledTaskResult = AddAppToUpdateQueue(app, millisecondsTimeout);
                string framework = scheduledTaskResult.Item2;
                if (!scheduledTaskResult.Item1)
                {
                    //Satellite somehow failed to create a task
                    _logger.WriteError("Could not force the scheduled task to run updates. " + framework);
                }
                else
                {
                    _logger.WriteMessage("Update requested for " + GetAppDescription(app), Constants.ForceUpdateEventID);
                    success = true;
                }

                try
                {
                    // The event is set even when the queue write failed, so the service still
                    // runs, but the method reports false.
                    using (var waitHandle = _forceUpdateWaitHandleFactory(millisecondsTimeout))
                    {
                        waitHandle.Set();
                    }
                    triggered = true;
                }
                catch (Exception ex)
                {
                    _logger.WriteError($"Could not force the service to run updates. {ex}");
                }

                // Non-short-circuit AND of two flags that are already computed: true only when
                // both steps succeeded.
                return success & triggered;
            }
            catch
            {
                //Never bubble up a satellite issue to the host app.
            }

            return false;
        }

        /// <summary>
        /// Falls back to a fixed label so that a description failure can't stop the request from
        /// being logged.
        /// </summary>
        private string GetAppDescription(Application app)
        {
            try
            {
                return app.ToDescription();
            }
            catch (Exception e)
            {
                try
                {
                    _logger.WriteError(e.ToString());
                }
                catch
                {
                    //Never bubble up any agent issue to the host app.
                }

                return "(unknown application)";
            }
        }

        /// <summary>
        /// The result value sits directly under the root key. A missing root gives
        /// NoRegoPermission, a missing value gives Failed, and text that isn't a result name or
        /// number gives InvalidReturnValue.
        /// </summary>
        private ForceUpdateResult AppForceUpdateResult(Application app)
        {
            using (_apiLock((int)TimeSpan.FromSeconds(30).TotalMilliseconds))
            using (IReadOnlyRegistryKey satelliteRoot = _registryKeyFactory.OpenKeyReadOnly(Constants.DistributedRoot))
            {
                if (satelliteRoot == null) return ForceUpdateResult.NoRegoPermission;

                object result = satelliteRoot.GetValue(Constants.ForceResultRegNodeBaseName + ((short)app));

                if (result == null) return ForceUpdateResult.Failed;

                if (!Enum.TryParse(result.ToString(), out ForceUpdateResult appResult))
                {
                    return ForceUpdateResult.InvalidReturnValue;
                }

                return appResult;
            }
        }

        /// <summary>
        /// Adds the app's number to the comma-separated ForceAppUpdateList under Api. For example,
        /// "3,,5" plus app 7 becomes "3,5,7". Failures come back as false with a message instead of
        /// being thrown.
        /// </summary>
        private Tuple<bool, string> AddAppToUpdateQueue(Application app, int timeoutMillisecs)
        {
            try
            {
                using (_apiLock(timeoutMillisecs))
                using (IReadOnlyRegistryKey satelliteRoot = _registryKeyFactory.OpenKeyReadOnly(Constants.DistributedRoot))
                {
                    if (satelliteRoot == null)
                    {
                        return new Tuple<bool, string>(false, "Could not open Satellite registry.");
                    }

                    using (IRegistryKey apiWritableKey = satelliteRoot.OpenSubKeyWritable(Constants.ApiRegKeyNode))
                    {
                        if (apiWritableKey == null)
                        {
                            return new Tuple<bool, string>(false, "Could not open Satellite registry API sub node.");
                        }

                        object apiValue = apiWritableKey.GetValue(Constants.ForceAppUpdateListRegNode);
                        List<string> apps;
                        if (apiValue == null || string.IsNullOrWhiteSpace(apiValue.ToString()))
                        {
                            apps = new List<string>();
                        }
                        else
                        {
                            apps = apiValue.ToString().Split(Constants.ForceAppListDelim).ToList();
                        }

                        string asShort = ((short)app).ToString();
                        // If the app is already listed, nothing is written and the method still
                        // returns true, so repeated requests don't duplicate entries.
                        if (!apps.Contains(asShort))
                        {
                            apps.Add(asShort);
                            // Drops empty entries left by stray delimiters, but only when a write
                            // happens.
                            apps.RemoveAll(string.IsNullOrEmpty);
                            apiWritableKey.SetValue(Constants.ForceAppUpdateListRegNode, string.Join(Constants.ForceAppListDelim.ToString(), apps));
                        }
                    }

                    return new Tuple<bool, string>(true, null);
                }
            }
            catch (Exception ex)
            {
                return new Tuple<bool, string>(false, "Could not write force update request to the registry. " + ex.Message);
            }
        }

        /// <summary>
        /// Recurses down InnerException until it finds a T or reaches null. For an
        /// AggregateException, InnerException is only the first inner exception.
        /// </summary>
        private bool ExceptionContainsType<T>(Exception ex) where T : Exception
        {
            if (ex == null) return false;

            if (ex is T) return true;

            return ExceptionContainsType<T>(ex.InnerException);
        }

        /// <summary>
        /// An initial lease time of zero makes the remoting lease infinite, so the proxy isn't
        /// disconnected while the other AppDomain holds it. Lease times can only be changed in the
        /// Initial state.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();
            if (lease.CurrentState == LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }
    }
}
