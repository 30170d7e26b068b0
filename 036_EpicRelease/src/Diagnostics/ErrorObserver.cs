using System;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Notes whether the observable raised any error while this observer was subscribed.
    /// </summary>
    public class ErrorObserver : IDisposable
    {
        private readonly IAutomationObservable _observable;
        private bool _disposed;

        public ErrorObserver(IAutomationObservable observable)
        {
            _observable = observable ?? throw new ArgumentNullException(nameof(observable));
            _observable.ErrorLogged += Observable_ErrorLogged;
        }

        public bool HasError { get; private set; }

        private void Observable_ErrorLogged(object sender, MessageEventArgs<ErrorData> e)
        {
            HasError = true;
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
