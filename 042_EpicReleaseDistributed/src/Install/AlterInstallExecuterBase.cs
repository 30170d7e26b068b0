/*
 * Base for executers that change the installation, tracking the outcome in StatusCode. Derived
 * executers wrap each step in RunInstallStepWithErrorHandling or its async twin. A thrown
 * exception is written to the registry's install-completed value, logged, and turns StatusCode
 * into that step's error code. At the end of a run, LogRunCompleted raises an error instead of
 * reporting completion unless the status is still Success. Any error raised without a specific
 * code becomes UnknownError.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Executers;
using System;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.Install;

internal abstract class AlterInstallExecuterBase : ExecuterBase, IHasStatusCode
{
    protected IClientContext ClientContext { get; }

    public string StatusMessage => string.Empty;
    public DistributedStatusCode StatusCode { get; protected set; }

    public AlterInstallExecuterBase(IClientContext clientContext)
    {
        ClientContext = clientContext ?? throw new ArgumentNullException(nameof(clientContext));
    }

    /// <summary>
    /// A non-Success code surfaces as a generic failure error. Because OnError below only replaces
    /// Success, the specific code already set is kept.
    /// </summary>
    protected override internal void LogRunCompleted()
    {
        if (StatusCode != DistributedStatusCode.Success)
        {
            OnError(new ErrorData(new Exception($"Failed {ActionDescription}")));
        }
        else
        {
            base.LogRunCompleted();
        }
    }

    protected override void OnError(MessageEventArgs<ErrorData> e)
    {
        // This check lets a specific code survive when it is set before the error is raised, as
        // HandleAlterInstallException does. Errors from elsewhere still mark the run as failed.
        if (StatusCode == DistributedStatusCode.Success)
        {
            StatusCode = DistributedStatusCode.UnknownError;
        }

        base.OnError(e);
    }

    protected internal virtual void SetInstallRegistryResult(DistributedStatusCode statusCode)
    {
        var resultCode = (int)statusCode;

        // Success is stored as the install-completed marker value rather than the enum's integer.
        // Every other code is stored as its numeric value.
        if (statusCode == DistributedStatusCode.Success)
        {
            resultCode = InstallConstants.InstallCompletedSuccessValue;
        }

        ClientContext.RegistryModule.SetValue(InstallConstants.InstallCompletedRegNode, resultCode);
    }

    private void HandleAlterInstallException(Exception ex, DistributedStatusCode errorStatusCode, string exceptionPrefix)
    {
        // A registry failure only produces a warning, so the original exception is still reported
        // below.
        try
        {
            SetInstallRegistryResult(errorStatusCode);
        }
        catch (Exception br)
        {
            OnWarning($"Unable to store the error status code {errorStatusCode:D} in the registry: {br.Message}");
        }

        OnDebug(ex);
        var e = new Exception(exceptionPrefix + " " + ex.Message, ex);
        var errorData = new ErrorData(e);
        // StatusCode is set before OnError so that the override keeps this code rather than
        // falling back to UnknownError.
        StatusCode = errorStatusCode;
        OnError(errorData);
    }
    
    /// <summary>
    /// Returns false instead of rethrowing, so callers must check the result before running later
    /// steps.
    /// </summary>
    protected bool RunInstallStepWithErrorHandling(DistributedStatusCode errorStatusCode, string exceptionPrefix, Action installAction)
    {
        try
        {
            installAction();
            return true;
        }
        catch (Exception ex)
        {
            HandleAlterInstallException(ex, errorStatusCode, exceptionPrefix);
            return false;
        }
    }

    protected async Task<bool> RunInstallStepWithErrorHandlingAsync(DistributedStatusCode errorStatusCode, string exceptionPrefix,
        Func<Task> installAction)
    {
        try
        {
            await installAction();
            return true;
        }
        catch (Exception ex)
        {
            HandleAlterInstallException(ex, errorStatusCode, exceptionPrefix);
            return false;
        }
    }
}
