/*
 * Decides whether a health check should run and dispatches it. ExecuteCheckIfNecessary finds the
 * resource's latest result row and builds a CheckStatusInfo through GetPreviousCheckStatus, which
 * applies the time-window and minimum-interval rules. It then filters with CanRun and queues
 * ExecuteCheck on a thread pool; that callback skips snoozed checks, picks a CheckCaller subclass
 * by check type, seeds it with the previous run and runs it with its dependents. Other helpers run
 * in-process check implementations, send management RPCs to a host's pull listener, register the
 * local server and decide whether fresh log data makes a check skippable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.EnterpriseMonitoring.NetTalk;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public static class SPHICheckHelper
    {
        // When checks are submitted on demand, it passes a non-default value
        private const bool ShouldRunOnDemand = false;

        // When a check is submitted via a cascade or on-demand run, all dependencies must also be validated
        private const bool ShouldRunDependencies = true;

        /// <summary>
        /// Every background run queued from here uses the light level of detail.
        /// </summary>
        private const LevelOfDetail Level = LevelOfDetail.Light;

        /// <summary>
        /// Guards the one-time load of HICheckCommon.HiDiagnosticAttrs in IsDiagnosticData.
        /// </summary>
        private static readonly object _lockDiagnosticAttrs = new object();

        #region DAC members

        private static MiscTableDAC _miscTblDac;
        private static LogTypeDAC _logTpDac;
        private static LogDataDAC _logDataDac;
        private static ResourceDAC _resDac;

        #endregion

        #region DAC properties

        /// <summary>
        /// Each DAC property fetches its instance with GetInstance on first use and returns the
        /// stored one afterwards.
        /// </summary>
        private static MiscTableDAC MyMiscTableDAC
        {
            get
            {
                if (_miscTblDac == null)
                    _miscTblDac = MiscTableDAC.GetInstance();
                return _miscTblDac;
            }
        }

        private static LogTypeDAC MyLogTypeDAC
        {
            get
            {
                if (_logTpDac == null)
                    _logTpDac = LogTypeDAC.GetInstance();

                return _logTpDac;
            }
        }

        private static LogDataDAC MyLogDataDAC
        {
            get
            {
                if (_logDataDac == null)
                    _logDataDac = LogDataDAC.GetInstance();
                return _logDataDac;
            }
        }

        private static ResourceDAC MyResourceDAC
        {
            get
            {
                if (_resDac == null)
                    _resDac = ResourceDAC.GetInstance();
                return _resDac;
            }
        }

        #endregion

        public static CheckStatusInfo GetPreviousCheckStatus(HIChecksRow checkRow, int resID, bool onDemand)
        {
            // Looks up the stored status row for this resource, log type and check, then defers to
            // the overload that takes the row directly.
            var latestCheckRow = MyMiscTableDAC.GetCheckStatusRow(resID, checkRow.LogTypeID, checkRow.CheckID);
            return GetPreviousCheckStatus(checkRow, latestCheckRow, onDemand);
        }

        /// <summary>
        /// A null or disabled check row yields CanRun false, a null PreviousResult and
        /// DateTime.MinValue as the run time. A missing latest row keeps MinValue, which the
        /// interval rules treat as never run.
        /// </summary>
        public static CheckStatusInfo GetPreviousCheckStatus(HIChecksRow checkRow, LatestHIChecksRow latestRow, bool onDemand)
        {
            bool isRun = false;
            ResultFromCheck result = null;
            DateTime previousRunTime = DateTime.MinValue;

            if (checkRow != null && !checkRow.Disabled)
            {
                if (latestRow != null)
                {
                    result = new ResultFromCheck()
                    {
                        AddlInfo = latestRow.AdditionalInfo
                    };

                    CheckStatus tempStatus;
                    // A status string that does not parse as CheckStatus is recorded as Success,
                    // not as an error.
                    if (Enum.TryParse(latestRow.Status, out tempStatus))
                        result.Status = tempStatus;
                    else
                        result.Status = CheckStatus.Success;

                    previousRunTime = latestRow.TimeStamp;
                }

                // Background runs check both the hour window and the background interval;
                // on-demand runs check only the on-demand interval.
                if (!onDemand)
                    isRun = CanRunBackground(checkRow, previousRunTime);
                else
                    isRun = CanRunOnDemand(checkRow, previousRunTime);
            }

            return new CheckStatusInfo
            {
                CanRun = isRun,
                PreviousResult = result,
                PreviousRunTime = previousRunTime
            };
        }

        /// <summary>
        /// Needs a non-null checkStatus, since its CanRun flag is read without a null test once
        /// resource and checkRow are present.
        /// </summary>
        public static bool CanRun(HIChecksRow checkRow, ResourceDS.ResourceRow resource, ResourceDS.HostRow host,
            CheckStatusInfo checkStatus)
        {
            if ((resource == null) || (checkRow == null))
                return false;

            if (!checkStatus.CanRun)
                return false;

            // Every type other than Local needs a host unless RelatedComponent is 512;
            // GetCheckCaller applies the same condition when it picks a caller.
            if ((checkRow.CheckType != CheckType.Local) && (host == null) && (checkRow.RelatedComponent != 512))
                return false;

            return true;
        }

        public static bool ExecuteCheckIfNecessary(HIChecksRow checkRow, LatestHIChecksDataTable latestChecks, ResourceDS.ResourceRow resource)
        {
            return ExecuteCheckIfNecessary(new ThreadPoolWrapper(), checkRow, latestChecks, resource, null, false);
        }

        public static bool ExecuteCheckIfNecessary(HIChecksRow checkRow, LatestHIChecksDataTable latestChecks, ResourceDS.ResourceRow resource, ResourceDS.HostRow host, bool isLowerPriority)
        {
            return ExecuteCheckIfNecessary(new ThreadPoolWrapper(), checkRow, latestChecks, resource, host, isLowerPriority);
        }

        public static bool ExecuteCheckIfNecessary(IThreadPoolWrapper threadPool, HIChecksRow checkRow, LatestHIChecksDataTable latestChecks, ResourceDS.ResourceRow resource, ResourceDS.HostRow host, bool isLowerPriority)
        {
            // resource.ID is read here, before CanRun tests resource for null, so resource must
            // not be null on this path.
            var latestRow = GetLatestCheckRow(latestChecks, resource.ID);

            var checkStatus = GetPreviousCheckStatus(checkRow, latestRow, ShouldRunOnDemand);
            if (CanRun(checkRow, resource, host, checkStatus))
            {
                var options = new ExecuteCheckOptions()
                {
                    CheckRow = checkRow,
                    LatestRow = latestRow,
                    Resource = resource,
                    Host = host,
                    CheckStatus = checkStatus,
                    ShouldRunOnDemand = ShouldRunOnDemand,
                    ShouldRunDependencies = ShouldRunDependencies,
                    Level = Level,
                    IsLowerPriority = isLowerPriority
                };
                // The check runs later on a pool thread, so a true return means it was queued, not
                // that it ran or succeeded.
                threadPool.QueueUserWorkItem(ExecuteCheck, options);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Use this overload when queuing an item on the thread pool.
        /// </summary>
        public static void ExecuteCheck(object threadContext)
        {
            // The state must be an ExecuteCheckOptions, as built in ExecuteCheckIfNecessary; any
            // other object makes the cast throw.
            ExecuteCheck((ExecuteCheckOptions) threadContext);
        }

        private static void ExecuteCheck(ExecuteCheckOptions options)
        {
            //Check for Snooze status
            if (CheckCaller.IsCheckSnoozed(options.Resource.ID, options.CheckRow))
                return;

            var caller = GetCheckCaller(options);
            // GetCheckCaller returns null for a Cache or remote type with no host and a
            // RelatedComponent other than 512; such a check is not run.
            if (caller != null)
            {
                caller.IsLowerPriority = options.IsLowerPriority;
                caller.PreviousRunTime = options.CheckStatus.PreviousRunTime;
                caller.PreviousResult = options.CheckStatus.PreviousResult;

                // The previous run time and result are set first because the caller's run,
                // including its dependents, may read them.
                caller.ExecuteCheckAndDependents();
            }
        }

        /// <summary>
        /// Maps the row's check type to an implementation: Local runs in-process, Cache uses
        /// CacheCheckCaller, and the remote family shares WindowsCheckCaller. Any other type throws
        /// InvalidHICheckException.
        /// </summary>
        private static CheckCaller GetCheckCaller(ExecuteCheckOptions options)
        {
            CheckCaller caller = null;
            switch (options.CheckRow.CheckType)
            {
                case CheckType.Local:
                    caller = new LocalCheckCaller(options.CheckRow, options.Resource, options.ShouldRunOnDemand, options.ShouldRunDependencies, options.Level);
                    break;
                case CheckType.Cache:
                    if ((options.Host != null) || (options.CheckRow.RelatedComponent == 512))
                        caller = new CacheCheckCaller(options.CheckRow, options.Resource, options.ShouldRunOnDemand, options.ShouldRunDependencies, options.Level);
                    break;
                case CheckType.Remote:
                case CheckType.Server:
                case CheckType.Log:
                case CheckType.Query:
                case CheckType.DatabaseCheckFromVm:
                    if ((options.Host != null) || (options.CheckRow.RelatedComponent == 512))
                        caller = new WindowsCheckCaller(options.CheckRow, options.Resource, options.Host, options.ShouldRunOnDemand, options.ShouldRunDependencies, options.Level);
                    break;
                default:
                    throw new InvalidHICheckException(string.Format("Check type '{0}' is not supported.", options.CheckRow.CheckType));
            }
            return caller;
        }

        public static ResourceDS.ResourceRow GetLocalResource()
        {
            // Prefers the server record already in the resource cache and registers this machine
            // by name only when the cache has none.
            var resID = DataAccessLayer.DataCache.ResourceCacheAccessor.ServerRecord?.ID;
            if (resID == null)
            {
                var rp = new ResourceProperties() { TypeID = ResourceTypes.Server };
                resID = DataFiler.InternalRegisterResource(Environment.MachineName, string.Empty, string.Empty, rp);
                // A registration result of -1 means no ID was obtained, so the tagging below is
                // skipped.
                if (resID == -1)
                {
                    resID = null;
                }
            }

            if (resID != null)
            {
                DataFiler.TagResource((int)resID, true, "System Pulse");
                DataFiler.TagResource((int)resID, true, "Web Server");
            }

            // The cache is read again instead of returning resID, so the row returned is whatever
            // the cache holds after registration and may be null.
            return DataAccessLayer.DataCache.ResourceCacheAccessor.ServerRecord;
        }

        /// <summary>
        /// Determines if the check can be skipped based on configured SkipVerification setting
        /// </summary>
        /// <param name="checkRow">DataRow for the completing check</param>
        /// <param name="resID">Resource ID for the completing check</param>
        public static bool VerifyIfExecutionCanBeSkipped(HIChecksRow checkRow, int resID)
        {
            var skipCheckByLatestRow = false;
            // A SkipVerification of 4 never skips. With 2, the loop stops at the first log type
            // with fresh data, so one fresh type is enough. With 1, it stops at the first type
            // without fresh data, so all must be fresh. With any other value, every type is
            // examined and the last one decides.
            if (checkRow.SkipVerification != 4)
            {
                var logTypes = MyMiscTableDAC.GetRelatedLogTypes(checkRow.CheckID);
                if (logTypes?.Count > 0)
                {
                    foreach (var logTypeID in logTypes)
                    {
                        var attrIDsLatest = MyLogTypeDAC.GetAttributeIDsForLogType(logTypeID);
                        // Latest values are read for the log type's attributes, and the log type's
                        // IsEvent flag is passed along with them.
                        var latestRow = MyLogDataDAC.GetLatestValues(resID, attrIDsLatest, MyLogTypeDAC.GetLogTypes().FindByID(logTypeID).IsEvent);
                        // A log type counts as fresh when at least one of its latest value rows
                        // has IsStale equal to 0. For example, with SkipVerification 1 and types A
                        // fresh, B stale, the loop breaks at B and the method returns false.
                        if (latestRow != null && latestRow.Any(lvRow => lvRow.IsStale == 0))
                        {
                            skipCheckByLatestRow = true;
                            if (checkRow.SkipVerification == 2)
                                break;
                        }
                        else
                            skipCheckByLatestRow = false;

                        if (!skipCheckByLatestRow && checkRow.SkipVerification == 1)
                            break;
                    }
                }
            }
            return skipCheckByLatestRow;
        }

        public static ResultFromCheck ExecuteNETImplementation(CheckCaller callerRef)
        {
            var result = new ResultFromCheck();

            // Looks up the check registered for the mnemonic; a null result means the mnemonic is
            // no longer cached and becomes an exception.
            var checkRef = CheckCaller.GetCheckIfExists(callerRef.HICheck.Mnemonic);
            if (checkRef != null)
            {
                if (checkRef.IsCheckSupported())
                    result = checkRef.DoCheck(callerRef);
                else
                    result.Status = CheckStatus.NotApplicable;
            }
            else
                throw new InvalidHICheckException(string.Format("Mnemonic '[{0}]' was removed from the local cache", callerRef.HICheck.Mnemonic));
            
            return result;
        }


        public static string PerformManagementAction(string action, CheckCaller callerRef, string additionalParam)
        {
            string result = "";

            ResourceDS.ResourceRow resource;
            // The resource must be in the cache and have a host parent with pull enabled and a
            // positive listener port; otherwise an exception is thrown before any RPC.
            if (!DataAccessLayer.DataCache.ResourceCacheAccessor.TryBy(callerRef.ResID, out resource))
                throw new Exception(string.Format("Can not find a resource corresponding to the ID {0}", callerRef.ResID));

            var host = DataAccessLayer.DataCache.ResourceCacheAccessor.HostParentRow(resource)?.HostRow;
            if (host == null)
                throw new InvalidHICheckException(string.Format("Host information is unavailable for the check '{0}' on the host '{1}'",
                    callerRef.HICheck.Name, callerRef.HostName));

            if (!host.PullEnabled || host.PullListenerPort <= 0)
                throw new InvalidHICheckException(string.Format("Check '{0}' can not be run on the host '{1}' since the Pull Listener port does not have a number specified or is not enabled",
                    callerRef.HICheck.Name, callerRef.HostName));

            // Only the EMT-DoSPHICheck action also sends the check mnemonic; other actions send
            // only the extra parameter, with null turned into an empty string.
            if (action == "EMT-DoSPHICheck")
                NetTalker.GetInstance().RPC("", host.Name, host.PullListenerPort, action, ref result, callerRef.Instance, callerRef.Environment
                    , callerRef.HICheck.Mnemonic, additionalParam);
            else
                NetTalker.GetInstance().RPC("", host.Name, host.PullListenerPort, action, ref result, callerRef.Instance, callerRef.Environment
                    , string.IsNullOrEmpty(additionalParam) ? string.Empty : additionalParam);

            return result;
        }

        /// <summary>
        /// Provides type data for given interface type referring all loaded assemblies
        /// </summary>
        public static IEnumerable<Type> GetTypes(Type interfaceType)
        {
            // Returns null, not an empty list, when the lookup fails, so callers must test for
            // null.
            IEnumerable<Type> types = null;

            try
            {
                // IsAssignableFrom is also true for the interface itself and for abstract
                // implementations, so the list can hold types that cannot be constructed.
                types = AppDomain.CurrentDomain.GetAssemblies().SelectMany(asm => HICheckCommon.GetLoadableTypes(asm)).Where(type => interfaceType.IsAssignableFrom(type)).ToList();
            }
            catch
            {
            }
            return types;
        }

        public static bool IsDiagnosticData(int attrID)
        {
            // Status and additional-info attribute IDs are matched from the fixed arrays first,
            // with no database call.
            if (HICheckCommon.hiStatusAttrIDs.Contains(attrID) || HICheckCommon.hiAddlInfoAttrIDs.Contains(attrID))
                /* The attrs in the 2 arrays are for the composite logtype and many other logtypes don't have
                 * the attrID to check, hence this extra condition */
                return true;

            // Double-checked lazy load of the diagnostic attribute list, so only one thread
            // queries it.
            if (HICheckCommon.HiDiagnosticAttrs == null)
                lock (_lockDiagnosticAttrs)
                    if (HICheckCommon.HiDiagnosticAttrs == null)
                    {
                        try
                        {
                            // A failed query leaves the list null, so this call returns false and
                            // the next call tries the load again.
                            HICheckCommon.HiDiagnosticAttrs = MyMiscTableDAC.GetDiagnosticAttributes();
                        }
                        catch
                        {
                        }
                    }

            if (HICheckCommon.HiDiagnosticAttrs != null && HICheckCommon.HiDiagnosticAttrs.Contains(attrID))
                return true;

            return false;
        }

        /// <summary>
        /// Determines if the check satisfies the time/frequency restrictions to be run in the background
        /// </summary>
        /// <param name="checkRow">The database row of the HIChecks record being queried</param>
        /// <param name="lastRun">Time in UTC that the check was last run</param>
        /// <returns>Indicates if the check should be run in the background now</returns>
        public static bool CanRunBackground(HIChecksRow checkRow, DateTime lastRun)
        {
            var utcNow = DateTime.UtcNow;
            return CanRunBackground(checkRow, lastRun, utcNow, utcNow.ToLocalTime());
        }

        /// <summary>
        /// Determines if the check satisfies the time/frequency restrictions to be run in the background
        /// </summary>
        /// <param name="checkRow">The database row of the HIChecks record being queried</param>
        /// <param name="lastRun">Time in UTC that the check was last run</param>
        /// <param name="utcNow">A given time in UTC to use to evaluate when the check can be run</param>
        /// <param name="localNow">A given local time to use to evaluate when the check can be run</param>
        /// <returns>Indicates if the check should be run in the background now</returns>
        public static bool CanRunBackground(HIChecksRow checkRow, DateTime lastRun, DateTime utcNow, DateTime localNow)
        {
            // Restrict run if hour is outside of BackGroundInterval
            if (((!checkRow.IsRunAfterHourNull()) && (localNow.Hour < checkRow.RunAfterHour))
                || ((!checkRow.IsRunBeforeHourNull()) && (localNow.Hour >= checkRow.RunBeforeHour)))
                return false;

            // The interval uses UTC and is skipped when lastRun is MinValue. For example, a
            // 15-minute interval with a last run at 10:00 refuses a run at 10:10, because 10:15 is
            // later, and allows one at 10:15.
            if (!checkRow.IsMinBackgroundIntervalNull() && lastRun > DateTime.MinValue && lastRun.AddMinutes(checkRow.MinBackgroundInterval) > utcNow)
                return false;

            return true;
        }

        private static LatestHIChecksRow GetLatestCheckRow(LatestHIChecksDataTable latestChecks, int resId)
        {
            // Returns the first row for the resource, or null when the table has none.
            return latestChecks.FirstOrDefault(row => row.ResID == resId);
        }

        /// <summary>
        /// Determines if the check satisfies the time/frequency restrictions to be run on demand
        /// </summary>
        /// <param name="checkRow">The database row of the HIChecks record being queried</param>
        /// <param name="lastRun">Time in UTC that the check was last run</param>
        /// <param name="utcNow">A given time in UTC to use to evaluate when the check can be run</param>
        /// <returns>Indicates if the check should be run on demand now</returns>
        private static bool CanRunOnDemand(HIChecksRow checkRow, DateTime lastRun, DateTime utcNow = default(DateTime))
        {
            // The default value stands for the current UTC time, so callers may omit utcNow.
            if (utcNow == default(DateTime))
                utcNow = DateTime.UtcNow;

            // Same rule as the background interval but with MinOnDemandInterval, and no hour
            // window applies.
            if (!checkRow.IsMinOnDemandIntervalNull() && lastRun > DateTime.MinValue && lastRun.AddMinutes(checkRow.MinOnDemandInterval) > utcNow)
                return false;

            return true;
        }
    }
}
