using System;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// The work a MultiAttemptOperation tries again: it says whether one more attempt is worth making, whether an
    /// exception of an attempt ends the operation, and reports when the last attempt has failed.
    /// </summary>
    public interface IMultiAttemptable<out T> : IAutomationObservable
    {
        bool ShouldAttempt { get; }

        T Execute();

        bool OnExceptionCaughtShouldRethrow(Exception ex);

        void OnAfterFinalAttemptFailed();
    }
}
