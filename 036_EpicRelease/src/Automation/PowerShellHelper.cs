using Epic.Release.Diagnostics;
using System;
using System.Management.Automation;
using System.Threading.Tasks;

namespace Epic.Release.Automation
{
    public static class PowerShellHelper
    {
        /// <summary>
        /// Asks ShouldProcess. Under -WhatIf the answer is still true, with shouldSimulate set, so
        /// the caller runs the operation in simulation and reports what it would do.
        /// </summary>
        public static bool ShouldProcessOrSimulate(Cmdlet cmdlet, string processingTarget, string captionForProcessing, string resourceForProcessing, out bool shouldSimulate)
        {
            if (cmdlet == null)
            {
                throw new ArgumentNullException(nameof(cmdlet));
            }

            ShouldProcessReason reason;
            if (cmdlet.ShouldProcess(processingTarget, captionForProcessing, resourceForProcessing, out reason))
            {
                shouldSimulate = false;
                return true;
            }

            shouldSimulate = (reason & ShouldProcessReason.WhatIf) == ShouldProcessReason.WhatIf;
            return shouldSimulate;
        }

        /// <summary>
        /// Makes the command callable by the alias in the global scope of the current runspace, as
        /// a module's OnImport does.
        /// </summary>
        public static void CreateAlias(string alias, string command)
        {
            using (PowerShell ps = PowerShell.Create(RunspaceMode.CurrentRunspace))
            {
                ps.AddCommand("Set-Alias")
                  .AddParameter("Name", alias)
                  .AddParameter("Value", command)
                  .AddParameter("Scope", "Global")
                  .AddParameter("Force");
                ps.Invoke();
            }
        }

        public static ErrorRecord Translate(this MessageEventArgs<ErrorData> e)
        {
            return Translate(e.Message);
        }

        /// <summary>
        /// The error record PowerShell shows for the error: its exception, id, category and target.
        /// </summary>
        public static ErrorRecord Translate(this ErrorData errorData)
        {
            if (errorData == null)
            {
                throw new ArgumentNullException(nameof(errorData));
            }

            string errorId = String.IsNullOrEmpty(errorData.ErrorId) ? errorData.Exception.GetType().Name : errorData.ErrorId;
            return new ErrorRecord(errorData.Exception, errorId, GetCategory(errorData.Category), errorData.TargetObject);
        }

        private static ErrorCategory GetCategory(ErrorDataType type)
        {
            switch (type)
            {
                case ErrorDataType.FileNotFound:
                case ErrorDataType.MissingFile:
                case ErrorDataType.NotFound:
                case ErrorDataType.ObjectNotFound:
                case ErrorDataType.ResourceNotFound:
                    return ErrorCategory.ObjectNotFound;
                case ErrorDataType.AccessDenied:
                case ErrorDataType.Authorization:
                case ErrorDataType.FilePermissions:
                case ErrorDataType.PermissionIssue:
                case ErrorDataType.SecurityIssue:
                    return ErrorCategory.PermissionDenied;
                case ErrorDataType.Timeout:
                case ErrorDataType.TimeoutError:
                case ErrorDataType.TimeoutIssue:
                    return ErrorCategory.OperationTimeout;
                case ErrorDataType.InvalidParameter:
                case ErrorDataType.Parameter:
                case ErrorDataType.UserInputInvalid:
                    return ErrorCategory.InvalidArgument;
                case ErrorDataType.InvalidData:
                case ErrorDataType.DataNotFormattedCorrectly:
                    return ErrorCategory.InvalidData;
                case ErrorDataType.InvalidOperation:
                    return ErrorCategory.InvalidOperation;
                case ErrorDataType.CommunicationError:
                case ErrorDataType.FailedToConnect:
                case ErrorDataType.Network:
                    return ErrorCategory.ConnectionError;
                default:
                    return ErrorCategory.NotSpecified;
            }
        }

        /// <summary>
        /// Runs the pipeline without blocking the calling thread; its faults come out of the task.
        /// </summary>
        public static Task<PSDataCollection<PSObject>> InvokeAsync(this PowerShell ps)
        {
            return Task.Factory.FromAsync(ps.BeginInvoke(), ps.EndInvoke);
        }

        public static Task StopAsync(PowerShell ps)
        {
            return Task.Factory.FromAsync(ps.BeginStop, ps.EndStop, null);
        }
    }
}
