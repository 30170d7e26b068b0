using System;
using System.IO;
using Epic.Monitoring;
using Xunit;

namespace Proofs.Tests.EpicMonitoring
{
    public class ConfigurationTests
    {
        [Fact]
        public void ReadConfiguration_KeepsDefaultsForWhatTheFileOmits()
        {
            string dir = ProgramRunner.TempFolder("config");
            string file = Path.Combine(dir, "ElsaVioMaster.exe.config");
            File.WriteAllText(file, "<configuration><epic.monitoring><hostedApp>Epic.Monitoring.exe</hostedApp>" +
                "<shadowCopy>false</shadowCopy><timing><startupTimeout>12</startupTimeout></timing></epic.monitoring></configuration>");

            Configuration config = Configuration.ReadConfiguration(file);

            Assert.Equal("Epic.Monitoring.exe", config.HostedApp);
            Assert.False(config.ShadowCopy);
            Assert.Equal(12, config.Timing.StartupTimeout);
            Assert.Equal(300, config.Timing.RestartTimeout);
            Assert.Equal(29 * 60 * 60, config.Timing.MaxHostLifetime);
            Assert.Equal(750, config.MemoryConsumption.MaxAllowed);
        }

        [Fact]
        public void ReadConfiguration_RefusesMissingFileMalformedXmlAndMissingSection()
        {
            string dir = ProgramRunner.TempFolder("config");
            Assert.Throws<InvalidOperationException>(() => Configuration.ReadConfiguration(Path.Combine(dir, "none.config")));

            string malformed = Path.Combine(dir, "bad.config");
            File.WriteAllText(malformed, "<configuration><epic.monitoring>");
            Assert.Throws<InvalidOperationException>(() => Configuration.ReadConfiguration(malformed));

            string noSection = Path.Combine(dir, "other.config");
            File.WriteAllText(noSection, "<configuration><appSettings/></configuration>");
            var e = Assert.Throws<InvalidOperationException>(() => Configuration.ReadConfiguration(noSection));
            Assert.Contains("<epic.monitoring>", e.Message);
        }
    }

    public class TickHelperTests
    {
        [Fact]
        public void GetInterval_CorrectsOneWrapOfTheTickCount()
        {
            Assert.Equal(496, TickHelper.GetInterval(4294967000, 200));
            Assert.Equal(100, TickHelper.GetInterval(100, 200));
        }
    }

    /// <summary>The hosted side without a Service Host: MonitoredApplication runs standalone.</summary>
    public class StandaloneHostedApplicationTests
    {
        [Fact]
        public void StandaloneApplication_KeepsItsOwnStateAndStopsOnceExited()
        {
            MonitoredApplication app = MonitoredApplication.Instance;
            Assert.False(MonitoredApplication.LaunchedFromServiceHost);
            Assert.True(app.FirstStartup);
            Assert.False(app.WillSignalShutdown);
            Assert.Throws<ArgumentException>(() => app.MaxAllowedInactivity = TimeSpan.Zero);
            app.MaxAllowedInactivity = TimeSpan.FromSeconds(45);
            Assert.Equal(TimeSpan.FromSeconds(45), app.MaxAllowedInactivity);
            Assert.False(app.ShutdownSignaled);

            app.Exit();

            Assert.True(app.ShutdownSignaled);
            Assert.True(app.FinalShutdown);
            // EmptyService signals its start and leaves its heartbeat loop once shutdown is signalled.
            EmptyService.Main(new string[0]);
            Assert.True(app.SupportsActivityMonitoring);

            // The worker's StartupHelper falls back to EmptyService for a type it can't resolve.
            var helper = new ServiceHost.StartupHelper("No.Such.Type, Nowhere", new string[0]);
            helper.Start();
            Assert.Equal(typeof(EmptyService), helper.Type);
        }
    }
}
