using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring;
using Xunit;

namespace Proofs.Tests.EnterpriseMonitoring
{
    public class CollectorTests
    {
        // The collectors read Config\NAME.config under their application path (MONO_IOMAP=all maps
        // the backslash; the literal name is written too for a run without it).
        private static string AppFolder(string name, string xml)
        {
            string dir = ProgramRunner.TempFolder("wdp");
            Directory.CreateDirectory(Path.Combine(dir, "Config"));
            File.WriteAllText(Path.Combine(dir, "Config", name), xml);
            File.WriteAllText(Path.Combine(dir, "Config\\" + name), xml);
            return dir;
        }

        private static DataFilerConnectionManager Connections(RecordingDataFiler filer)
            => new DataFilerConnectionManager(new Dictionary<string, IDataFilerAmbassador> { { "http://127.0.0.1/DataFiler.svc", filer.Ambassador } });

        private static Dictionary<string, string> Filed(RecordingDataFiler filer, string entryType, string context)
            => filer.Filed.Where(f => f.Host == Environment.MachineName).SelectMany(f => f.Entries.Entries)
                .Where(e => e.EntryType == entryType).SelectMany(e => e.Contexts).Single(c => c.Name == context)
                .Attributes.ToDictionary(a => a.Name, a => a.Value);

        [Fact]
        public void PerfCheck_RunsTheBenchmarksDueAndFilesTheirWorkAndTime()
        {
            var filer = new RecordingDataFiler();
            string dir = AppFolder("PerfCheck.config", "<PerfCheck on=\"true\">" +
                "<Benchmark name=\"Sieve\" algorithm=\"PrimesWork\" workUnits=\"3\" interval=\"5\" />" +
                "<Benchmark name=\"Timed\" algorithm=\"PrimesTime\" elapsedTime=\"50\" interval=\"10\" />" +
                "<Benchmark name=\"Bad\" algorithm=\"Guess\" interval=\"5\" /></PerfCheck>");
            var warnings = new List<string>();
            Assert.True(PerfCheckDataProvider.Initialize(Connections(filer), dir, warnings, out int interval));
            Assert.Equal(new[] { "Error in Bad Unsupported Algorithm: Guess" }, warnings);

            double wait = PerfCheckDataProvider.CollectAndSendPerfCheckData();

            Assert.InRange(wait, 4 * 60000, 5 * 60000);
            Assert.Equal("3", Filed(filer, "PerfCheck", "Sieve^PrimesWork")["WorkUnitsCompleted"]);
            Assert.True(long.Parse(Filed(filer, "PerfCheck", "Timed^PrimesTime")["TimeTaken"]) >= 50);
        }

        [Fact]
        public void NetworkStatus_PingsTheHostsAndFilesTheirStatus()
        {
            var filer = new RecordingDataFiler();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string dir = AppFolder("NetworkStatus.config", "<NetworkStatus on=\"true\" interval=\"1\" bufferSize=\"32\"><Host name=\"127.0.0.1\" /></NetworkStatus>");
            var warnings = new List<string>();
            Assert.True(NetworkStatusDataProvider.Initialize(new NetworkStatusDataProviderInput
            {
                DataFilerConnections = Connections(filer), ApplicationPath = dir, PingTimeoutMS = 2000,
                TCPPort = ((IPEndPoint)listener.LocalEndpoint).Port,
            }, warnings, out int interval), string.Join("; ", warnings));
            listener.Stop();

            Assert.Equal(60000, interval);
            var ping = Filed(filer, "WDPPing", "127.0.0.1");
            Assert.Equal(new[] { "Details", "RoundtripTime", "Status" }, ping.Keys.OrderBy(k => k));
        }

        [Fact]
        public void NetworkStatus_DoesNotCountARefusedPortAsATcpSuccess()
        {
            var filer = new RecordingDataFiler();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string dir = AppFolder("NetworkStatus.config", "<NetworkStatus on=\"true\" interval=\"1\" bufferSize=\"32\"><Host name=\"127.0.0.1\" /></NetworkStatus>");
            var warnings = new List<string>();
            Assert.True(NetworkStatusDataProvider.Initialize(new NetworkStatusDataProviderInput
            {
                DataFilerConnections = Connections(filer), ApplicationPath = dir, PingTimeoutMS = 2000, TCPPort = port,
            }, warnings, out int interval), string.Join("; ", warnings));

            Assert.NotEqual("TCP v4", Filed(filer, "WDPPing", "127.0.0.1")["Details"]);
        }

        [Fact]
        public void PerformanceCounters_SchedulesByTheIntervalsConfiguredAndRefusesAMissingConfiguration()
        {
            var filer = new RecordingDataFiler();
            string dir = AppFolder("PerformanceCounter.config",
                "<PerformanceCounters on=\"true\"><MetricsGroup name=\"g\"><Hosts><Host>localhost</Host></Hosts>" +
                "<MetricType name=\"Processor\" logType=\"ProofsProcessor\" interval=\"2\"><Instances><Literal>_Total</Literal></Instances>" +
                "<Metric name=\"% Processor Time\" /></MetricType>" +
                "<MetricType name=\"Mono Memory\" interval=\"3\"><Metric name=\"Total Physical Memory\" /></MetricType>" +
                "</MetricsGroup></PerformanceCounters>");
            var input = new PerformanceDataProviderInput { DataFilerConnections = Connections(filer), DefaultInterval = 1, ApplicationPath = dir, ComputeDeltaRecentDataPath = dir };
            var warnings = new List<string>();

            PerformanceCounterDataProvider.Initialize(input, out int interval, warnings);
            Assert.Empty(warnings);
            Assert.Equal(60000, interval);

            input.ApplicationPath = ProgramRunner.TempFolder("wdp");
            PerformanceCounterDataProvider.Initialize(input, out interval, warnings);
            Assert.Equal(-1, interval);
            Assert.Single(warnings);
        }

        [Fact]
        public void ServiceStatus_ReadsTheServicesToReportAndRefusesAMissingConfiguration()
        {
            var input = new ServiceStatusDataProviderInput { DataFilerConnections = Connections(new RecordingDataFiler()), CollectionServiceStatusIntervalMinutes = 60,
                ApplicationPath = AppFolder("ServiceStatus.config", "<ServiceStatus on=\"true\"><Service name=\"sshd\" /><Service name=\"cron\" /><Service name=\"\" /></ServiceStatus>") };
            var warnings = new List<string>();
            Assert.True(ServicesStatusrDataProvider.Initialize(input, warnings, out int result));
            Assert.Equal(2, result);
            Assert.Equal(new[] { "Error: Service name required" }, warnings);

            input.ApplicationPath = ProgramRunner.TempFolder("wdp");
            Assert.False(ServicesStatusrDataProvider.Initialize(input, warnings, out result));
            Assert.Equal(-1, result);
        }
    }
}
