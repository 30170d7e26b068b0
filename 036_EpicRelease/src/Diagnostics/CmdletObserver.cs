using Epic.Release.Automation;
using System;
using System.Management.Automation;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Writes the messages of an observable through the cmdlet: errors as error records, warnings,
    /// verbose and debug text, and progress records, until disposed.
    /// </summary>
    public class CmdletObserver : IDisposable
    {
        private readonly Cmdlet _cmdlet;
        private readonly IAutomationObservable _observable;
        private bool _disposed;

        public CmdletObserver(Cmdlet cmdlet, IAutomationObservable observable)
        {
            _cmdlet     = cmdlet ?? throw new ArgumentNullException(nameof(cmdlet));
            _observable = observable ?? throw new ArgumentNullException(nameof(observable));

            _observable.ErrorLogged    += Observable_ErrorLogged;
            _observable.WarningLogged  += Observable_WarningLogged;
            _observable.VerboseLogged  += Observable_VerboseLogged;
            _observable.DebugLogged    += Observable_DebugLogged;
            _observable.ProgressLogged += Observable_ProgressLogged;
        }

        private void Observable_ErrorLogged(object sender, MessageEventArgs<ErrorData> e)
        {
            _cmdlet.WriteError(PowerShellHelper.Translate(e));
        }

        private void Observable_WarningLogged(object sender, MessageEventArgs<ErrorData> e)
        {
            _cmdlet.WriteWarning(e.Message.Exception.Message);
        }

        private void Observable_VerboseLogged(object sender, MessageEventArgs<string> e)
        {
            _cmdlet.WriteVerbose(e.Message);
        }

        private void Observable_DebugLogged(object sender, MessageEventArgs<string> e)
        {
            _cmdlet.WriteDebug(e.Message);
        }

        private void Observable_ProgressLogged(object sender, MessageEventArgs<ProgressActivity> e)
        {
            ProgressActivity activity = e.Message;
            ProgressRecord record = new ProgressRecord(activity.ActivityId, activity.Activity, String.IsNullOrEmpty(activity.StatusDescription) ? activity.Activity : activity.StatusDescription)
            {
                ParentActivityId = activity.ParentActivityId,
                RecordType       = activity.IsCompleted ? ProgressRecordType.Completed : ProgressRecordType.Processing
            };

            _cmdlet.WriteProgress(record);
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                _observable.ErrorLogged    -= Observable_ErrorLogged;
                _observable.WarningLogged  -= Observable_WarningLogged;
                _observable.VerboseLogged  -= Observable_VerboseLogged;
                _observable.DebugLogged    -= Observable_DebugLogged;
                _observable.ProgressLogged -= Observable_ProgressLogged;
            }
        }
    }
}
