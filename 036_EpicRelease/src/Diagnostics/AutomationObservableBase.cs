using System;
using System.ComponentModel;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Base of every observable: raises its messages to the subscribers of its events, and relays
    /// the messages of the observables it subscribes to as its own.
    /// </summary>
    public abstract class AutomationObservableBase : IAutomationObservable
    {
        public event EventHandler<MessageEventArgs<ErrorData>> ErrorLogged;

        public event EventHandler<MessageEventArgs<ErrorData>> WarningLogged;

        public event EventHandler<MessageEventArgs<string>> VerboseLogged;

        public event EventHandler<MessageEventArgs<string>> DebugLogged;

        public event EventHandler<MessageEventArgs<ProgressActivity>> ProgressLogged;

        protected virtual void OnError(MessageEventArgs<ErrorData> e)
        {
            ErrorLogged?.Invoke(this, e);
        }

        protected void OnError(ErrorData errorData)
        {
            OnError(new MessageEventArgs<ErrorData>(errorData));
        }

        protected virtual void OnWarning(MessageEventArgs<ErrorData> e)
        {
            WarningLogged?.Invoke(this, e);
        }

        protected void OnWarning(ErrorData warningData)
        {
            OnWarning(new MessageEventArgs<ErrorData>(warningData));
        }

        /// <summary>
        /// A plain warning text travels as a warning exception, so every warning has ErrorData.
        /// </summary>
        protected void OnWarning(MessageEventArgs<string> e)
        {
            OnWarning(new ErrorData(new WarningException(e.Message), null, ErrorDataType.Warning, this));
        }

        protected void OnWarning(string warning)
        {
            OnWarning(new MessageEventArgs<string>(warning));
        }

        protected virtual void OnVerbose(MessageEventArgs<string> e)
        {
            VerboseLogged?.Invoke(this, e);
        }

        protected void OnVerbose(string message)
        {
            OnVerbose(new MessageEventArgs<string>(message));
        }

        protected void OnVerbose(string format, params object[] args)
        {
            OnVerbose(String.Format(format, args));
        }

        protected virtual void OnDebug(MessageEventArgs<string> e)
        {
            DebugLogged?.Invoke(this, e);
        }

        protected void OnDebug(string message)
        {
            OnDebug(new MessageEventArgs<string>(message));
        }

        /// <summary>
        /// The whole exception, stack trace included, goes out as a debug message.
        /// </summary>
        protected void OnDebug(Exception exception)
        {
            OnDebug(exception.ToString());
        }

        protected virtual void OnProgress(MessageEventArgs<ProgressActivity> e)
        {
            ProgressLogged?.Invoke(this, e);
        }

        /// <summary>
        /// Starts a progress activity of this observable, nested under parent when one is given.
        /// </summary>
        protected ProgressActivity GenerateProgressActivity(string activity, string statusDescription, ProgressActivity parent = null)
        {
            return new ProgressActivity(activity, statusDescription, parent?.ActivityId ?? -1, x => OnProgress(new MessageEventArgs<ProgressActivity>(x)));
        }

        /// <summary>
        /// Relays every message of the observable as this one's, until the result is disposed.
        /// </summary>
        protected IDisposable SubscribeTo(IAutomationObservable observable)
        {
            return SubscribeTo(observable, -1);
        }

        /// <summary>
        /// As SubscribeTo, with the observable's top-level progress activities nested under the
        /// given activity of this one.
        /// </summary>
        protected IDisposable SubscribeTo(IAutomationObservable observable, int parentActivityId)
        {
            if (observable == null)
            {
                throw new ArgumentNullException(nameof(observable));
            }

            return new Relay(this, observable, parentActivityId);
        }

        private sealed class Relay : IDisposable
        {
            private readonly AutomationObservableBase _target;
            private readonly IAutomationObservable _source;
            private readonly int _parentActivityId;
            private bool _disposed;

            public Relay(AutomationObservableBase target, IAutomationObservable source, int parentActivityId)
            {
                _target           = target;
                _source           = source;
                _parentActivityId = parentActivityId;

                _source.ErrorLogged    += Source_ErrorLogged;
                _source.WarningLogged  += Source_WarningLogged;
                _source.VerboseLogged  += Source_VerboseLogged;
                _source.DebugLogged    += Source_DebugLogged;
                _source.ProgressLogged += Source_ProgressLogged;
            }

            private void Source_ErrorLogged(object sender, MessageEventArgs<ErrorData> e) => _target.OnError(e);

            private void Source_WarningLogged(object sender, MessageEventArgs<ErrorData> e) => _target.OnWarning(e);

            private void Source_VerboseLogged(object sender, MessageEventArgs<string> e) => _target.OnVerbose(e);

            private void Source_DebugLogged(object sender, MessageEventArgs<string> e) => _target.OnDebug(e);

            private void Source_ProgressLogged(object sender, MessageEventArgs<ProgressActivity> e)
            {
                if ((_parentActivityId >= 0) && (e.Message.ParentActivityId < 0))
                {
                    e = new MessageEventArgs<ProgressActivity>(new ProgressActivity(e.Message, _parentActivityId));
                }

                _target.OnProgress(e);
            }

            public void Dispose()
            {
                if (!_disposed)
                {
                    _disposed = true;
                    _source.ErrorLogged    -= Source_ErrorLogged;
                    _source.WarningLogged  -= Source_WarningLogged;
                    _source.VerboseLogged  -= Source_VerboseLogged;
                    _source.DebugLogged    -= Source_DebugLogged;
                    _source.ProgressLogged -= Source_ProgressLogged;
                }
            }
        }
    }
}
