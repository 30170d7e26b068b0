using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.Monitoring;

namespace Epic.Release.Service.Monitors
{
    /// <summary>
    /// Keeps a hosted application in touch with the service host (EpicSvcMaster) that started it.
    /// </summary>
    public interface IMonitoredApplicationPoller
    {
        /// <summary>
        /// Signals the host that the application is alive until the host asks it to shut down (or stops
        /// answering), or the token is canceled; then completes.
        /// </summary>
        Task HeartbeatAsync();
    }

    public static class MonitorFactory
    {
        /// <summary>
        /// A poller of the service host that launched this process; standalone, it waits for the token alone.
        /// </summary>
        public static IMonitoredApplicationPoller GetMasterPoller(bool supportsActivityMonitoring, CancellationToken cancellationToken)
        {
            return new MasterPoller(MonitoredApplication.Instance, supportsActivityMonitoring, cancellationToken);
        }

        private class MasterPoller : IMonitoredApplicationPoller
        {
            private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(10);

            private readonly MonitoredApplication _application;
            private readonly bool _supportsActivityMonitoring;
            private readonly CancellationToken _cancellationToken;

            public MasterPoller(MonitoredApplication application, bool supportsActivityMonitoring, CancellationToken cancellationToken)
            {
                _application = application ?? throw new ArgumentNullException(nameof(application));
                _supportsActivityMonitoring = supportsActivityMonitoring;
                _cancellationToken = cancellationToken;
            }

            public async Task HeartbeatAsync()
            {
                _application.SupportsActivityMonitoring = _supportsActivityMonitoring;
                _application.SignalStarted();
                while (!_cancellationToken.IsCancellationRequested && !_application.ShutdownSignaled)
                {
                    _application.SignalStatus();
                    try
                    {
                        await Task.Delay(PollInterval, _cancellationToken).ConfigureAwait(false);
                    }
                    catch (TaskCanceledException)
                    {
                        return;
                    }
                }
            }
        }
    }
}
