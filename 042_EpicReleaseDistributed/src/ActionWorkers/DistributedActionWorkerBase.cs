using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Activation;
using Epic.Release.Data;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Actions.API;
using Epic.Release.Distributed.AppSync;
using Epic.Release.Distributed.AppSync.Versioning;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.Security;
using Epic.Release.Versioning;

namespace Epic.Release.Distributed.ActionWorkers;

/// <summary>
/// Represents an abstract base class for distributed action workers.
/// </summary>
/// <typeparam name="T">The specific distributed action data type for the derived worker.</typeparam>
public abstract class DistributedActionWorkerBase<T> : AutomationObservableBase, IDistributedActionWorker
    where T : IDistributedActionData
{
    private readonly IObservableOperationFactory _appStatusSetterFactory;
    private readonly IObservableOperationFactory _appStatusRemoverFactory;
    private readonly IImpersonatorAdapter _impersonatorAdapter;
    private readonly Lazy<T> _lazyData;
    private readonly Lazy<ProcessShutdownInfo> _lazyProcessShutdownInfo;
    private readonly ISecurityModule _securityModule;

    /// <summary>
    /// The observer collecting the messages emitted during the run.
    /// </summary>
    protected readonly MessageListObserver MessageObserver;

    /// <summary>
    /// Instantiates an instance of DistributedActionWorkerBase.
    /// </summary>
    /// <param name="job">The job to be run on the device agent.</param>
    /// <param name="distributedActionWorkerContext">The distributed action worker context.</param>
    protected DistributedActionWorkerBase(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext) : this(job, distributedActionWorkerContext, ClientContextFactory.GetClientContext()) 
    {
    }

    /// <summary>
    /// Instantiates an instance of DistributedActionWorkerBase.
    /// </summary>
    /// <param name="job">The job to be run on the device agent.</param>
    /// <param name="distributedActionWorkerContext">The distributed action worker context.</param>
    /// <param name="clientContext">The client context providing the security module.</param>
    private protected DistributedActionWorkerBase(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext, IClientContext clientContext) :
        this(job, distributedActionWorkerContext, new MessageListObserver(), new ApplicationApiStatusSetterFactory(), new ApplicationApiStatusRemoverFactory(), new ImpersonatorAdapter(), clientContext.SecurityModule)    
    {
    }

    /// <summary>
    /// Instantiates DS action worker with a given message list observer as parameter.
    /// </summary>
    internal DistributedActionWorkerBase(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext,
        MessageListObserver messageListObserver, IObservableOperationFactory appStatusSetterFactory, IObservableOperationFactory appStatusRemoverFactory,
        IImpersonatorAdapter impersonatorAdapter, ISecurityModule securityModule)
    {
        Job = job ?? throw new ArgumentNullException(nameof(job));
        DistributedActionWorkerContext = distributedActionWorkerContext ?? throw new ArgumentNullException(nameof(distributedActionWorkerContext));
        _appStatusSetterFactory = appStatusSetterFactory ?? throw new ArgumentNullException(nameof(appStatusSetterFactory));
        _appStatusRemoverFactory = appStatusRemoverFactory ?? throw new ArgumentNullException(nameof(appStatusRemoverFactory));
        _impersonatorAdapter = impersonatorAdapter
            ?? throw new ArgumentNullException(nameof(impersonatorAdapter));
        _securityModule = securityModule ?? throw new ArgumentNullException(nameof(securityModule));
        // Both lazies parse the same Job.DataString, so the process shutdown fields travel inside
        // the action's own JSON payload. Lazy with the default mode caches a thrown exception, so
        // a failed DeserializeData rethrows the same exception on every later read of Data.
        _lazyData = new Lazy<T>(DeserializeData);
        _lazyProcessShutdownInfo = new Lazy<ProcessShutdownInfo>(DeserializeProcessShutdownInfo);
        MessageObserver = messageListObserver
            ?? throw new ArgumentNullException(nameof(messageListObserver));
    }

    /// <summary>
    /// Gets deserialized job data.
    /// </summary>
    public T Data => _lazyData.Value;

    /// <summary>
    /// The job to be run on the device agent action.
    /// </summary>
    public DistributedActionJob Job { get; }

    /// <summary>
    /// The Maximum length of a message.
    /// </summary>
    public int MaxMessageLength => 4000;

    /// <summary>
    /// The maximum number of messages permitted.
    /// </summary>
    public virtual int MaxMessages => 1000;

    /// <summary>
    /// Gets the deserialized process shutdown info required for <see cref="DistributedActionWorkerBase{T}"/>.
    /// </summary>
    public virtual ProcessShutdownInfo ProcessShutdownInfo => _lazyProcessShutdownInfo.Value;

    /// <summary>
    /// The distributed action worker context.
    /// </summary>
    protected IDistributedActionWorkerContext DistributedActionWorkerContext { get; }

    /// <summary>
    /// Indicates whether the default action impersonation logic should be used to impersonate prior to calling the 
    /// <see cref="RunInternalAsync(CancellationToken)"/> method. If true, credentials will be acquired from the job itself. At run-time
    /// if the running user is different from the impersonation credentials, then the default impersonator will impersonate the 
    /// credentials for the run of the code in <see cref="RunInternalAsync(CancellationToken)"/>. If false, no such impersonation
    /// will occur; instead, the job will directly call the function <see cref="RunInternalAsync(CancellationToken)"/>. Deriving classes
    /// whose <see cref="RunInternalAsync(CancellationToken)"/> method contains code which needs to be impersonated should ensure that 
    /// <see cref="UseDefaultActionImpersonation"/> returns <see langword="true"/>.
    /// </summary>
    protected virtual bool UseDefaultActionImpersonation => true;

    /// <summary>
    /// Checks for conflicting processes and sets the application statuses before the run.
    /// </summary>
    /// <param name="token">The cancellation token</param>
    /// <returns>A task representing the operation.</returns>
    protected internal virtual async Task PreRunInternalAsync(CancellationToken token)
    {
        if (ProcessShutdownInfo.RequiresShutdown())
        {
            if (ConflictingProcessIsRunning(ProcessShutdownInfo))
            {
                // ConflictingProcessIsRunning has already logged an error, so Run returns early.
                // The status is persisted because no post-run step follows to change it.
                SetStatusWaitingForApplicationClose(ProcessShutdownInfo);
                return;
            }

            // This status is not persisted after the agent run ends. PostRunInternalAsync either
            // clears it or replaces it with WaitingForApplicationClose.
            SetStatusUpdateInProgress(ProcessShutdownInfo);
        }
    }

    /// <summary>
    /// Clears all application statuses when the run is complete; otherwise marks the applications as waiting for close.
    /// </summary>
    protected internal virtual async Task PostRunInternalAsync(DistributedActionStatus status, CancellationToken token)
    {
        // After a completed run, the statuses of all listed applications are removed, whether or
        // not shutdown was required.
        if (status.IsCompleteStatus())
        {
            ClearAllStatuses();
            return;
        }

        if (ProcessShutdownInfo.RequiresShutdown())
        {
            // The status is persisted after the agent run ends, so the application stays marked as
            // waiting until a later run completes.
            SetStatusWaitingForApplicationClose(ProcessShutdownInfo);
        }
    }

    /// <summary>
    /// Run method  for running job on the Device Agent.
    /// </summary>
    /// <param name="token">The Cancellation token.</param>
    /// <returns>Task specifying the final distributed result.</returns>
    public async Task<DistributedResult> Run(CancellationToken token)
    {
        // Subscribing first means messages from PreRunInternalAsync, including the lazy
        // shutdown-info parse, count toward the overall status. The subscription lasts until Run
        // returns, after the final GetOverallResult.
        using var observableSubscription = MessageObserver.SubscribeTo(this);

        DistributedResult result;
        try
        {
            await PreRunInternalAsync(token);
            // The status comes only from messages logged so far. Any OnError during pre-run, such
            // as a conflicting process, stops the run here before RunInternalAsync, and
            // PostRunInternalAsync is skipped.
            result = GetOverallResult();

            if (result.Status.IsErrorStatus())
            {
                return result;
            }
        }
        catch (Exception e)
        {
            OnError(Knowledgebase.GetPreRunError(e, this));
            OnDebug(e);

            // PostRunInternalAsync is not called on this path, so statuses already set in pre-run
            // are left as they are.
            return GetOverallResult();
        }

        try
        {
            // The impersonator is disposed when this block exits, after the finally below has
            // logged. Both catch handlers therefore run in the default user context.
            using var impersonator = ImpersonateIfNeeded();

            try
            {
                result = await RunInternalAsync(token);
            }
            finally
            {
                if (impersonator is not null)
                {
                    OnVerbose("Ending impersonation and returning to default user context.");
                }
            }
        }
        catch (DiskSpaceException e)
        {
            // This handler must stay ahead of the general Exception handler so disk-space failures
            // get their specific message.
            OnError(Knowledgebase.InsufficientDiskSpaceError(e, this));
            OnDebug(e);
            result = GetOverallResult();
        }
        catch (Exception e)
        {
            OnError(Knowledgebase.GetActionDefaultError(e, this));
            OnDebug(e);
            result = GetOverallResult();
        }

        try
        {
            // Receives the status returned by RunInternalAsync, or the message-derived status if
            // it threw. Errors logged here only show up through the GetOverallResult call below.
            await PostRunInternalAsync(result.Status, token);
        }
        catch (Exception e)
        {
            OnError(Knowledgebase.GetPostRunError(e, this));
            OnDebug(e);
        }

        // For example, if RunInternalAsync returns a completed status but an Error was logged,
        // including by PostRunInternalAsync, the overall status stays Error. If the returned
        // status is not a completed one, it replaces the message-derived status even when errors
        // were logged.
        var overallResult = GetOverallResult();

        // if there was previously an error, the RunInternal result was an error and we now have a completion status, we want to log that as an error
        if (!overallResult.Status.IsErrorStatus() || !result.HasCompletedStatus())
        {
            // otherwise take the status from the result
            overallResult.Status = result.Status;
        }

        // keep the result data from the job
        overallResult.DataString = result.DataString;
        // and the messages its result carries that were not raised as events (DeleteFiles, MoveFilesInDirUntilSuccess)
        overallResult.AddObservedMessages(result.ObservedMessages.Except(overallResult.ObservedMessages).ToList());

        return overallResult;
    }

    /// <summary>
    /// Gets the overall result of the distributed message listener observer.
    /// </summary>
    /// <returns>The overall distributed result.</returns>
    protected internal virtual DistributedResult GetOverallResult()
    {
        // The result carries a snapshot of every message collected so far, along with the status
        // derived from them.
        var messages = MessageObserver.GetMessages();
        return new DistributedResult(Job.Id, GetOverallStatus(messages), messages);
    }

    /// <summary>
    /// The first Error decides the result at once. Warnings give Warning, and any other message
    /// type, or an empty list, gives Success.
    /// </summary>
    private DistributedActionStatus GetOverallStatus(IReadOnlyList<ObservedMessage> messages)
    {
        var hasWarning = false;
        foreach (var message in messages)
        {
            switch (message.Type)
            {
                case MessageType.Error:
                    return DistributedActionStatus.Error;
                case MessageType.Warning:
                    hasWarning = true;
                    break;
            }
        }

        return hasWarning ? DistributedActionStatus.Warning : DistributedActionStatus.Success;
    }

    /// <summary>
    /// Checks whether a conflicting process is running which should prevent the worker from running.
    /// </summary>
    /// <param name="processShutdownInfo">The shutdown information for the worker.</param>
    /// <returns>
    /// True if the worker should be stopped because a conflicting process is running; otherwise, false.
    /// </returns>
    internal virtual bool ConflictingProcessIsRunning(ProcessShutdownInfo processShutdownInfo)
    {
        // Returns on the first conflicting instance found. The remaining monitored processes are
        // not checked, and none of them get a debug line.
        foreach (var monitoredProcess in processShutdownInfo.ProcessesNeedingShutdown)
        {
            foreach (var process in GetProcessesByName(monitoredProcess.ProcessName))
            {
                // A null Version means any running instance with this name conflicts, so no path
                // or version lookup is needed.
                if (monitoredProcess.Version is null)
                {
                    RecordRunningProcess(monitoredProcess.ProcessName);
                    return true;
                }

                var processId = GetProcessId(process);
                var processPath = GetMainModuleFilepath(processId);
                // If the path cannot be found, for example because the process has exited and WMI
                // returns no row, this counts as a conflict. The run is blocked and an error is
                // logged instead of going ahead.
                if (string.IsNullOrWhiteSpace(processPath))
                {
                    OnError(Knowledgebase.GetCouldNotFindProcessPathError(monitoredProcess.ProcessName, this));
                    return true;
                }

                // A match means the two major versions cannot run side by side, not that they are
                // equal.
                if (FileVersionInfoMatches(processPath, monitoredProcess))
                {
                    RecordRunningProcess(monitoredProcess.ProcessName);
                    return true;
                }
            }
        }

        OnDebug("No conflicting processes running.");
        return false;
    }

    /// <summary>
    /// Gets the deserialized job data.
    /// </summary>
    /// <returns>
    /// An instance of <typeparamref name="T"/> if the job data could be deserialized;
    /// otherwise throw exception when there was a problem deserializing the job data.
    /// </returns>
    internal virtual T DeserializeData()
    {
        try
        {
            return JsonSerializationHelper.ConvertFromJson<T>(Job.DataString);
        }
        catch
        {
            // Any failure surfaces as this single exception with a fixed, user-facing message.
            throw new("An error occurred when deserializing the data for this action. If this is happening for all machines in a group, the data in the database may have become corrupted. Try publishing the package again. If you cannot resolve the error in that way, contact your Epic representative.");
        }
    }

    /// <summary>
    /// Gets the deserialized process shutdown info.
    /// </summary>
    /// <returns>
    /// An instance of <see cref="ProcessShutdownInfo"/> if the process shutdown info could be deserialized; otherwise,
    /// a <see cref="ProcessShutdownInfo"/> instance containing no processes required to shut down.
    /// </returns>
    internal virtual ProcessShutdownInfo DeserializeProcessShutdownInfo()
    {
        try
        {
            var processShutdownInfo = JsonSerializationHelper.ConvertFromJson<ProcessShutdownInfo>(Job.DataString);
            // A JSON null payload also yields an empty ProcessShutdownInfo, so callers never see
            // null.
            return processShutdownInfo ?? new();
        }
        catch
        {
            // A parse failure yields an empty list, so RequiresShutdown has nothing to act on and
            // no process blocks the run.
            OnDebug("No running processes will be checked because deserializing the process shutdown information failed.");
            return new();
        }
    }

    /// <summary>
    /// Gets all the processes running by the process name.
    /// </summary>
    /// <param name="processName">The process name.</param>
    /// <returns>Returns list of processes having the process name as <paramref name="processName"/></returns>
    internal virtual Process[] GetProcessesByName(string processName) => Process.GetProcessesByName(processName);

    /// <summary>
    /// Gets whether the file version information matches the monitored process version.
    /// </summary>
    /// <param name="filePath">The file path</param>
    /// <param name="monitoredProcess">The monitored process.</param>
    /// <returns>True if the file versions match otherwise false.</returns>
    internal virtual bool FileVersionInfoMatches(string filePath, MonitoredProcess monitoredProcess)
    {
        FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(filePath);
        // Only the file's major part is compared, so minor and build numbers never affect the
        // result.
        var fileVersion = MajorSideBySide.GetRepresentativeVersion(fileVersionInfo.FileMajorPart);
        return !MajorSideBySide.CanRunConcurrently(fileVersion, monitoredProcess.Version);
    }

    /// <summary>
    /// Records the running process.
    /// </summary>
    /// <param name="processName">The name of the process.</param>
    internal virtual void RecordRunningProcess(string processName)
    {
        OnDebug($"Process {processName} is running");
        OnError(Knowledgebase.GetConflictingProcessRunningError(processName, this));
    }

    /// <summary>
    /// Gets the Id associated with the specified .NET Process object.
    /// </summary>
    /// <param name="process">The .NET Process object.</param>
    /// <returns>The ID for the specified .NET Process object.</returns>
    internal virtual int GetProcessId(Process process) => process.Id;

    /// <summary>
    /// Gets the specified process's main executable filepath.
    /// </summary>
    /// <param name="processId">The ID of the process to lookup.</param>
    /// <returns>The filepath, or null if it cannot be determined.</returns>
    internal virtual string GetMainModuleFilepath(int processId)
    {
        // processId is an int, so only digits are interpolated into the WQL query.
        string query = $"SELECT ProcessId, ExecutablePath FROM Win32_Process WHERE ProcessId = {processId}";

        using var searcher = new ManagementObjectSearcher(query);
        using var items = searcher?.Get();
        using ManagementObject item = items?.Cast<ManagementObject>().FirstOrDefault();
        if (item is not null)
        {
            // ExecutablePath can be null even when the row exists. The caller treats null the same
            // as a missing row.
            return (string)item.GetPropertyValue("ExecutablePath");
        }

        return null;
    }

    /// <summary>
    /// Sets all managed applications to UpdateInProgress.
    /// </summary>
    /// <param name="processShutdownInfo">The process shutdown info.</param>
    internal virtual void SetStatusUpdateInProgress(ProcessShutdownInfo processShutdownInfo)
        => SetUpdateStatus(ApplicationUpdateStatus.UpdateInProgress, false, processShutdownInfo);

    /// <summary>
    /// Sets all managed applications to WaitingForClose.
    /// </summary>
    /// <param name="processShutdownInfo">The process shutdown info.</param>
    internal virtual void SetStatusWaitingForApplicationClose(ProcessShutdownInfo processShutdownInfo)
        => SetUpdateStatus(ApplicationUpdateStatus.WaitingForApplicationShutdown, true, processShutdownInfo);

    /// <summary>
    /// Sets all related applications to the provided status 
    /// </summary>
    /// <param name="status">The application status.</param>
    /// <param name="persistStatusAfterAgentRunEnds">Keep application in the status after the agent stops running.</param>
    /// <param name="processShutdownInfo">The process shutdown info.</param>
    internal virtual void SetUpdateStatus(ApplicationUpdateStatus status, bool persistStatusAfterAgentRunEnds, ProcessShutdownInfo processShutdownInfo)
    {
        foreach (var processInfo in ProcessShutdownInfo.ProcessesNeedingShutdown)
        {
            var setStatusModel = new ApplicationApiStatusSetterModel
            {
                Application = processInfo.Application,
                Version = processInfo.Version,
                PersistStatusAfterAgentRunEnds = persistStatusAfterAgentRunEnds,
                Status = status
            };

            // Subscribing routes the operation's messages through this worker into
            // MessageObserver, so a logged failure here turns the overall status to Error.
            var setStatusObservableOperation = _appStatusSetterFactory.Create(setStatusModel);
            // The subscription is disposed after each Execute call, before the next application is
            // processed.
            using var subscription = SubscribeTo(setStatusObservableOperation);
            setStatusObservableOperation.Execute();
        }
    }

    /// <summary>
    /// Clears statuses of all related applications 
    /// </summary>
    internal virtual void ClearAllStatuses()
    {
        foreach (var processInfo in ProcessShutdownInfo.ProcessesNeedingShutdown)
        {
            var removeStatusModel = new ApplicationApiStatusRemoverModel
            {
                Application = processInfo.Application,
                Version = processInfo.Version
            };

            var removeStatusObservableOperation = _appStatusRemoverFactory.Create(removeStatusModel);
            using var subscription = SubscribeTo(removeStatusObservableOperation);
            removeStatusObservableOperation.Execute();
        }
    }

    /// <summary>
    /// Runs the worker's main operation.
    /// </summary>
    /// <param name="token">A token to use when determining cancellation status.</param>
    /// <returns>A task that can be awaited to get the overall result.</returns>
    protected abstract Task<DistributedResult> RunInternalAsync(CancellationToken token);

    private IImpersonator ImpersonateIfNeeded()
    {
        // Checks run in this order: not required, then worker-managed impersonation, then missing
        // credential. Each returns null, so the action runs as the current user.
        if (!Job.ImpersonationCredential.IsRequired)
        {
            return null;
        }

        if (!UseDefaultActionImpersonation)
        {
            OnDebug("This action requires impersonation, and the worker has indicated that it will handle its own impersonation modality. Skipping thread-level impersonation.");
            return null;
        }

        if (!Job.ImpersonationCredential.IsSupplied)
        {
            // This warning alone makes the overall status at least Warning.
            OnWarning("This action was indicated to require impersonation, but no impersonation credential was available. Attempting as default user.");
            return null;
        }

        // The credential payload is decrypted with the security module's private key and then
        // parsed from JSON bytes.
        var credentials = DecryptCredential(Job.ImpersonationCredential.CredentialData);

        var accountName = credentials.ToDomainAndSam(out var samAccountName);
        // Only the account name is logged, never the password.
        OnVerbose($"Impersonating user '{AccountNameHelper.DomainAndSamToDL(accountName, samAccountName)}'.");
        return _impersonatorAdapter.GetImpersonator(
            accountName,
            samAccountName,
            credentials.Password,
            LogonType.NewCredentials,
            LogonProvider.Default);
    }

    private NetworkCredential DecryptCredential(AsymmetricHybridCipherData credentialData)
    {
        return JsonSerializationHelper.ConvertFromJsonBinary<NetworkCredential>(
            _securityModule.DecryptUsingPrivateKey(credentialData));
    }
}
