using System;
using System.Threading.Tasks;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.SystemInformation;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Reports this machine's hostname, processor, memory, operating system and (when the settings ask for the
    /// inventory) installed applications to the server's systemInformation endpoint, once a report interval, or
    /// at once when the settings ask for an ad-hoc report.
    /// </summary>
    public class SystemInformationReporter : RepeatableExecuterBase
    {
        internal const string ReportActionName = "report";

        private readonly IClientContext _context;
        private readonly ISystemInformationRetriever _retriever;
        private readonly ICurrentTime _currentTime;

        public SystemInformationReporter()
            : this(ClientContextFactory.GetClientContext(), new SystemInformationRetriever(), CurrentTimeProxy.Get())
        {
        }

        internal SystemInformationReporter(IClientContext context, ISystemInformationRetriever retriever, ICurrentTime currentTime)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _retriever = retriever ?? throw new ArgumentNullException(nameof(retriever));
            _currentTime = currentTime ?? throw new ArgumentNullException(nameof(currentTime));
        }

        public override string ActionDescription => "reporting system information";

        protected internal override async Task RunInternalAsync()
        {
            var accessor = CheckInStats.GetDataAccessor(_context.RegistryModule);
            var stats = accessor.FileInfo.Exists ? accessor.Load() : null;
            var last = stats?.SystemInformationLastReportTime;
            var due = !last.HasValue
                || _currentTime.UtcNow - last.Value >= TimeSpan.FromMinutes(SystemInformationConstants.SystemInformationReportIntervalMinutes);
            if (!due && !_context.RuntimeSettings.RunSystemInformationAdHoc)
            {
                return;
            }

            SystemInformationReport report;
            using (SubscribeTo(_retriever))
            {
                report = new SystemInformationReport
                {
                    FullyQualifiedHostname = await _context.HostnameAsync,
                    ProcessorSpecifications = _retriever.GetProcessorSpecifications(),
                    RamCapacity = _retriever.GetMemoryCapacity(),
                    OsSpecifications = _retriever.GetOsSpecifications(),
                    ApplicationsInstalled = _context.RuntimeSettings.EnableApplicationInventory ? _retriever.GetAllInstalledApplications() : null,
                };
            }

            await _context.WebRequestRunner.ExecuteWebRequest(new PostSystemInformation(report));
            if (stats != null)
            {
                stats.SystemInformationLastReportTime = _currentTime.UtcNow;
                accessor.Save(stats);
            }

            OnVerbose("Reported system information to server.");
        }

        private class PostSystemInformation : PostWebRequestBase<SystemInformationReport>
        {
            public PostSystemInformation(SystemInformationReport report) : base(ReportActionName, report)
            {
            }

            public override string Endpoint => ApiConfig.SystemInformationEndpoint;

            public override string ToString() => "Report system information.";
        }
    }
}
