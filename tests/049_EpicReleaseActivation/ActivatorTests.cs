using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Epic.Release.Activation;
using Epic.Release.Activation.FileSystem;
using Epic.Release.Activation.Service;
using Epic.Release.Activation.Web;
using Epic.Release.Activation.Windows;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Microsoft.Win32;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.EpicReleaseActivation
{
    /// <summary>
    /// Each activator runs as the agent's ActivationWorker runs it (042, not built): the configuration is read from its
    /// JSON by the type name given, the factory is made by Activator.CreateInstance, Create(configuration, context), Activate.
    /// </summary>
    public class ActivatorTests
    {
        internal class Context : IComponentActivatorFactoryCreateContext
        {
            public bool IsMachineOutOfService { get; set; }
        }

        internal static (bool Result, IReadOnlyList<ObservedMessage> Messages) Run<TFactory>(object configuration, bool outOfService = false, bool viaJson = true)
        {
            object config = viaJson
                ? JsonSerializationHelper.ConvertFromJson(JsonSerializationHelper.ConvertToJson(configuration), Type.GetType(configuration.GetType().AssemblyQualifiedName))
                : configuration;
            var factory = (IComponentActivatorFactory)Activator.CreateInstance(Type.GetType(typeof(TFactory).AssemblyQualifiedName));
            IComponentActivator activator = factory.Create(config, new Context { IsMachineOutOfService = outOfService });
            var observer = new MessageListObserver();
            using (observer.SubscribeTo(activator))
            {
                return (activator.Activate(), observer.GetMessages());
            }
        }

        private static string Errors(IReadOnlyList<ObservedMessage> messages) =>
            string.Join("; ", messages.Where(m => m.Type == MessageType.Error).Select(m => m.Data.ErrorId));

        [Fact]
        public void IniFileUpdate_RewritesTheConfiguredKeysOfTheirSectionOnly_NoMatchingKeyIsAnError()
        {
            string ini = Path.Combine(ProgramRunner.TempFolder("ini"), "app.ini");
            File.WriteAllLines(ini, new[] { "Port=1", "[Server]", "; Port=2", "Port=80", "Url=a=b", "[Client]", "Port=81" });
            var values = new Dictionary<string, IReadOnlyDictionary<string, string>> { ["Server"] = new Dictionary<string, string> { ["Port"] = "8080", ["Url"] = "x" } };

            var run = Run<IniFileUpdateActivatorFactory>(new IniFileUpdateActivatorConfiguration(ini, values));

            Assert.True(run.Result);
            Assert.Equal(new[] { "Port=1", "[Server]", "; Port=2", "Port=8080", "Url=a=b", "[Client]", "Port=81" }, File.ReadAllLines(ini));
            var missing = new Dictionary<string, IReadOnlyDictionary<string, string>> { ["Other"] = new Dictionary<string, string> { ["Port"] = "1" } };
            var refused = Run<IniFileUpdateActivatorFactory>(new IniFileUpdateActivatorConfiguration(ini, missing));
            Assert.False(refused.Result);
            Assert.NotEmpty(Errors(refused.Messages));
        }

        [Fact]
        public void IniFileUpdate_MatchesAKeyWrittenWithSpacesAroundTheEqualsSign()
        {
            string ini = Path.Combine(ProgramRunner.TempFolder("ini-spaced"), "app.ini");
            File.WriteAllLines(ini, new[] { "[Server]", "Port = 80" });
            var values = new Dictionary<string, IReadOnlyDictionary<string, string>> { ["Server"] = new Dictionary<string, string> { ["Port"] = "8080" } };

            Assert.True(Run<IniFileUpdateActivatorFactory>(new IniFileUpdateActivatorConfiguration(ini, values)).Result);
            Assert.Equal(new[] { "[Server]", "Port=8080" }, File.ReadAllLines(ini));
        }

        [Fact]
        public void WriteFileData_CreatesTheFolderAndWritesInTheEncodingNamed_AnUnknownEncodingFails()
        {
            string file = Path.Combine(ProgramRunner.TempFolder("write"), "sub", "data.txt");

            Assert.True(Run<WriteFileDataActivatorFactory>(new WriteFileDataActivatorConfiguration(file, "utf-16", "é data")).Result);
            Assert.Equal("é data", File.ReadAllText(file, System.Text.Encoding.Unicode));
            Assert.False(Run<WriteFileDataActivatorFactory>(new WriteFileDataActivatorConfiguration(file, "no-such-encoding", "x")).Result);
        }

        [Fact]
        public void RegistryEntries_SetValuesThenRemoveValueAndKey()
        {
            string path = @"SOFTWARE\ProofsActivation\" + Guid.NewGuid().ToString("N");
            var set = new RegistryKeyDefinition(RegistryHive.CurrentUser, RegistryView.Registry64, path,
                new RegistryValueDefinition("Count", 5, RegistryValueKind.DWord), new RegistryValueDefinition("Name", "x", RegistryValueKind.String));

            Assert.True(Run<RegistryEntryActivatorFactory>(new RegistryEntryActivatorConfiguration(set)).Result);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
            {
                Assert.Equal(5, key.GetValue("Count"));
                Assert.Equal("x", key.GetValue("Name"));
            }

            var removeValue = new RegistryKeyDefinition(RegistryHive.CurrentUser, RegistryView.Registry64, path, RegistryValueDefinition.CreateRemoveValueDefinition("Name"));
            Assert.True(Run<RegistryEntryActivatorFactory>(new RegistryEntryActivatorConfiguration(removeValue)).Result);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
            {
                Assert.Equal(new[] { "Count" }, key.GetValueNames());
            }

            var removeKey = new RegistryKeyDefinition(RegistryHive.CurrentUser, RegistryView.Registry64, path) { RemoveKey = true };
            Assert.True(Run<RegistryEntryActivatorFactory>(new RegistryEntryActivatorConfiguration(removeKey)).Result);
            Assert.Null(Registry.CurrentUser.OpenSubKey(path));
        }

        [Fact]
        public void RegistryEntries_NoKeyDefinitionsOnlyWarns()
        {
            var run = Run<RegistryEntryActivatorFactory>(new RegistryEntryActivatorConfiguration());

            Assert.True(run.Result);
            Assert.Contains(run.Messages, m => m.Type == MessageType.Warning);
        }

        [Fact]
        public void ServiceActivators_RunUpToTheServiceControlManager()
        {
            // Windows-only stop: the service operator asks the SCM (ServiceController) whether the service exists;
            // Mono has none, so each activation ends in the activation error carrying that exception.
            var config = new ServiceUpdateActivatorConfiguration("ProofsService");

            foreach (var run in new[] { Run<EnableServiceActivatorFactory>(config), Run<DisableServiceActivatorFactory>(config), Run<RestartServiceActivatorFactory>(config, outOfService: true) })
            {
                Assert.False(run.Result);
                Assert.Equal("43000", Errors(run.Messages));
                Assert.Contains(run.Messages, m => m.Type == MessageType.Debug && m.Text.Contains("NotImplementedException"));
            }
        }

        [Fact]
        public void Factory_RefusesAConfigurationOfAnotherType()
        {
            IComponentActivatorFactory factory = new WriteFileDataActivatorFactory();

            Assert.Throws<ArgumentException>(() => factory.Create(new ServiceUpdateActivatorConfiguration("x"), new Context()));
        }
    }

    [Collection("IIS")]
    public class MonikerActivatorTests
    {
        [Fact]
        public void UpdateMonikerIisApplication_PointsTheMonikerAtTheBaseApplication_AMissingBaseFails()
        {
            LocalIis.Configure(new[] { ("Portal", 1, new[] { ("/Portal_3", "/srv/portal/3", "PortalPool") }) }, ("PortalPool", true));

            Assert.True(ActivatorTests.Run<UpdateMonikerIisApplicationActivatorFactory>(new UpdateMonikerIisApplicationConfiguration("Portal", "/Portal", "/Portal_3")).Result);
            using (var manager = new Microsoft.Web.Administration.ServerManager())
            {
                var moniker = manager.Sites["Portal"].Applications["/Portal"];
                Assert.Equal("PortalPool", moniker.ApplicationPoolName);
                Assert.Equal("/srv/portal/3", moniker.VirtualDirectories["/"].PhysicalPath);
            }

            Assert.False(ActivatorTests.Run<UpdateMonikerIisApplicationActivatorFactory>(new UpdateMonikerIisApplicationConfiguration("Portal", "/Portal", "/Portal_9")).Result);
        }
    
        [Fact]
        public void IisApplicationInstallation_CreatesTheApplicationInItsPool()
        {
            LocalIis.Configure(new[] { ("Portal", 1, new (string, string, string)[0]) }, ("PortalPool", true));
            string folder = ProgramRunner.TempFolder("iisapp");
            var settings = new Epic.Release.Administration.Web.IisApplicationInstallerSettings("Portal", "/Portal_4", "PortalPool",
                new Epic.Release.Administration.Web.VirtualPathMap(new Epic.Release.Administration.Web.VirtualPath("/", folder))) { SkipNtfsPermissionSetup = true };

            var run = ActivatorTests.Run<IisApplicationInstallationActivatorFactory>(new IisApplicationInstallationActivatorConfiguration(settings), viaJson: false);

            Assert.True(run.Result, string.Join("; ", run.Messages.Select(m => m.Text)));
            using (var manager = new Microsoft.Web.Administration.ServerManager())
            {
                Assert.Equal("PortalPool", manager.Sites["Portal"].Applications["/Portal_4"].ApplicationPoolName);
            }
        }
    }
}
