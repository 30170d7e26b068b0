using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Proofs.Tests.EpicReleaseAdministration
{
    public class PackageCmdletTests
    {
        // An installer assembly the MEF loader finds: it installs a marker file into the folder given as a dynamic parameter.
        private const string InstallerSource = @"
using System; using System.IO; using System.Management.Automation; using Epic.Release.Deployment; using Epic.Release.Versioning;
public class ProofsInstaller : InstallablePackageBase, ISelfContainedInstaller {
    public class Options { [Parameter] public string Destination { get; set; } }
    private readonly Options _options = new Options(); private string _destination;
    public object Parameters { get { return _options; } }
    public int PackageFileIdentifier { get { return 7; } }
    public string ProductName { get { return ""Proofs""; } }
    public InstallerType Schema { get { return InstallerType.CustomPack; } }
    public Version SchemaVersion { get { return new Version(1, 0); } }
    public string CachedInstallerPath { get { return GetType().Assembly.Location; } }
    public PackageVersion InstallerVersion { get { return new PackageVersion(new Version(1, 0, 0)); } }
    public void FlushParameters() { _destination = _options.Destination; }
    private string Marker { get { return Path.Combine(_destination, ""proofs.txt""); } }
    public override bool HasInstallData { get { return _destination != null; } }
    public override bool HasUninstallData { get { return true; } }
    protected override InstallationStatus GetStatus() { return File.Exists(Marker) ? InstallationStatus.Installed : InstallationStatus.Absent; }
    protected override void InstallInternal(bool whatIf, bool isRepair) { if (!whatIf) { Directory.CreateDirectory(_destination); File.WriteAllText(Marker, ""installed""); } }
    protected override void UninstallInternal(bool whatIf) { if (!whatIf) File.Delete(Marker); }
    protected override string GetStringRepresentation() { return ""Proofs to "" + _destination; }
}";

        [Fact]
        public void SelfContainedPackage_IsLoadedWithMef_TestedInstalledAndUninstalled_AndWhatIfChangesNothing()
        {
            // The cmdlet takes only Windows paths (drive or UNC), as the code checks: the installer's file name here has
            // that form, relative to the working folder.
            var (output, error, dir) = AdminPwsh.Run(
                "$p = New-ECSMSelfContainedPackage -Path 'C:\\sc\\ProofsInstaller.dll' -Destination (Join-Path $PWD dest); " +
                "'type=' + $p.GetType().Name; 'before=' + ($p | Test-ECSMPackage).Status; $p | Install-ECSMPackage -WhatIf | Out-Null; " +
                "'whatif=' + ($p | Test-ECSMPackage).Status; $p | Install-ECSMPackage | Out-Null; 'installed=' + ($p | Test-ECSMPackage).Status; " +
                "$p | Uninstall-ECSMPackage | Out-Null; 'uninstalled=' + ($p | Test-ECSMPackage).Status; New-ECSMSelfContainedPackage -IgnoreAbsentFile",
                CompileInstaller);

            Assert.Contains("type=ProofsInstaller", output);
            Assert.Contains("before=Absent", output);
            Assert.Contains("whatif=Absent", output);
            Assert.Contains("installed=Installed", output);
            Assert.Contains("uninstalled=Absent", output);
            Assert.Contains("missing mandatory parameters: Path", AdminPwsh.Flat(error));
        }

        private static void CompileInstaller(string d)
        {
            File.WriteAllText(Path.Combine(d, "ProofsInstaller.cs"), InstallerSource);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string refs = string.Join(" ", new[] { "Epic.Release.Administration.dll", "Epic.Release.dll", "Epic.Release.Versioning.dll", "System.Management.Automation.dll" }
                .Select(f => "-r:" + Path.Combine(bin, f)));
            ProgramRunner.Start("mcs", "-target:library -out:ProofsInstaller.dll " + refs + " ProofsInstaller.cs", d).WaitForExit();
            File.Copy(Path.Combine(d, "ProofsInstaller.dll"), Path.Combine(d, "C:\\sc\\ProofsInstaller.dll"));
        }

        [Fact]
        public void SelfContainedPackage_GivesEveryPipelineRecordTheDynamicParameters()
        {
            var (output, error, dir) = AdminPwsh.Run(
                "[pscustomobject]@{ IgnoreAbsentFile = $false }, [pscustomobject]@{ IgnoreAbsentFile = $false } | " +
                "New-ECSMSelfContainedPackage -Path 'C:\\sc\\ProofsInstaller.dll' -Destination dest | % { 'package=' + $_ }",
                CompileInstaller);

            Assert.Equal(2, output.Split('\n').Count(line => line.Trim() == "package=Type: ProofsInstaller, Proofs to dest"));
        }

        [Fact]
        public void ZipFilePackage_IsMadeFromAFolder_AndRefusesPathsThatAreNotWindowsPaths()
        {
            var (output, error, dir) = AdminPwsh.Run(
                "Compress-Archive -Path (Join-Path $PWD 'src/*') -DestinationPath (Join-Path $PWD p.zip); " +
                "$z = New-ECSMZipFilePackage -DestinationFolderPath (Join-Path $PWD dest) -ZipFilePath (Join-Path $PWD p.zip) -DeleteExtraFiles; " +
                "'type=' + $z.GetType().Name; 'status=' + ($z | Test-ECSMPackage -ErrorAction SilentlyContinue).Status",
                d => { Directory.CreateDirectory(Path.Combine(d, "src")); File.WriteAllText(Path.Combine(d, "src", "one.txt"), "one"); });

            Assert.Contains("type=ZipFilePackage", output);
            // Stop: the zip package checks its paths as Windows paths; a path of this machine is refused before extraction.
            Assert.Contains("status=Unknown", output);
            Assert.False(Directory.Exists(Path.Combine(dir, "dest")));
        }
    }
}
