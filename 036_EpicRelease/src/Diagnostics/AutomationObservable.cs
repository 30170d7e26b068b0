using System;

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

        private sealed class ConfiguredObservable : IAutomationObservable
        {
            private readonly IAutomationObservable _observable;
            private readonly ConfiguredObservableOptions _options;

            public ConfiguredObservable(IAutomationObservable observable, ConfiguredObservableOptions options)
            {
                _observable = observable;
                _options    = options;
            }

            public event EventHandler<MessageEventArgs<ErrorData>> ErrorLogged
            {
                add
                {
                    if (!_options.ErrorAsWarning)
                    {
                        _observable.ErrorLogged += value;
                    }
                }
                remove
                {
                    if (!_options.ErrorAsWarning)
                    {
                        _observable.ErrorLogged -= value;
                    }
                }
            }

            public event EventHandler<MessageEventArgs<ErrorData>> WarningLogged
            {
                add
                {
                    _observable.WarningLogged += value;
                    if (_options.ErrorAsWarning)
                    {
                        _observable.ErrorLogged += value;
                    }
                }
                remove
                {
                    _observable.WarningLogged -= value;
                    if (_options.ErrorAsWarning)
                    {
                        _observable.ErrorLogged -= value;
                    }
                }
            }

            public event EventHandler<MessageEventArgs<string>> VerboseLogged
            {
                add { _observable.VerboseLogged += value; }
                remove { _observable.VerboseLogged -= value; }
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
