using System.IO;
using Epic.Release.Data;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Newtonsoft.Json;
using Xunit;

namespace Proofs.Tests.EpicReleaseAdministration
{
    public class DistributedActionTests
    {
        public class MarkerConfiguration { public string Folder { get; set; } }

        // A package the specification names: it installs a marker file into the configured folder.
        public class MarkerBuilder : InstallablePackageBuilderBase<MarkerConfiguration>
        {
            public override IInstallable Build(MarkerConfiguration configuration) => new MarkerPackage(configuration.Folder);
        }

        private class MarkerPackage : InstallablePackageBase
        {
            private readonly string _marker;
            public MarkerPackage(string folder) { _marker = Path.Combine(folder, "marker.txt"); }
            public override bool HasInstallData => true;
            public override bool HasUninstallData => true;
            protected override InstallationStatus GetStatus() => File.Exists(_marker) ? InstallationStatus.Installed : InstallationStatus.Absent;
            protected override void InstallInternal(bool whatIf, bool isRepair) { if (Directory.Exists(Path.GetDirectoryName(_marker))) File.WriteAllText(_marker, "x"); }
            protected override void UninstallInternal(bool whatIf) => File.Delete(_marker);
            protected override string GetStringRepresentation() => _marker;
        }

        private static (IObservableOperation, MessageListObserver) Create(IObservableOperationFactory factory, string folder)
        {
            var specification = new SerializedBuilderSpecification
            {
                BuilderClassName = typeof(MarkerBuilder).AssemblyQualifiedName,
                ConfigurationClassName = typeof(MarkerConfiguration).AssemblyQualifiedName,
                SerializedConfiguration = JsonConvert.SerializeObject(new MarkerConfiguration { Folder = folder }),
            };
            var operation = factory.Create(new PackageInstallerConfiguration { BuilderSpecification = specification });
            var observer = new MessageListObserver();
            observer.SubscribeTo(operation);
            return (operation, observer);
        }

        [Fact]
        public void InstallerAndUninstallerFactories_BuildThePackageTheJsonSpecificationNames()
        {
            string folder = ProgramRunner.TempFolder("action");
            var (install, installObserver) = Create(new PackageInstallerFactory(), folder);
            install.Execute();
            Assert.True(File.Exists(Path.Combine(folder, "marker.txt")));
            Assert.False(installObserver.HasErrors());

            var (uninstall, _) = Create(new PackageUninstallerFactory(), folder);
            uninstall.Execute();
            Assert.False(File.Exists(Path.Combine(folder, "marker.txt")));

            // A package that does not end up installed is reported as an error.
            var (failing, failingObserver) = Create(new PackageInstallerFactory(), Path.Combine(folder, "absent"));
            failing.Execute();
            Assert.True(failingObserver.HasErrors());
        }
    }
}
