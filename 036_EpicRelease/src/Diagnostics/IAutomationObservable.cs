using System;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Something that reports its work as error, warning, verbose, debug and progress messages to
    /// whoever subscribes (a cmdlet, a worker, another observable).
    /// </summary>
    public interface IAutomationObservable
    {
        event EventHandler<MessageEventArgs<ErrorData>> ErrorLogged;

        event EventHandler<MessageEventArgs<ErrorData>> WarningLogged;

        event EventHandler<MessageEventArgs<string>> VerboseLogged;

        event EventHandler<MessageEventArgs<string>> DebugLogged;

        event EventHandler<MessageEventArgs<ProgressActivity>> ProgressLogged;
    }
}
