using System;
using System.Management.Automation;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Raises what a PowerShell pipeline writes to its error, warning, verbose and debug streams as
    /// the messages of an observable, as soon as each record is added, until disposed.
    /// </summary>
    public class PowerShellObservable : AutomationObservableBase, IDisposable
    {
        private readonly PowerShell _powerShell;
        private bool _disposed;

        public PowerShellObservable(PowerShell powerShell)
        {
            _powerShell = powerShell ?? throw new ArgumentNullException(nameof(powerShell));

            PSDataStreams streams = _powerShell.Streams;
            streams.Error.DataAdded   += Error_DataAdded;
            streams.Warning.DataAdded += Warning_DataAdded;
            streams.Verbose.DataAdded += Verbose_DataAdded;
            streams.Debug.DataAdded   += Debug_DataAdded;
        }

        private void Error_DataAdded(object sender, DataAddedEventArgs e)
        {
            ErrorRecord record = _powerShell.Streams.Error[e.Index];
            OnError(new ErrorData(record.Exception, record.FullyQualifiedErrorId, ErrorDataType.Script, record.TargetObject));
        }

        private void Warning_DataAdded(object sender, DataAddedEventArgs e)
        {
            OnWarning(_powerShell.Streams.Warning[e.Index].Message);
        }

        private void Verbose_DataAdded(object sender, DataAddedEventArgs e)
        {
            OnVerbose(_powerShell.Streams.Verbose[e.Index].Message);
        }

        private void Debug_DataAdded(object sender, DataAddedEventArgs e)
        {
            OnDebug(_powerShell.Streams.Debug[e.Index].Message);
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                PSDataStreams streams = _powerShell.Streams;
                streams.Error.DataAdded   -= Error_DataAdded;
                streams.Warning.DataAdded -= Warning_DataAdded;
                streams.Verbose.DataAdded -= Verbose_DataAdded;
                streams.Debug.DataAdded   -= Debug_DataAdded;
            }
        }
    }
}
