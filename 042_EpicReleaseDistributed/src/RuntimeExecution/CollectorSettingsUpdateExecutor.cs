using System;
using System.IO;
using System.Threading.Tasks;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.OpenTelemetry;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Threading.Processes;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// When the server sent collector settings newer than the last ones applied, hands them to the telemetry agent
    /// (its executable's update-app-settings arguments) and records the update in the check-in stats.
    /// </summary>
    public class CollectorSettingsUpdateExecutor : RepeatableExecuterBase
    {
        private readonly IClientContext _context;
        private readonly CollectorMonitoringManager _collectorMonitoringManager;
        private readonly IProcessRunner _processRunner;
        private readonly ICurrentTime _currentTime;

        public CollectorSettingsUpdateExecutor()
            : this(ClientContextFactory.GetClientContext(), new CollectorMonitoringManager(), new ProcessRunner(), CurrentTimeProxy.Get())
        {
        }

        internal CollectorSettingsUpdateExecutor(IClientContext context, CollectorMonitoringManager collectorMonitoringManager, IProcessRunner processRunner, ICurrentTime currentTime)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _collectorMonitoringManager = collectorMonitoringManager ?? throw new ArgumentNullException(nameof(collectorMonitoringManager));
            _processRunner = processRunner ?? throw new ArgumentNullException(nameof(processRunner));
            _currentTime = currentTime ?? throw new ArgumentNullException(nameof(currentTime));
        }

        public override string ActionDescription => "updating collector settings";

        protected internal override async Task RunInternalAsync()
        {
            var statsAccessor = CheckInStats.GetDataAccessor(_context.RegistryModule);
            var settingsAccessor = CollectorSettings.GetDataAccessor(_context.RegistryModule);
            var stats = statsAccessor.FileInfo.Exists ? statsAccessor.Load() : null;
            if (stats?.CollectorSettingsRetrievalTimestamp == null || !settingsAccessor.FileInfo.Exists
                || stats.CollectorSettingsRetrievalTimestamp <= stats.LastSuccessfulCollectorSettingsUpdateTimestamp)
            {
                return;
            }

            try
            {
                var agentPath = _collectorMonitoringManager.GetServicePath(CollectorConstants.MonitoringAgentServiceName);
                if (agentPath == null)
                {
                    return;
                }

                var input = new ProcessRunnerInput(agentPath)
                {
                    CommandArgs = new TelemetryAgentArgumentBuilder(settingsAccessor.Load()).GetUpdateAppSettingArguments(),
                    WorkingDirectoryPath = Path.GetDirectoryName(agentPath),
                };
                using (SubscribeTo(_processRunner))
                {
                    await _processRunner.RunAsync(input);
                }

                stats.LastSuccessfulCollectorSettingsUpdateTimestamp = _currentTime.UtcNow;
                statsAccessor.Save(stats);
            }
            catch (Exception ex)
            {
                OnError(new CollectorSettingUpdateErrorData(ex, this));
            }
        }
    }
}
