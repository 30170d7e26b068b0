using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Epic.Release.Diagnostics
{
    public static class AutomationObservable
    {
        /// <summary>
        /// A view of the observable whose subscribers get its messages changed as the options say;
        /// subscribers of the observable itself still get them unchanged.
        /// </summary>
        public static IAutomationObservable ConfigureObservable(this IAutomationObservable observable, ConfiguredObservableOptions options)
        {
            if (observable == null)
            {
                throw new ArgumentNullException(nameof(observable));
            }

            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            return new ConfiguredObservable(observable, options);
        }

        /// <summary>
        /// A view of the observable that holds its messages until WaitMessages raises them on the
        /// waiting thread.
        /// </summary>
        public static ISynchronizedAutomationObservable Synchronized(IAutomationObservable observable)
        {
            return new SynchronizedObservable(observable);
        }

        private sealed class SynchronizedObservable : AutomationObservableBase, ISynchronizedAutomationObservable
        {
            private readonly BlockingCollection<Action> _messages = new BlockingCollection<Action>();
            private readonly IDisposable _subscription;

            public SynchronizedObservable(IAutomationObservable observable)
            {
                _subscription = SubscribeTo(observable);
            }

            protected override void OnError(MessageEventArgs<ErrorData> e) => _messages.Add(() => base.OnError(e));

            protected override void OnWarning(MessageEventArgs<ErrorData> e) => _messages.Add(() => base.OnWarning(e));

            protected override void OnVerbose(MessageEventArgs<string> e) => _messages.Add(() => base.OnVerbose(e));

            protected override void OnDebug(MessageEventArgs<string> e) => _messages.Add(() => base.OnDebug(e));

            protected override void OnProgress(MessageEventArgs<ProgressActivity> e)
            {
                // The activity changes as it goes on, so the record is copied as it is now.
                MessageEventArgs<ProgressActivity> record = new MessageEventArgs<ProgressActivity>(new ProgressActivity(e.Message, e.Message.ParentActivityId));
                _messages.Add(() => base.OnProgress(record));
            }

            public void WaitMessages(Task task)
            {
                Action raise;
                while (!task.IsCompleted)
                {
                    if (_messages.TryTake(out raise, 50))
                    {
                        raise();
                    }
                }

                while (_messages.TryTake(out raise))
                {
                    raise();
                }
            }

            public void Dispose()
            {
                _subscription.Dispose();
            }
        }

        private sealed class ConfiguredObservable : IAutomationObservable
        {
            private readonly IAutomationObservable _observable;
            private readonly ConfiguredObservableOptions _options;

            public ConfiguredObservable(IAutomationObservable observable, ConfiguredObservableOptions options)
            {
                _observable = observable;
                _options    = options;
            }

            // The verbose handlers that carry errors and warnings, by the subscriber's handler.
            private readonly Dictionary<EventHandler<MessageEventArgs<string>>, EventHandler<MessageEventArgs<ErrorData>>> _asVerbose = new Dictionary<EventHandler<MessageEventArgs<string>>, EventHandler<MessageEventArgs<ErrorData>>>();

            private bool ErrorsPass => !_options.ErrorAsWarning && !_options.ErrorAndWarningAsVerbose;

            public event EventHandler<MessageEventArgs<ErrorData>> ErrorLogged
            {
                add
                {
                    if (ErrorsPass)
                    {
                        _observable.ErrorLogged += value;
                    }
                }
                remove
                {
                    if (ErrorsPass)
                    {
                        _observable.ErrorLogged -= value;
                    }
                }
            }

            public event EventHandler<MessageEventArgs<ErrorData>> WarningLogged
            {
                add
                {
                    if (!_options.ErrorAndWarningAsVerbose)
                    {
                        _observable.WarningLogged += value;
                        if (_options.ErrorAsWarning)
                        {
                            _observable.ErrorLogged += value;
                        }
                    }
                }
                remove
                {
                    if (!_options.ErrorAndWarningAsVerbose)
                    {
                        _observable.WarningLogged -= value;
                        if (_options.ErrorAsWarning)
                        {
                            _observable.ErrorLogged -= value;
                        }
                    }
                }
            }

            public event EventHandler<MessageEventArgs<string>> VerboseLogged
            {
                add
                {
                    _observable.VerboseLogged += value;
                    if (_options.ErrorAndWarningAsVerbose && (value != null))
                    {
                        EventHandler<MessageEventArgs<ErrorData>> asVerbose = (sender, e) => value(sender, new MessageEventArgs<string>(e.Message.Exception.Message));
                        lock (_asVerbose)
                        {
                            _asVerbose[value] = asVerbose;
                        }

                        _observable.ErrorLogged   += asVerbose;
                        _observable.WarningLogged += asVerbose;
                    }
                }
                remove
                {
                    _observable.VerboseLogged -= value;
                    EventHandler<MessageEventArgs<ErrorData>> asVerbose = null;
                    lock (_asVerbose)
                    {
                        if ((value != null) && _asVerbose.TryGetValue(value, out asVerbose))
                        {
                            _asVerbose.Remove(value);
                        }
                    }

                    if (asVerbose != null)
                    {
                        _observable.ErrorLogged   -= asVerbose;
                        _observable.WarningLogged -= asVerbose;
                    }
                }
            }

            public event EventHandler<MessageEventArgs<string>> DebugLogged
            {
                add { _observable.DebugLogged += value; }
                remove { _observable.DebugLogged -= value; }
            }

            public event EventHandler<MessageEventArgs<ProgressActivity>> ProgressLogged
            {
                add { _observable.ProgressLogged += value; }
                remove { _observable.ProgressLogged -= value; }
            }
        }
    }
}
