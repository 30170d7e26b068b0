using System;
using System.Threading;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Runs an attemptable until an attempt returns, up to the configured number of attempts, waiting the configured
    /// delay between attempts. An exception the attemptable does not rethrow counts as a failed attempt; when every
    /// attempt failed, the attemptable is told and the result is the default value. The attemptable's messages are
    /// this operation's.
    /// </summary>
    public class MultiAttemptOperation<T> : ObservableOperationBase<T>
    {
        private readonly IMultiAttemptOperationConfiguration _configuration;
        private readonly IMultiAttemptable<T> _attemptable;

        public MultiAttemptOperation(IMultiAttemptOperationConfiguration configuration, IMultiAttemptable<T> attemptable)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            _attemptable   = attemptable ?? throw new ArgumentNullException(nameof(attemptable));
        }

        public override T Execute()
        {
            using (SubscribeTo(_attemptable))
            {
                for (int attempt = 1; attempt <= _configuration.MaximumAttempts && _attemptable.ShouldAttempt; attempt++)
                {
                    if (attempt > 1 && _configuration.DelayBetweenAttempts > TimeSpan.Zero)
                    {
                        Thread.Sleep(_configuration.DelayBetweenAttempts);
                    }

                    try
                    {
                        return _attemptable.Execute();
                    }
                    catch (Exception ex) when (!_attemptable.OnExceptionCaughtShouldRethrow(ex))
                    {
                        OnVerbose($"Attempt {attempt} of {_configuration.MaximumAttempts} failed.");
                    }
                }

                _attemptable.OnAfterFinalAttemptFailed();
                return default(T);
            }
        }
    }
}
