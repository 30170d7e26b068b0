using System;
using System.Runtime.ExceptionServices;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Turns the errors of an observable back into exceptions: each error throws its exception
    /// out of the call that raised it, while this observer is subscribed.
    /// </summary>
    public class RethrowErrorsObserver : IDisposable
    {
        private readonly IAutomationObservable _observable;
        private bool _disposed;

        public RethrowErrorsObserver(IAutomationObservable observable)
        {
            _observable = observable ?? throw new ArgumentNullException(nameof(observable));
            _observable.ErrorLogged += Observable_ErrorLogged;
        }

        private void Observable_ErrorLogged(object sender, MessageEventArgs<ErrorData> e)
        {
            ExceptionDispatchInfo.Capture(e.Message.Exception).Throw();
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                _observable.ErrorLogged -= Observable_ErrorLogged;
            }
        }
    }
}
