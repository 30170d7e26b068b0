using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using DataFilerServiceHost;
using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationLogic;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.Release;
using Epic.Release.Monitoring;
using Epic.Release.Monitoring.Validation;
using Proofs.Tests.EnterpriseMonitoring;
using Xunit;

namespace Proofs.Tests.EpicReleaseMonitoring
{
    internal class ListLogger : Epic.Release.Diagnostics.ILogger
    {
        public readonly List<string> Lines = new List<string>();
        public void WriteError(string error) => Lines.Add("E " + error);
        public void WriteWarning(string warning) => Lines.Add("W " + warning);
        public void WriteMessage(string message) => Lines.Add("M " + message);
    }

    internal class FixedParameters : IValidationParameterFactory
    {
        private readonly NamedValidationParameters[] _sets;
        public FixedParameters(params NamedValidationParameters[] sets) => _sets = sets;
        public Task<IReadOnlyList<NamedValidationParameters>> GetLatestValidationParametersAsync(Epic.Release.Diagnostics.ILogger logger)
            => Task.FromResult<IReadOnlyList<NamedValidationParameters>>(_sets);
    }

    [Collection("MonitoringDatabase")]
    public class ReporterTests
    {
        internal static ISystemPulseReporter Reporter(string urls)
            => new SystemPulseReporterFactory(new SystemPulseUrlAndRegistrationDetails[0], new SystemPulseReporterOptions(), CurrentTimeProxy.Get(),
                new DataFilerAmbassadorFactory(), new DataFilerRegistrationHelper(new FileWrapper())).GetSystemPulseReporter(urls);

        // One collection cycle of the agent: the collectors that poll are stopped after a moment.
        internal static void Cycle(MonitoringDataProvider provider, ISystemPulseReporter reporter)
        {
            using (var stop = new CancellationTokenSource(TimeSpan.FromSeconds(3)))
                provider.CollectAndSendMetricsAsync(reporter, stop.Token).Wait();
        }

        internal static object ResID(string host) => MonitoringDatabase.Scalar("SELECT max(id) FROM resources WHERE hostname = @h AND instance = ''", "@h", host);

        // The attributes the schema ships for 066's PerfCheck collector and the agent's version and validation results.
        internal const int WorkUnitsAttrID = 60100, VersionAttrID = 60500, ValidationStatusAttrID = 60600, CheckStatusAttrID = 60700;

        internal static object Latest(object resID, int attrID, string context)
            => MonitoringDatabase.Scalar("SELECT value FROM latestvalues WHERE resid = @r AND attrid = @a AND context = @c", "@r", resID, "@a", attrID, "@c", context);

        [Fact]
        public void Agent_RegistersThisMachineAndTheBenchmarksItRunsRaiseTheAlertOfTheThresholdSet()
        {
            MonitoringDatabase.Prepare();
            string url = $"http://127.0.0.1:{MonitoringDatabase.FreePort()}/DataFiler.svc";
            using (DataFilerService.Open(url))
            {
                var reporter = Reporter(url + ", " + url.ToUpper() + ",");
                Assert.Single(reporter.DataFilerConnectionManager.Connections);
                reporter.RegisterThisMachine();
                int resID = (int)ResID(Environment.MachineName);
                MonitoringDatabase.Execute("UPDATE currentalerts SET active = false WHERE resid = @r", "@r", resID);

                // The threshold: more than 2 work units in a benchmark is red.
                Assert.Equal("", AlertDefinitionALC.SaveData(DataFilerTests.Threshold(WorkUnitsAttrID, resID, "2"), "proofs", "session", LockAcquisitionMode.Normal));

                // The machine's monitoring group, as the agent's configuration names it.
                string app = ProgramRunner.TempFolder("agent");
                Directory.CreateDirectory(Path.Combine(app, "Config", "Groups", "Default"));
                File.WriteAllText(Path.Combine(app, "Config", "Groups", "Default", "PerfCheck.config"),
                    "<PerfCheck on=\"true\"><Benchmark name=\"Sieve\" algorithm=\"PrimesWork\" workUnits=\"3\" interval=\"5\" /></PerfCheck>");
                new MonitoringConfigurationHandler(app, app).Update(new string[0], new string[0], new[] { "Default" }, new string[0]);
                // The collectors read Config\NAME (MONO_IOMAP=all maps it; the literal name for a run without it).
                if (!File.Exists(Path.Combine(app, "Config\\PerfCheck.config")))
                    File.Copy(Path.Combine(app, "Config", "PerfCheck.config"), Path.Combine(app, "Config\\PerfCheck.config"));

                Cycle(new MonitoringDataProvider(app, app, new Version(10, 2, 3), new ListLogger(), new FixedParameters()), reporter);

                Assert.Equal("3", MonitoringDatabase.Scalar("SELECT value FROM latestvalues WHERE resid = @r AND attrid = @a AND context = 'Sieve^PrimesWork'", "@r", resID, "@a", WorkUnitsAttrID));
                Assert.Equal((short)10, MonitoringDatabase.Scalar("SELECT severity FROM currentalerts WHERE resid = @r AND active", "@r", resID));
            }
        }

        // The server files what it cannot read as errors of its own (028's tests); what the agent sees
        // fail is a server that does not answer: the others are still sent to, and the send reports it.
        [Fact]
        public void Reporter_SendsToEveryServer_AndReportsTheOneThatDoesNotAnswer()
        {
            MonitoringDatabase.Prepare();
            string url = $"http://127.0.0.1:{MonitoringDatabase.FreePort()}/DataFiler.svc";
            string gone = $"http://127.0.0.1:{MonitoringDatabase.FreePort()}/DataFiler.svc";
            using (DataFilerService.Open(url))
            {
                var reporter = Reporter(gone + "," + url);
                reporter.RegisterThisMachine();
                var warnings = new List<string>();
                reporter.WarningLogged += (o, e) => warnings.Add(e.Message.Exception.Message);
                var manual = new EntryList();
                manual.AddAttribute("PerfCheck", "Manual^PrimesWork", "WorkUnitsCompleted", "7");

                Assert.True(reporter.SendMetrics("Proofs", new EntryList()));
                Assert.False(reporter.SendMetrics("Proofs", manual));
                Assert.Single(warnings);
                Assert.Contains(gone, warnings[0]);
                Assert.Equal("7", Latest(ResID(Environment.MachineName), WorkUnitsAttrID, "Manual^PrimesWork"));
            }
        }

        [Fact]
        public void Agent_SendsItsVersionAndOneBatchOfValidationResults()
        {
            MonitoringDatabase.Prepare();
            string url = $"http://127.0.0.1:{MonitoringDatabase.FreePort()}/DataFiler.svc";
            using (DataFilerService.Open(url))
            {
                var reporter = Reporter(url);
                reporter.RegisterThisMachine();
                var folders = new Proofs.Tests.EpicReleaseValidation.FolderSetConfiguration { RequiredFiles = new[] { @"C:\Epic\bin\Epic.Release.dll" }, RecommendedDirectories = new string[0] };
                var kiosk = NamedValidationParameters.Build("Kiosk", "Gr^p", "2.0", typeof(Proofs.Tests.EpicReleaseValidation.FolderValidationSet), folders);
                var logger = new ListLogger();
                string app = ProgramRunner.TempFolder("agent");

                Cycle(new MonitoringDataProvider(app, app, new Version(10, 2, 3), logger, new FixedParameters(kiosk)), reporter);

                Assert.Empty(logger.Lines);
                object resID = ResID(Environment.MachineName);
                Assert.Equal("10.2.3", Latest(resID, VersionAttrID, ""));
                Assert.Equal("Error", Latest(resID, ValidationStatusAttrID, "Kiosk^Grp^2.0"));
                Assert.Equal("Error", MonitoringDatabase.Scalar("SELECT value FROM latestvalues WHERE resid = @r AND attrid = @a AND context LIKE 'Kiosk^Grp^2.0^FileSystem:%'", "@r", resID, "@a", CheckStatusAttrID));
            }
        }

        [Fact]
        public void ConfigurationUpdate_TakesTheDefaultForSeveralMetricGroups_SwitchesPerfCheckOff_JoinsTheServiceGroups()
        {
            string app = ProgramRunner.TempFolder("agent");
            void Group(string name, string file, string xml)
            {
                Directory.CreateDirectory(Path.Combine(app, "Config", "Groups", name));
                File.WriteAllText(Path.Combine(app, "Config", "Groups", name, file), xml);
            }
            Group("Default", "PerformanceCounter.config", "<PerformanceCounters on=\"true\"><MetricsGroup name=\"Default\" /></PerformanceCounters>");
            Group("A", "PerfCheck.config", "<PerfCheck on=\"true\" />");
            Group("Web", "ServiceStatus.config", "<ServiceStatus on=\"true\"><Service name=\"W3SVC\" /><Service name=\"cron\" /></ServiceStatus>");
            Group("Base", "ServiceStatus.config", "<ServiceStatus on=\"true\"><Service name=\"CRON\" /></ServiceStatus>");
            var handler = new MonitoringConfigurationHandler(app, app);
            int warnings = 0;
            handler.WarningLogged += (o, e) => warnings++;

            handler.Update(new[] { "A", "B" }, new[] { "Web", "Base" }, new[] { "A", "B" }, new string[0]);

            string Read(string file) => File.ReadAllText(Path.Combine(app, "Config", file));
            Assert.Contains("<MetricsGroup name=\"Default\"", Read("PerformanceCounter.config"));
            Assert.Contains("on=\"false\"", Read("PerfCheck.config"));
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(Read("ServiceStatus.config"), "<Service ").Count);
            Assert.Equal(2, warnings);
        }
    }
}
