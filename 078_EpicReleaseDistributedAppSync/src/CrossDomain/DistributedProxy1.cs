/*
 * Lets a client in another AppDomain query and drive an installed update agent through shared
 * registry values and global event handles. The agent counts as installed only when three things
 * hold: an InstallCompleted flag of 1, a Path value naming a file that exists, and an event log
 * source that can be obtained. Version, path and status reads all go through that check first.
 * Status queries read UpdateStatus_<app> from a per-version subkey under the Api node. A forced
 * update appends the app's numeric id to a comma-separated ForceAppUpdateList and signals the
 * service event. It then waits on a per-app finish event and reads UpdateAttemptResult_<app>.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.AppSync.Threading;
using Epic.Release.Distributed.AppSync.Versioning;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Distributed.ClientApi.CrossDomain;
using Epic.Release.Extensions;
using Epic.Release.IO;
using Epic.Release.Threading;
using Epic.Release.Threading.Global;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.AppSync.CrossDomain
{
    /// <summary>
    /// Derives from MarshalByRefObject, so calls from another AppDomain reach this one instance by
    /// reference instead of a serialized copy.
    /// </summary>
    public class DistributedProxy1 : MarshalByRefObject, IDistributedProxy1
    {
        private readonly RegistryKeyFactory _registryKeyFactory;
        private readonly IEventLogFactory _logFactory;
        /// <summary>
        /// Not readonly because RefreshLogger replaces it on every installation check. It holds a
        /// NullLogger whenever the event log source cannot be obtained.
        /// </summary>
        private IKnowledgebaseLogger _logger;

        private readonly IFileSystemInfoFactory _fileSystemFactory;
        /// <summary>
        /// Each call returns a disposable that holds the registry lock until it is disposed, so
        /// every use sits in a using block.
        /// </summary>
        private readonly Func<IDisposable> _registryLock;
        /// <summary>
        /// Takes a timeout in milliseconds. Status and result reads pass 30000, while the queue
        /// write passes the caller's timeout.
        /// </summary>
        private readonly Func<int, IDisposable> _apiLock;
        /// <summary>
        /// Builds the handle whose Set tells the service to run updates; the int is a timeout in
        /// milliseconds.
        /// </summary>
        private readonly Func<int, IGlobalEventWaitHandle> _forceUpdateWaitHandleFactory;
        /// <summary>
        /// Builds the handle for the event raised when one application's forced update has
        /// finished.
        /// </summary>
        private readonly Func<int, Application, IGlobalEventWaitHandle> _forceUpdateFinishWaitHandleFactory;

        /// <summary>
        /// Wires the production registry, event log, file system, mutex and event-handle
        /// implementations. The finish-handle lambda receives (timeout, app) but passes them to the
        /// handle's constructor as (app, timeout).
        /// </summary>
        public DistributedProxy1()
            : this(
                new RegistryKeyFactory(),
                new EventLogFactory(),
                new SystemFileSystemInfoFactory(),
                RegistryMutex.GetLock,
                AgentApiMutex.GetLock,
                timeout => new ForceServiceUpdateEventWaitHandle(timeout),
                (timeout, app) => new ForceUpdateFinishedEventWaitHandle(app, timeout)
            )
        { }

        /// <summary>
        /// Accepts substitute dependencies and rejects a null for any of them with
        /// ArgumentNullException.
        /// </summary>
        internal DistributedProxy1(
            RegistryKeyFactory registryKeyFactory,
            IEventLogFactory eventLogFactory,
            IFileSystemInfoFactory fileSystemFactory,
            Func<IDisposable> registryLock,
            Func<int, IDisposable> apiLock,
            Func<int, IGlobalEventWaitHandle> forceUpdateWaitHandleFactory,
            Func<int, Application, IGlobalEventWaitHandle> forceUpdateFinishWaitHandleFactory)
        {
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException("registryKeyFactory");
            _fileSystemFactory = fileSystemFactory ?? throw new ArgumentNullException("fileSystemFactory");
            _registryLock = registryLock ?? throw new ArgumentNullException("registryLock");
            _apiLock = apiLock ?? throw new ArgumentNullException("apiLock");
            _forceUpdateWaitHandleFactory = forceUpdateWaitHandleFactory ?? throw new ArgumentNullException("forceUpdateWaitHandleFactory");
            _forceUpdateFinishWaitHandleFactory = forceUpdateFinishWaitHandleFactory ?? throw new ArgumentNullException("forceUpdateFinishWaitHandleFactory");
            _logFactory = eventLogFactory ?? throw new ArgumentNullException("eventLogFactory");

            // Must run after _logFactory is assigned because it reads it. It also ensures _logger
            // is never null for later error writes.
            RefreshLogger();
        }

        bool IDistributedProxy1.IsUpdateInProgress(Application app, Version version)
        {
            return IsUpdateInProgress(app, version);
        }

        bool IDistributedProxy1.IsAgentWaitingForApplicationClose(Application app, Version version)
        {
            return IsAgentWaitingForApplicationClose(app, version);
        }

        ForceUpdateResult IDistributedProxy1.RequestUpdate(Application app, TimeSpan timeout)
        {
            // Blocks on the async request and returns its result synchronously to the remote
            // caller.
            return HandleAggExceptions(() => RequestUpdateAsync(app, timeout));
        }

        void IDistributedProxy1.TriggerUpdateForApplication(Application app, TimeSpan timeout)
        {
            // The cast truncates fractions of a millisecond, so 1.9 ms becomes 1.
            TriggerUpdateForApplication(app, (int)timeout.TotalMilliseconds);
        }

        /// <summary>
        /// Returns a value indicating whether the agent is installed or not. It may also return
        /// false, if an exception is thrown due to some security contstraint, for instance.  
        /// </summary>
        bool IDistributedProxy1.IsAgentInstalled()
        {
            return IsAgentInstalled();
        }

        Version IDistributedProxy1.GetInstalledVersion()
        {
            return GetInstalledVersion();
        }

        string IDistributedProxy1.GetInstalledLocation()
        {
            return GetInstalledLocation();
        }

        /// <summary>
        /// Runs the task-producing function through TaskHelper.Offload and returns its result. On
        /// failure it hands the exception to TaskHelper.HandleTaskErrors with a handler that
        /// rethrows whatever exception it receives. The NotSupportedException is thrown only if
        /// HandleTaskErrors returns without that handler throwing.
        /// </summary>
        private T HandleAggExceptions<T>(Func<Task<T>> innerFunction)
        {
            try
            {
                return TaskHelper.Offload(() => innerFunction());
            }
            catch (Exception aggex)
            {
                TaskHelper.HandleTaskErrors(aggex, new Func<Exception, bool>(ex => { throw ex; }));
                throw new NotSupportedException();
            }
        }

        internal bool IsUpdateInProgress(Application app, Version version)
        {
            return CheckStatus(app, ApplicationUpdateStatus.UpdateInProgress, version);
        }

        internal bool IsAgentWaitingForApplicationClose(Application app, Version version)
        {
            return CheckStatus(app, ApplicationUpdateStatus.WaitingForApplicationShutdown, version);
        }

        /// <summary>
        /// Initiates an update for a desired application, or for the agent itself.
        /// </summary>        
        internal virtual async Task<ForceUpdateResult> RequestUpdateAsync(Application app, TimeSpan timeout)
        {
            // Returns AgentNotInstalled without writing to the update queue or signalling the
            // service.
            if (!IsAgentInstalled())
                return ForceUpdateResult.AgentNotInstalled;

            var result = await RequestUpdateInternalAsync(app, (int)timeout.TotalMilliseconds);

            return result;
        }

        /// <summary>
        /// Reads the version from the agent's registry node. 
        /// </summary>        
        internal virtual Version GetInstalledVersion()
        {
            // When the agent is not installed or the value is missing, ReadRegKey yields an empty
            // string. TryParse then fails, so those cases surface here as an exception rather than
            // a null.
            string versionString = ReadRegKey("Version");
            if (!Version.TryParse(versionString, out var version))
                throw new Exception($"Satellite version string {versionString} is not a valid version");
            return version;
        }

        /// <summary>
        /// Returns the file system path where the agent is installed.
        /// </summary>        
        internal virtual string GetInstalledLocation()
        {
            // Yields an empty string when the agent is not installed, the root key is missing, or
            // the value is not a string.
            return ReadRegKey("Path");
        }

        /// <summary>
        /// Takes the registry lock only after IsAgentInstalled has taken and released it, so the
        /// lock is never held twice at once. A non-string value reads as empty.
        /// </summary>
        private string ReadRegKey(string node)
        {
            if (IsAgentInstalled())
            {
                using (_registryLock())
                {
                    using (IReadOnlyRegistryKey masterKey = _registryKeyFactory.OpenKeyReadOnly(Constants.DistributedRoot))
                    {
                        if (masterKey != null)
                        {
                            return (masterKey.GetValue(node) as string) ?? string.Empty;                            
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Checks whether the agent's recorded status for one application, under one version's
        /// subkey, equals the requested status. Undefined enum arguments throw. Every other failure
        /// yields false.
        /// </summary>
        private bool CheckStatus(Application app, ApplicationUpdateStatus statusToCheck, Version version)
        {
            // Enum.IsDefined rejects values that match no declared member, such as an arbitrary
            // integer cast to Application.
            if (!Enum.IsDefined(typeof(Application), app))
                throw new ArgumentException("app");
            if (!Enum.IsDefined(typeof(ApplicationUpdateStatus), statusToCheck))
                throw new ArgumentException("statusToCheck");

            // The version is mapped to the name of the Api subkey that holds that version's status
            // values.
            var subNode = MajorSideBySide.GetRepresentativeVersionString(version);

            // The empty catch below turns any exception into false, including a lock timeout or a
            // failure while opening keys.
            try
            {
                if (IsAgentInstalled())
                {
                    using (_apiLock(30000))
                    {
                        using (IReadOnlyRegistryKey masterKey = _registryKeyFactory.OpenKeyReadOnly(Constants.DistributedRoot))
                        using (IReadOnlyRegistryKey subKey = masterKey.OpenSubKeyReadOnly(@"Api"))
                        using (IReadOnlyRegistryKey versionNode = subKey.OpenSubKeyReadOnly(subNode))
                        {
                            try
                            {
                                // A missing version subkey means no status was recorded for that
                                // version, which counts as not matching.
                                if (versionNode == null)
                                    return false;

                                // A missing value defaults to None. The stored value is parsed
                                // from its string form, and Enum.Parse accepts either a member
                                // name or a numeric string.
                                object valueObj = versionNode.GetValue("UpdateStatus_" + (int)app) ?? ApplicationUpdateStatus.None;
                                var currentApplicationStatus = (ApplicationUpdateStatus)Enum.Parse(typeof(ApplicationUpdateStatus), valueObj.ToString());

                                return currentApplicationStatus == statusToCheck;
                            }
                            catch (Exception e)
                            {
                                // Parse errors are logged here and then fall through to false.
                                _logger.WriteError(e.Message);
                            }
                        }
                    }
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Returns true only when all three conditions hold. For example, InstallCompleted = 1 with
        /// an existing file at Path still returns false if the event log source cannot be obtained.
        /// </summary>
        internal virtual bool IsAgentInstalled()
        {
            try
            {
                bool pathValid = false;
                bool isCompleted = false;
                using (_registryLock())
                {
                    using (IReadOnlyRegistryKey masterKey = _registryKeyFactory.OpenKeyReadOnly(Constants.DistributedRoot))
                    {
                        if(masterKey != null)
                        {
                            // The `as int?` cast accepts only a value stored as an int. A string
                            // "1" becomes null and counts as not completed.
                            var installCompleted = masterKey.GetValue("InstallCompleted") as int?;
                            if ((installCompleted ?? 0) == 1)
                            {
                                isCompleted = true;
                            }

                            var pathValue = masterKey.GetValue("Path")?.ToString();
                            // Path must name a file that exists, as reported by
                            // GetFile(...).Exists.
                            if (!string.IsNullOrEmpty(pathValue) && _fileSystemFactory.GetFile(pathValue).Exists)
                            {
                                pathValid = true;
                            }
                        }
                    }
                }

                // The logger is refreshed on every check, so a log source that appears after
                // construction is picked up, and the result depends on it.
                RefreshLogger();
                return isCompleted && pathValid && !(_logger is NullLogger);
            }
            catch (Exception ex)
            {
                // Logging is wrapped so that a failing logger cannot make this method throw.
                try { _logger.WriteError(ex.ToString()); }
                catch { }
            }

            return false;            
        }

        private void RefreshLogger()
        {
            // Uses the real logger when the factory can supply the named source and log, and a
            // NullLogger otherwise.
            if (_logFactory.TryGet("EpicSatellite", "Epic", out IKnowledgebaseLogger log))
            {
                _logger = log;
            }
            else
            {
                _logger = new NullLogger();
            }
        }

        /// <summary>
        /// Triggers the update, waits for the per-app finish event, then reads the agent's recorded
        /// result. If the wait times out, the result is NoResultYet. Any other failure is logged
        /// and reported as RequestError.
        /// </summary>
        private async Task<ForceUpdateResult> RequestUpdateInternalAsync(Application app, int millisecondsTimeout)
        {            
            try
            {
                var requested = TriggerUpdateForApplication(app, millisecondsTimeout);

                if (!requested)
                    return ForceUpdateResult.RequestError;

                // The finish handle is created only after the request succeeded. The timeout given
                // to the factory bounds the wait.
                using (var waitHandle = _forceUpdateFinishWaitHandleFactory(millisecondsTimeout, app))
                {
                    try
                    {
                        await waitHandle.WaitAsync(CancellationToken.None);
                        return AppForceUpdateResult(app);
                    }
                    catch (Exception e)
                    {
                        // The whole inner-exception chain is searched, so a wrapped timeout still
                        // maps to NoResultYet. Other exceptions go on to the outer catch.
                        if (ExceptionContainsType<ObtainSynchronizerTimeoutException>(e))
                            return ForceUpdateResult.NoResultYet;
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                try { _logger.WriteError(ex.ToString()); }
                catch { }

                return ForceUpdateResult.RequestError;
            }
        }

        /// <summary>
        /// Both the queue write and the service signal are attempted even if the first one fails.
        /// The result is true only when both succeed. For example, a successful queue write
        /// followed by a Set that throws returns false, yet the id stays in the list.
        /// </summary>
        internal bool TriggerUpdateForApplication(Application app, int millisecondsTimeout)
        {
            // All is rejected because the queue stores one numeric application id per entry.
            if (app == Application.All)
                throw new ArgumentException("Application value cannot be 'All'.", "app");

            try
            {
                bool updateTriggered = false, serviceCallbackSuccess = false;

                var result = AddAppToUpdateQueue(app, millisecondsTimeout);
                var error = result.Item2;

                if (!result.Item1)
                {
                    _logger.WriteError("Could not force the scheduled task to run updates. " + error);
                }
                else
                {
                    _logger.WriteMessage($"Update requested for {GetAppDescription(app)}", 4);
                    updateTriggered = true;
                }

                try
                {
                    // The handle is disposed right after Set, so it only signals and does not
                    // wait.
                    using (var waitHandle = _forceUpdateWaitHandleFactory(millisecondsTimeout))
                    {
                        waitHandle.Set();
                    }

                    serviceCallbackSuccess = true;
                }
                catch (Exception ex)
                {
                    _logger.WriteError($"Could not force the service to run updates. {ex}");
                }

                return updateTriggered && serviceCallbackSuccess;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Falls back to a fixed label if ToDescription throws, so a description failure never
        /// aborts the trigger.
        /// </summary>
        private string GetAppDescription(Application app)
        {
            try
            {
                return app.ToDescription();
            }
            catch (Exception ex)
            {
                try { _logger.WriteError(ex.ToString()); }
                catch { }
            }

            return "(unknown application)";
        }

        /// <summary>
        /// Reads the outcome from the root key rather than from the Api node. A missing root key
        /// gives RegistryNotFound, and a missing value gives RequestError. A value that does not
        /// parse case-sensitively as a ForceUpdateResult gives Invalid.
        /// </summary>
        private ForceUpdateResult AppForceUpdateResult(Application app)
        {
            using (_apiLock(30000))
            {
                using (IReadOnlyRegistryKey studioKey = _registryKeyFactory.OpenKeyReadOnly(Constants.DistributedRoot))
                {
                    if (studioKey == null)
                        return ForceUpdateResult.RegistryNotFound;

                    object appForceUpdateResult = studioKey.GetValue("UpdateAttemptResult_" + (short)app);

                    if (appForceUpdateResult == null)
                        return ForceUpdateResult.RequestError;

                    if (!Enum.TryParse(appForceUpdateResult.ToString(), false, out ForceUpdateResult parseResult))
                        return ForceUpdateResult.Invalid;

                    return parseResult;
                }
            }
        }

        /// <summary>
        /// Returns a success flag and an error message, and the message is null on success. All
        /// exceptions are turned into a false result carrying the exception message.
        /// </summary>
        private Tuple<bool, string> AddAppToUpdateQueue(Application app, int timeoutMillisecs)
        {
            try
            {
                using (_apiLock(timeoutMillisecs))
                {
                    using (IReadOnlyRegistryKey masterKey = _registryKeyFactory.OpenKeyReadOnly(Constants.DistributedRoot))
                    {
                        if (masterKey == null)
                            return new Tuple<bool, string>(false, "Could not open Satellite registry.");

                        // The Api subkey is opened writable even though its parent was opened
                        // read-only.
                        using (IRegistryKey subKey = masterKey.OpenSubKeyWritable(@"Api"))
                        {
                            if (subKey == null)
                                return new Tuple<bool, string>(false, "Could not open Satellite registry API sub node.");

                            var listRegVal = subKey.GetValue("ForceAppUpdateList");
                            List<string> forceUpdateList;

                            if (listRegVal == null || string.IsNullOrWhiteSpace(listRegVal.ToString()))
                            {
                                forceUpdateList = new List<string>();
                            }
                            else
                            {
                                // Split keeps empty entries, so "3,,5" gives "3", "", "5". Those
                                // empty entries are dropped only when a new id is appended.
                                forceUpdateList = listRegVal.ToString().Split(',').ToList();
                            }

                            var arg = ((short)app).ToString();

                            // An id already in the list is not added again and nothing is written,
                            // but success is still reported. For example, the list "3,5" stays
                            // unchanged for app 5, while app 7 makes it "3,5,7".
                            if (!forceUpdateList.Contains(arg))
                            {
                                forceUpdateList.Add(arg);
                                forceUpdateList.RemoveAll(string.IsNullOrEmpty);
                                // ','.ToString() supplies the separator as a string for
                                // string.Join.
                                subKey.SetValue("ForceAppUpdateList", string.Join(','.ToString(), forceUpdateList));
                            }
                        }

                        return new Tuple<bool, string>(true, null);
                    }
                }
            }
            catch (Exception ex)
            {
                return new Tuple<bool, string>(false, "Could not write force update request to the registry. " + ex.Message);
            }
        }

        /// <summary>
        /// Walks the InnerException chain recursively. For an AggregateException this follows only
        /// InnerException, which is its first inner exception.
        /// </summary>
        private bool ExceptionContainsType<T>(Exception ex) where T : Exception
        {
            if (ex == null)
                 return false;

            if (ex is T)
                return true;

            return ExceptionContainsType<T>(ex.InnerException);
        }

        public override object InitializeLifetimeService()
        {
            // an initial lease time of zero lets this instance
            // live indefinitely or until AppDomain is unloaded
            var lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            // Lease settings can be changed only while the lease is still in the Initial state.
            if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }
    }
}
