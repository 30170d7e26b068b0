/*
 * Runs one diagnostic check against one resource, files its result, and then runs the child checks
 * whose trigger mask matches the parent's status. Subclasses supply ExecuteCheck.
 * ExecuteCheckAndDependents wraps it with background gating and an execution lock. GetCheckResult
 * turns exceptions into NotSupported or Unknown results, and FileResult writes the payload and the
 * stored check status. Process-wide static state counts repeated failures per resource and
 * mnemonic so a failing check can be snoozed, and a registry built once maps mnemonics to
 * IRemoteCheck implementations found by reflection. Each static dictionary has its own lock
 * object.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using Epic.EnterpriseMonitoring.ApplicationData;
using static Epic.EnterpriseMonitoring.ApplicationData.ResourceDS;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public abstract class CheckCaller
    {
        #region Data Members

        #region Public/Internal
        /// <summary>
        /// Set from the AppDomain's friendly name and passed as the source of the event log
        /// warnings written when two types claim the same remote-check mnemonic.
        /// </summary>
        public static string EventLogSource = AppDomain.CurrentDomain.FriendlyName;

        #endregion Public/Internal

        #endregion

        private const int EnumDefaultValue = 0;

        #region Properties

        /// <summary>
        /// The check definition this caller runs; ExecuteCheckAndDependents, FileResult and the
        /// snooze tracking use its mnemonic, name, log type and trial settings.
        /// </summary>
        public HIChecksRow HICheck { get; set; }
        public string HostName { get; set; }
        /// <summary>
        /// Set by the constructor to the host row's name when one is found, otherwise to the
        /// resource's host name.
        /// </summary>
        public string HostNetworkIdentifier { get; set; }
        public string Instance { get; set; }
        public string Environment { get; set; }
        public int ResID { get; set; }
        public bool ShouldRunDependencyChain { get; set; }
        /// <summary>
        /// Get-only, so it is fixed by the constructor. When true, the check skips CanRunBackground
        /// gating, the execution lock and the lowered thread priority.
        /// </summary>
        public bool ShouldRunOnDemand { get; }
        public LevelOfDetail Level { get; set; }
        public bool IsLowerPriority { get; set; }
        public DateTime PreviousRunTime { get; set; }
        /// <summary>
        /// Only assigned by ExecuteCheckByCheckType when a dependent caller is created; nothing in
        /// this class reads it.
        /// </summary>
        public ResultFromCheck PreviousResult { get; set; }
        public ResourceRow ResourceRow { get; set; }

        #endregion

        #region Static Members

        private static readonly Object lockSnoozeInfoDictionary = new Object();
        /// <summary>
        /// Shared by every CheckCaller and subclass in the process: resource ID maps to mnemonic,
        /// which maps to that check's failure and snooze state. An entry exists only after a
        /// NotSupported or Unknown result and is removed by any other result or when the snooze
        /// expires.
        /// </summary>
        private static readonly Dictionary<int, Dictionary<string, SnoozeInfo>> HICheckSnoozeInfo = new Dictionary<int, Dictionary<string, SnoozeInfo>>();
        private static object _lockLocalCodeForRemoteChecks = new object();
        /// <summary>
        /// Maps each mnemonic to the single IRemoteCheck instance registered for it. It is filled
        /// once by PopulateRemoteCheckList, and that instance is then shared by all later lookups.
        /// </summary>
        private static readonly Dictionary<string, IRemoteCheck> LocalCodeForRemoteChecks = new Dictionary<string, IRemoteCheck>();
        /// <summary>
        /// Becomes true only after both the loaded-assembly scan and the DLL directory scan have
        /// run, so the registry is built at most once per process.
        /// </summary>
        private static bool _localCodeForRemoteChecksLoaded = false;
        
        /// <summary>
        /// Get the snooze information by checking the dictionary of HI Check mnemonics against the current dictionary
        /// </summary>
        /// <param name="resourceID">ID for the resource</param>
        /// <param name="mnemonic">mnemonic for the check to get the snooze information for</param>
        /// <returns>the snooze information of the check, or null if none is tracked</returns>
        public static SnoozeInfo GetSnoozeInformation(int resourceID, string mnemonic)
        {
            // Stays null when the resource ID, its inner dictionary or the mnemonic is missing,
            // which callers take to mean the check is not being tracked.
            SnoozeInfo snoozeInfo = null;
            // Reads here hold lockSnoozeInfoDictionary, as writers do, and Monitor locks
            // are re-entrant, so calling this from inside that lock is fine.
            lock (lockSnoozeInfoDictionary)
            {
            if (HICheckSnoozeInfo.ContainsKey(resourceID) && HICheckSnoozeInfo[resourceID] != null && HICheckSnoozeInfo[resourceID].ContainsKey(mnemonic))
            {
                snoozeInfo = HICheckSnoozeInfo[resourceID][mnemonic];
                // Since initializer doesn't work on dictionary values, we are initializing it to a new object here
                if (snoozeInfo == null)
                {
                    // The null entry is replaced, but snoozeInfo is still null, so this call
                    // returns null and only later calls see the new object.
                    HICheckSnoozeInfo[resourceID][mnemonic] = new SnoozeInfo();
                }
            }
            }
            return snoozeInfo;
        }

        /// <summary>
        /// Remove check from snooze information
        /// </summary>
        /// <param name="resourceID">resource id</param>
        /// <param name="mnemonic">check mnemonic</param>
        public static void RemoveCheckFromSnoozeTrack(int resourceID, string mnemonic)
        {
            // Trying to get the status here. It's just double checking before entering the lock.
            if (GetSnoozeInformation(resourceID, mnemonic) != null)
            {
                lock (lockSnoozeInfoDictionary)
                {
                    // checking for the status again in a lock. This is double check to make sure that there are no issues with Windows,Process or Local checks that extend CheckCaller and are running at the same time
                    if (GetSnoozeInformation(resourceID, mnemonic) != null)
                    {
                        // GetSnoozeInformation returned non-null under the lock, so both the
                        // resource dictionary and the mnemonic key exist here.
                        HICheckSnoozeInfo[resourceID].Remove(mnemonic);
                    }
                }
            }
        }

        /// <summary>
        /// If there is an exception the failure count of the check is incremented
        /// If the check is snoozed because of too many failures, then  update the "isSnoozed" flag to true
        /// Record the instant when the check was snoozed
        /// </summary>
        /// <param name="resourceID">ID of the resource</param>
        /// <param name="checkRow">the check, holding its mnemonic and maximum number of allowed failures</param>
        /// <param name="forceSnooze">true to snooze the check regardless of the failure count</param>
        protected static void UpdateSnoozeInfo(int resourceID, HIChecksRow checkRow, bool forceSnooze)
        {
            // Adding locks to prevent multiple threads from modifying this static SnoozeInfo dictionary while this is being modified by another thread
            lock (lockSnoozeInfoDictionary)
            {
                // Runs inside the lock, and the Monitor is re-entrant, so this lookup and the
                // writes below see a consistent dictionary.
                SnoozeInfo snoozeInfo = GetSnoozeInformation(resourceID, checkRow.Mnemonic);
                if (snoozeInfo != null)
                {
                    if (!forceSnooze)
                    {
                        // Counts this failure before comparing. For example, with NumberOfTrials 3
                        // and NumOfFailures already 2, 2 + 1 >= 3 calls SetSnooze instead of
                        // incrementing; with NumOfFailures 1, the count becomes 2.
                        if (snoozeInfo.NumOfFailures + 1 >= checkRow.NumberOfTrials)
                        {
                            HICheckSnoozeInfo[resourceID][checkRow.Mnemonic].SetSnooze();
                        }
                        else
                        {
                            HICheckSnoozeInfo[resourceID][checkRow.Mnemonic].NumOfFailures++;
                        }
                    }
                }
                else
                {
                    // This is the first failure seen for this resource and mnemonic, so the
                    // missing or null inner dictionary and entry are created before anything else.
                    if (!HICheckSnoozeInfo.ContainsKey(resourceID))
                    {
                        HICheckSnoozeInfo.Add(resourceID, new Dictionary<string, SnoozeInfo>());
                    }
                    else if (HICheckSnoozeInfo[resourceID] == null)
                    {
                        HICheckSnoozeInfo[resourceID] = new Dictionary<string, SnoozeInfo>();
                    }

                    if (!HICheckSnoozeInfo[resourceID].ContainsKey(checkRow.Mnemonic))
                    {
                        HICheckSnoozeInfo[resourceID].Add(checkRow.Mnemonic, new SnoozeInfo(1, false));
                    }
                    else if (HICheckSnoozeInfo[resourceID][checkRow.Mnemonic] == null)
                    {
                        HICheckSnoozeInfo[resourceID][checkRow.Mnemonic] = new SnoozeInfo(1, false);
                    }
                }
                // A forced snooze skips the counting above and snoozes either the existing entry
                // or the one just created.
                if (forceSnooze)
                {
                    HICheckSnoozeInfo[resourceID][checkRow.Mnemonic].SetSnooze();
                }
            }
        }

        /// <summary>
        /// Returns whether the check is currently snoozed or not
        /// </summary>
        /// <param name="resourceID">resource id</param>
        /// <param name="checkRow">diagnostic check object</param>
        /// <returns>true if the check is still snoozed, else false</returns>
        public static bool IsCheckSnoozed(int resourceID, HIChecksRow checkRow)
        {
            // A check with no tracked entry, or one that is tracked but not snoozed, is reported
            // as not snoozed.
            SnoozeInfo snoozeInformation = GetSnoozeInformation(resourceID, checkRow.Mnemonic);
            // If the check is currently snoozed
            if (snoozeInformation != null && snoozeInformation.IsSnoozed)
            {
                // The snooze lasts SnoozeDuration minutes from InstantSnoozed, compared in UTC.
                // Once that has passed, the whole entry is removed, so the failure count starts
                // again from nothing instead of the check being snoozed again at once.
                if (snoozeInformation.InstantSnoozed.AddMinutes(checkRow.SnoozeDuration) <= DateTime.UtcNow)
                {
                    RemoveCheckFromSnoozeTrack(resourceID, checkRow.Mnemonic);
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only called under _lockLocalCodeForRemoteChecks from PopulateRemoteCheckList. For each
        /// type tagged with an SPCheckBase attribute, the first type registered for a mnemonic
        /// keeps it. The same type seen again is ignored, and a different type only produces a
        /// warning.
        /// </summary>
        private static void UpdateRemoteCheckList(IEnumerable<Type> types)
        {
            foreach (Type type in types)
            {
                foreach (SPCheckBase checkBase in type.GetCustomAttributes(typeof(SPCheckBase), false))
                {
                    if (checkBase != null)
                    {
                        if (!LocalCodeForRemoteChecks.ContainsKey(checkBase.Mnemonic))
                        {
                            // Types without a public parameterless constructor are skipped without
                            // any log entry.
                            ConstructorInfo ctor = type.GetConstructor(Type.EmptyTypes);
                            if (ctor != null)
                            {
                                object instance = ctor.Invoke(null);
                                // The instance is cast straight to IRemoteCheck;
                                // PopulateRemoteCheckList's first scan keeps only types assignable
                                // to that interface.
                                LocalCodeForRemoteChecks.Add(checkBase.Mnemonic, ((IRemoteCheck)instance));
                            }
                        }
                        else if(LocalCodeForRemoteChecks[checkBase.Mnemonic].GetType() != type)
                        {
                            CommonUtilities.WriteEventLogEntry(string.Format("{0}: {1} ({2}) already implements the IRemoteCheck interface for the {3} mnemonic {4}. No more than one class can implement IRemoteCheck for a given mnemonic. {5} ({6}) will not be executed." ,"HICheckExecution", LocalCodeForRemoteChecks[checkBase.Mnemonic].GetType().AssemblyQualifiedName, LocalCodeForRemoteChecks[checkBase.Mnemonic].GetType().Assembly.CodeBase, checkBase.GetType().Name, checkBase.Mnemonic, type.AssemblyQualifiedName, type.Assembly.CodeBase), EventLogEntryType.Warning, EventLogSource);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get the check if the mnemonic exists in dictionary.
        /// </summary>
        /// <param name="mnemonic">mnemonic.</param>
        /// <returns>the remote check for the mnemonic, or null if it does not exist in the dictionary.</returns>
        public static IRemoteCheck GetCheckIfExists(string mnemonic)
        {
            IRemoteCheck remoteCheck = null;
            // Reads take the same lock that guards the one-time population, so a lookup cannot see
            // the dictionary while it is still being filled.
            lock (_lockLocalCodeForRemoteChecks)
            {
                if (LocalCodeForRemoteChecks.ContainsKey(mnemonic))
                {
                    remoteCheck = LocalCodeForRemoteChecks[mnemonic];
                }
            }
            return remoteCheck;
        }

        /// <summary>
        /// Populate the dictionary with remote checks from current domain and make it available to check from dictionary by mnemonic if it exists.
        /// </summary>
        /// <param name="mnemonic">Mnemonic.</param>
        /// <returns>true if the mnemonic exists in the dictionary.</returns>
        public static bool PopulateRemoteCheckList(string mnemonic)
        {
            // Double-checked lazy load: the unlocked test avoids the lock once loading is done,
            // and the second test under the lock stops two threads from both scanning.
            if (!_localCodeForRemoteChecksLoaded)
            {
                lock (_lockLocalCodeForRemoteChecks)
                {
                    if (!_localCodeForRemoteChecksLoaded)
                    {
                        IEnumerable<Type> localCodeForRemoteChecksByTypes = null;
                        try
                        {
                            // If GetTypes fails for an assembly, the types of that assembly
                            // that did load are still scanned. The DLL directory scan below still runs.
                            localCodeForRemoteChecksByTypes =
                                AppDomain.CurrentDomain.GetAssemblies()
                                    .SelectMany(asm => HICheckCommon.GetLoadableTypes(asm))
                                    .Where(type => typeof(IRemoteCheck).IsAssignableFrom(type))
                                    .ToList();
                        }
                        // Occasionally loading the types fails with System.Reflection.ReflectionTypeLoadException; such failures are ignored
                        catch
                        {

                        }
                        if (localCodeForRemoteChecksByTypes != null)
                        {
                            UpdateRemoteCheckList(localCodeForRemoteChecksByTypes);
                        }
                        // Runs after the loaded-assembly scan, so when both sources define a
                        // mnemonic, the type from an assembly already in the AppDomain is the one
                        // kept.
                        localCodeForRemoteChecksByTypes = HICheckCommon.GetTypesFromDLLs(ConfigurationManager.AppSettings["HIChecks-Directory-RelativePath"], typeof(IRemoteCheck));
                        if (localCodeForRemoteChecksByTypes != null)
                        {
                            UpdateRemoteCheckList(localCodeForRemoteChecksByTypes);
                        }
                        // Set even if both scans found nothing, so assemblies loaded later are
                        // never scanned.
                        _localCodeForRemoteChecksLoaded = true;
                    }
                }
            }
            // The return value depends only on the registry, whatever the mnemonic, so it is false
            // for any mnemonic that no registered type claims.
            if (CheckCaller.GetCheckIfExists(mnemonic) != null)
            {
                return true;
            }
            return false;
        }
        #endregion Static Members
        /// <summary>
        /// Both arguments are required; a null check row or resource throws
        /// InvalidHICheckException, which the dependent-check path in ExecuteCheckByCheckType does
        /// not catch.
        /// </summary>
        public CheckCaller(HIChecksRow checkRow, ResourceRow resource, bool runOnDemand,
            bool runDependencies, LevelOfDetail level)
        {
            if (checkRow == null)
            {
                throw new InvalidHICheckException("Can not instantiate a check caller with a null valued check row");
            }

            if (resource == null)
            {
                throw new InvalidHICheckException(
                    string.Format(
                        "Can not instantiate the HI check '{0}' since no resource information exists for the given resource ID '{1}'",
                        checkRow.Mnemonic, resource?.ID));
            }
            this.HICheck = checkRow;
            this.HostName = resource.HostName;
            // Uses the resource's own host row, or else the host row of the parent that
            // ResourceCacheAccessor returns for it.
            var hostRow = resource.HostRow ?? ResourceCacheAccessor.HostParentRow(resource)?.HostRow;
            if (hostRow != null)
            {
                this.HostNetworkIdentifier = hostRow.Name;
            }
            else
            {
                this.HostNetworkIdentifier = resource.HostName;
            }
            this.Instance = resource.Instance;
            this.Environment = resource.Environment;
            this.ResID = resource.ID;
            this.ShouldRunOnDemand = runOnDemand;
            this.ShouldRunDependencyChain = runDependencies;
            this.Level = level;
            this.ResourceRow = resource;
        }

        public abstract ResultFromCheck ExecuteCheck();

        /// <summary>
        /// Runs the check, files its result and then runs the dependent checks
        /// </summary>
        public void ExecuteCheckAndDependents()
        {
            // Background runs stop here when SPHICheckHelper rules out running now, judged from
            // PreviousRunTime; on-demand runs always go ahead.
            if (!ShouldRunOnDemand && !SPHICheckHelper.CanRunBackground(this.HICheck, PreviousRunTime))
            {
                return;
            }

            ResultFromCheck checkResult = new ResultFromCheck();
            try
            {
                // Background runs must take the execution lock for this mnemonic and resource ID;
                // if it is refused, the method returns and nothing is filed.
                if (!ShouldRunOnDemand &&
                    !MiscTableDAC.GetInstance()
                        .AcquireDiagnosticCheckExecutionLock(this.HICheck.Mnemonic, this.ResID))
                {
                    return;
                }
                checkResult = this.GetCheckResult();
                if (checkResult == null)
                {
                    // Returning inside the try still runs the finally block. The method then ends,
                    // so dependent checks run only after a filed result or a caught exception.
                    return;
                }

                // NotSupported and Unknown both count toward snoozing; every other status clears
                // this check's snooze tracking.
                if (checkResult.Status == CheckStatus.NotSupported)
                {
                    if (string.IsNullOrEmpty(checkResult.AddlInfo))
                    {
                        // A blank AddlInfo is filled from the exception's messages joined by "; ",
                        // or from the check name and host, with ":instance" and ":environment"
                        // added only when each is non-empty.
                        checkResult.AddlInfo = checkResult.NotSupportedException != null
                            ? checkResult.NotSupportedException.GetAllExceptionMessages("; ")
                            : string.Format("Check '{0}' is not supported on {1}{2}{3}", this.HICheck.Name, this.HostName, string.IsNullOrEmpty(this.Instance) ? "" : ":" + this.Instance,
                                string.IsNullOrEmpty(this.Environment) ? "" : ":" + this.Environment);
                    }
                    UpdateSnoozeInfo(this.ResID, this.HICheck, false);
                }
                else if (checkResult.Status == CheckStatus.Unknown)
                {
                    if (string.IsNullOrEmpty(checkResult.AddlInfo))
                    {
                        var resultString = string.Empty;
                        if (checkResult.FailureException == null)
                        {
                            var instance = string.IsNullOrEmpty(this.Instance) ? "" : ":" + this.Instance;
                            var environment = string.IsNullOrEmpty(this.Environment) ? "" : ":" + this.Environment;
                            resultString = "Check '" + this.HICheck.Name + "' failed to run on " + this.HostName + instance + environment;
                        }
                        else
                        {
                            bool result;
                            // Full exception text, including stack traces, is used only when the
                            // HIChecks-ShowFullExceptionDetail setting parses as true; a missing,
                            // empty, unparsable or false value gives messages joined by "; ".
                            if ((!string.IsNullOrEmpty(ConfigurationManager.AppSettings["HIChecks-ShowFullExceptionDetail"]) &&
                                bool.TryParse(ConfigurationManager.AppSettings["HIChecks-ShowFullExceptionDetail"], out result)) &&
                                result)
                            {
                                resultString = checkResult.FailureException.ToString();
                            }
                            else
                            {
                                resultString = checkResult.FailureException.GetAllExceptionMessages("; ");
                            }
                        }
                        checkResult.AddlInfo = resultString;
                    }

                    UpdateSnoozeInfo(this.ResID, this.HICheck, false);
                }
                else
                {
                    RemoveCheckFromSnoozeTrack(ResID, HICheck.Mnemonic);
                    if (checkResult.Status == CheckStatus.NotApplicable)
                    {
                        // NotApplicable is stored as Valid, so the filed status, the stored check
                        // status and the status passed to dependent checks are all Valid.
                        checkResult.Status = CheckStatus.Valid;
                    }
                    if (string.IsNullOrEmpty(checkResult.AddlInfo))
                    {
                        checkResult.AddlInfo = string.Empty;
                    }
                }
                // A result whose StatusTime was never set, such as the skipped-verification
                // result, is filed at the current UTC time.
                this.FileResult(checkResult, checkResult.StatusTime > DateTime.MinValue ? checkResult.StatusTime : DateTime.UtcNow);
            }
            catch (ThreadAbortException ex)
            {
                //Eat exception
            }
            catch (Exception ex)
            {
                // Errors from filing or from the status handling are logged and not rethrown, so
                // control still reaches the dependent checks.
                CommonALC.LogError(ex);
            }
            finally
            {
                if (!ShouldRunOnDemand)
                {
                    // Runs for every background run however the try block exits, including the
                    // early returns.
                    MiscTableDAC.GetInstance().ReleaseDiagnosticCheckExecutionLock(this.HICheck.Mnemonic, this.ResID);
                }
            }
            if (ShouldRunDependencyChain)
            {
                // Uses the status after the NotApplicable-to-Valid change; if an exception was
                // caught, checkResult holds whatever was last assigned.
                this.RunDependentChecks(this.HICheck, checkResult.Status);
            }
        }

        /// <summary>
        /// Virtual so subclasses can file results differently. The payload's log category is the
        /// name of the check's log type.
        /// </summary>
        protected virtual void FileResult(ResultFromCheck checkResult, DateTime timeStamp)
        {
            if (checkResult != null)
            {
                EntryList payload = checkResult.PayLoad ?? new EntryList();

                LogTypeDS.LogTypeRow logType = LogTypeDAC.GetInstance().GetLogTypes().FindByID(this.HICheck.LogTypeID);
                payload.AddAttribute(logType.Name, this.HICheck.Name, "Status", checkResult.Status.ToString());
                payload.AddAttribute(logType.Name, this.HICheck.Name, "AddlInfo",
                    checkResult.AddlInfo);
                // if the time stamp on the payload is empty, stamp it with the time taken, so that all payloads have a timestamp...
                foreach (
                    Entry entry in
                        payload.Entries.Where(e => string.IsNullOrEmpty(e.TimeStamp)))
                {
                    // Existing timestamps are kept; only blank ones get the filing time, written
                    // as UTC.
                    entry.TimeStamp = timeStamp.ToStringEx(ValueLocation.Utc);
                }

                // Since CC and MP are collocated call internallogdata
                DataFiler.InternalLogData(this.HostName, this.Instance, this.Environment, payload, true);

                // The status table gets the same status and AddlInfo that were added to the
                // payload, so the two stay in step.
                MiscTableDAC.GetInstance().UpdateCheckStatus(this.ResID, logType.ID, this.HICheck.CheckID, timeStamp,
                    checkResult.Status.ToString(), checkResult.AddlInfo);
            }
        }

        public void ExecuteCheckByCheckType(HIChecksRow checkRow, ResultFromCheck previousResult)
        {
            // Each child check gets its own caller on the same resource, keeping this caller's
            // on-demand flag and detail level.
            CheckCaller checkCaller = null;
            CheckType nCheckTypeInt = checkRow.CheckType;
            switch (nCheckTypeInt)
            {
                case CheckType.Local:
                    // runDependencies is passed as true, so each child goes on to run its own
                    // children, and the chain recurses to any depth.
                    checkCaller = new LocalCheckCaller(checkRow, ResourceRow, ShouldRunOnDemand, true, Level);
                    break;
                case CheckType.Windows:
                case CheckType.WindowsEventLog:
                case CheckType.WindowsPerfCounters:
                case CheckType.WindowsRegistryKeyCount:
                case CheckType.WindowsProcess:
                    checkCaller = new WindowsCheckCaller(checkRow, ResourceRow, ResourceRow.HostRow, ShouldRunOnDemand, true, Level);
                    break;
                case CheckType.Cache:
                    checkCaller = new CacheCheckCaller(checkRow, ResourceRow, ShouldRunOnDemand, true, Level);
                    break;
                default:
                    // Check types with no caller here throw out of RunDependentChecks, and any
                    // siblings after this child are not run.
                    throw new InvalidHICheckException(string.Format("Check type '{0}' is not supported. CheckID: '{1}'.Mnemonic: '{2}'", nCheckTypeInt.ToString(), checkRow.CheckID, checkRow.Mnemonic));
            }
            if (checkCaller != null)
            {
                // Must be set before ExecuteCheckAndDependents, which runs the child at once.
                checkCaller.PreviousResult = previousResult;
                checkCaller.ExecuteCheckAndDependents();
            }
        }
        public void RunDependentChecks(HIChecksRow checkRow, CheckStatus resultStatus)
        {
            HIChecksRow[] childCheckRows = checkRow.GetHIChecksRows();
            if (childCheckRows != null)
            {
                foreach (HIChecksRow childCheckRow in childCheckRows)
                {
                    CheckStatusInfo checkStatusInfo = SPHICheckHelper.GetPreviousCheckStatus(childCheckRow, this.ResID, this.ShouldRunOnDemand);

                    // A child runs only if its previous-status info allows it, it is not snoozed,
                    // and every bit of the parent's status is in the child's GetOnBaseCheckStatus
                    // mask. For example, a status of 4 with mask 6 gives 4 & 6 = 4 and runs, while
                    // mask 3 gives 0 and is skipped.
                    if (checkStatusInfo.CanRun && !IsCheckSnoozed(this.ResID, childCheckRow) &&
                        (resultStatus & childCheckRow.GetOnBaseCheckStatus) == resultStatus)
                    {
                        this.ExecuteCheckByCheckType(childCheckRow, checkStatusInfo.PreviousResult);
                    }
                }
            }
        }
        private ResultFromCheck GetCheckResult()
        {
            // Kept when ExecuteCheck throws, so the NotSupported or Unknown result carries the
            // StatusTime set just before execution.
            ResultFromCheck checkResult = new ResultFromCheck();
            ThreadPriority previousPriority = Thread.CurrentThread.Priority;
            try
            {
                // When the helper reports recent data, ExecuteCheck is not called and a Valid
                // result is returned with no StatusTime.
                if (SPHICheckHelper.VerifyIfExecutionCanBeSkipped(HICheck, ResID))
                {
                    checkResult.Status = CheckStatus.Valid;
                    checkResult.AddlInfo = "Skipped verification as there is recent data";
                }
                else
                {
                    checkResult.StatusTime = DateTime.UtcNow;
                    if (!ShouldRunOnDemand && IsLowerPriority)
                    {
                        // Only background runs flagged as lower priority run below normal
                        // priority; the finally block restores the original priority on every
                        // exit.
                        Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
                    }
                    // The result object from ExecuteCheck replaces the local one, so its
                    // StatusTime is whatever ExecuteCheck set, and a null return makes the caller
                    // stop without filing.
                    checkResult = ExecuteCheck();
                }
            }
            catch (InvalidHICheckException ex)
            {
                // InvalidHICheckException is read as the check not fitting this resource and maps
                // to NotSupported; any other exception maps to Unknown.
                checkResult.Status = CheckStatus.NotSupported;
                checkResult.NotSupportedException = ex;
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                checkResult.Status = CheckStatus.Unknown;
                checkResult.FailureException = ex;
            }
            finally
            {
                // Restoring the priority matters because the thread may be reused for other work
                // after this check.
                Thread.CurrentThread.Priority = previousPriority;
            }
            return checkResult;
        }
    }
}
