using System;
using System.IO;
using Epic.CommunityAccess.WebCorps.Administration;
using Epic.CommunityAccess.WebCorps.ConfigurationModels;
using Epic.Release.Communication.OperationalDatabase;
using Proofs.Tests.EpicReleaseAdministration;
using Xunit;

namespace Proofs.Tests.WebCorps
{
    /// <summary>The installer base through a concrete installer (no part derives one yet), against a fresh IIS stand-in.</summary>
    public class WebCorpsInstallerTests
    {
        // A concrete installer (no part derives one yet), compiled in pwsh beside the module, as a web module would be.
        private const string Installer = @"
using System; using System.IO;
using Epic.CommunityAccess.WebCorps.Administration; using Epic.CommunityAccess.WebCorps.ConfigurationModels;
using Epic.Release.Administration.Web; using Epic.Release.Deployment; using Epic.Release.Diagnostics;
public class Paths : IInstanceAndPathHelper<IisInstance> {
  public string Dir;
  public string GetConfigurationStatusFilePath() { return Dir + ""/status.ini""; }
  public string GetKuiperConfigurationDataDirectoryPath() { return Dir; }
  public string GetKuiperConfigurationFilePath() { return Dir + ""/ConfigurationData.json""; }
  public string GetInstallationDirectoryPath() { return Dir + ""/install""; }
  public string GetIisApplicationPhysicalPath(IisInstance i) { return Dir + ""/install""; }
  public string GetAppPoolName(IisInstance i) { return ""Pool"" + i.Id; }
  public string GetKuiperBackupDirectory() { return Dir + ""/backup""; }
  public string GetApplicationName(IisInstance i) { return i.IisApplicationName; } }
public class ProofsInstaller : WebCorpsIisApplicationInstallerBase<WebCorpsIniSettings, IisInstance> {
  public int Loads;
  public ProofsInstaller(Paths p) : base(new WebCorpsConfigurationData<IisInstance>(new[] { new IisInstance { Id = 1, IisApplicationName = ""Proofs"", WebSiteName = ""Default Web Site"" } }), new Version(1, 0), ""C:"", p, false, null) { }
  protected override NtfsPermissionsBuilderBase<IisInstance> GetNtfsPermissionsBuilder() { return null; }
  protected override RegistryUpdaterBase<IisInstance> GetRegistryUpdater() { return null; }
  protected override string ApplicationName { get { return ""Proofs""; } }
  protected override InstanceUpdateTracking AllUpdateTrackingFlag { get { return InstanceUpdateTracking.None; } }
  protected override void LoadPreviousConfigurationData() { Loads++; }
  protected override bool ValidatePreviousConfigurationData() { return Loads > 1; }
  protected override InstallationStatus GetInstanceDirectoryStatus(IisInstance i) { return InstallationStatus.Installed; }
  protected override void InstallIisApplication(IisApplicationInstaller a, IisInstance i, ProgressActivity p, bool whatIf, bool isRepair) { CreateOrUpdateIisApplication(a, whatIf, isRepair); }
  protected override void UninstallIisApplication(IisApplicationInstaller a, IisInstance i, ProgressActivity p, bool whatIf) { UninstallWithIisApplicationInstaller(a, p, whatIf); } }";

        [Fact]
        public void Installer_BacksUpInvalidSavedData_StopsWithoutItsFolder_ThenAtThePoolIdentity()
        {
            string dlls = AppDomain.CurrentDomain.BaseDirectory;
            var (output, error, dir) = AdminPwsh.Run(
                "$refs = 'Epic.Release','Epic.Release.Administration','Epic.Release.Versioning','Epic.CommunityAccess.WebCorps' | % { Join-Path '" + dlls + "' \"$_.dll\" }; " +
                "Add-Type -Path $refs; Add-Type -TypeDefinition (Get-Content -Raw installer.cs) -ReferencedAssemblies ($refs + 'netstandard','mscorlib','System.Management.Automation') -IgnoreWarnings; " +
                "$i = [ProofsInstaller]::new([Paths]@{ Dir = $PWD.Path }); $p = $i.AsInstallable(); " +
                "$i.add_WarningLogged({ 'W: ' + $args[1].Message | Out-Host }); $i.add_ErrorLogged({ 'E: ' + $args[1].Message.ErrorId + ' ' + $args[1].Message | Out-Host }); " +
                "'status=' + $p.GetStatus(); 'loads=' + $i.Loads; $p.Install($false, $false) | Out-Null; " +
                "mkdir install | Out-Null; $p.Install($false, $false) | Out-Null; 'installed=' + $p.GetStatus(); $p.Uninstall($false) | Out-Null; 'removed=' + $p.GetStatus()",
                d =>
                {
                    File.WriteAllText(Path.Combine(d, "installer.cs"), Installer);
                    File.WriteAllText(Path.Combine(d, "ConfigurationData.json"), "{bad");
                });

            Assert.True(error.Length == 0, error);
            // Invalid saved data is moved to the backup and read again; the folder is there, the IIS application not yet.
            Assert.Contains("status=InstalledInDifferentConfiguration", output);
            Assert.Contains("loads=2", output);
            Assert.Equal("{bad", File.ReadAllText(Path.Combine(dir, "backup", "ConfigurationData.json")));
            Assert.Contains("W: ConfigurationData.json was invalid", output);
            Assert.Contains("E: 44105", output);
            // Windows stop: the pool identity's SID, before the application is made.
            Assert.Contains("E: 24657 An unexpected error occurred when creating application directories: Windows Principal", output);
            Assert.Contains("installed=InstalledInDifferentConfiguration", output);
            Assert.Contains("removed=InstalledInDifferentConfiguration", output);
        }

        [Fact]
        public void DataStore_SavesTheInstancesAsJson_AndReadsOneInstancePerIniSection()
        {
            string dir = ProgramRunner.TempFolder("webcorps-ini");
            File.WriteAllText(Path.Combine(dir, "status.ini"), "; tracking\n[1]\nIisWebSite=Default Web Site\nIisApplication=Proofs\n[2]\nIisApplication=Other\n");
            var store = new Store();
            var data = store.Load(new IniFile(Path.Combine(dir, "status.ini")));
            Assert.Equal(new[] { "1:Proofs", "2:Other" }, System.Linq.Enumerable.Select(data.Instance, i => i.Id + ":" + i.IisApplicationName));

            store.DataStoreDirectoryPath = Path.Combine(dir, "store");
            Assert.True(store.Save(data));
            string json = File.ReadAllText(Path.Combine(dir, "store", "ConfigurationData.json"), System.Text.Encoding.Unicode);
            Assert.Contains("\"IisApplicationName\":\"Other\"", json.Replace(" ", ""));
        }

        private class Store : WebCorpsConfigurationDataStore<IisInstance>
        {
            public override IWebCorpsConfigurationData<IisInstance> Load() => null;
            public override IisInstance GetIisInstanceData(IniFile file, string id)
            {
                foreach (var section in file)
                    if (section.Key == id)
                        return new IisInstance { Id = int.Parse(id), IisApplicationName = section.Value[WebCorpsIniSettings.ConfigurationSettingsIniIisApplicationProperty] };
                return null;
            }
        }
    }
}
