using System.IO;
using System.Reflection;
using Epic.EnterpriseServices.Deployment;
using Epic.Release.Deployment.WindowsInstaller;
using Proofs.Tests.EpicReleaseAdministration;
using Xunit;

namespace Proofs.Tests.EpicEnterpriseServicesDeployment
{
    /// <summary>
    /// The Interconnect deployment cmdlets in pwsh, on an instance folder the test makes. pwsh runs on .NET, where the
    /// registry, msi.dll and System.Web's configuration manager are Windows': the jobs that reach them stop there.
    /// </summary>
    public class InterconnectCmdletTests
    {
        private const string Module = "Epic.EnterpriseServices.Deployment.dll";

        private const string NetConfig =
            "function NetConfig($port) { $e = New-InterconnectConfigItemNetEnvironment -Name PRD -HostName 127.0.0.1 -Port $port; " +
            "New-InterconnectConfigNet -DeploymentInfo (New-InterconnectConfigItemNetDeploymentInfo -Name PRD -Environment $e) }; ";

        [Fact]
        public void NetConfig_IsCreatedReadAndChangedInTheInstanceFolder()
        {
            var (output, error, dir) = AdminPwsh.Run(NetConfig +
                "Set-InterconnectConfigNet -Folder inst -Value (NetConfig 9100); " +
                "$c = Get-InterconnectConfigNet -Folder inst; 'read=' + $c.DeploymentInfoList[0].Name; " +
                "Set-InterconnectConfigNet -Folder inst -Value (NetConfig 9200); " +
                "'port=' + (Get-InterconnectConfigNet -Folder inst).DeploymentInfoList[0].Environments[0].ConnectionTypes.EpicTcp.Port",
                d => Directory.CreateDirectory(Path.Combine(d, "inst", "Config")), Module);

            Assert.True(error.Length == 0, error);
            Assert.Contains("read=PRD", output);
            Assert.Contains("<port>9200</port>", File.ReadAllText(Path.Combine(dir, "inst", "Config", "net.config")));
        }

        [Fact]
        public void NetConfig_OfAMissingFolderStopsBeforeWriting()
        {
            var (_, error, dir) = AdminPwsh.Run(NetConfig + "Set-InterconnectConfigNet -Folder nothere -Value (NetConfig 9100)", null, Module);

            Assert.Contains("does not exist", AdminPwsh.Flat(error));
            Assert.False(Directory.Exists(Path.Combine(dir, "nothere")));
        }

        [Fact]
        public void InstanceJobs_RunUpToTheWindowsInstallerAndTheRegistry()
        {
            var (output, error, _) = AdminPwsh.Run(
                "Initialize-ECSMInterconnectPackage -MsiPackageFile (Join-Path $PWD pack.msi) -InstanceName PRD -Website 'Default Web Site' " +
                "-ApplicationDrive $PWD -IsRegisteredInKuiper $false -PackageVersion 10.2.0; " +
                "Initialize-ECSMInterconnectPackage -ProductCode ([guid]::NewGuid()) -InstanceName PRD -Website 'Default Web Site' -ApplicationDrive $PWD -PackageVersion 10.2.0; " +
                "Update-InterconnectPrimaryPackage -Website 'Default Web Site' -InstanceName PRD -VersionedInstanceName PRD-10.2.0; " +
                "Get-InterconnectInstance -InstanceName PRD -InstanceVersion 10.2.0; " +
                "Initialize-ECSMInterconnectPackage -InstanceName PRD",
                d => File.WriteAllText(Path.Combine(d, "pack.msi"), "msi"), Module);

            string flat = AdminPwsh.Flat(error);
            // Install and remove open the package through msi.dll; upgrade and lookup read the instance keys.
            Assert.Contains("Unable to load shared library 'msi.dll'", flat);
            Assert.Contains("Registry is not supported on this platform", flat);
            Assert.Contains("missing mandatory parameters: MsiPackageFile Website ApplicationDrive IsRegisteredInKuiper PackageVersion", flat);
        }

        [Fact]
        public void StargatePackage_IsValidatedAndStagedThenStopsAtTheWindowsInstaller()
        {
            string admin = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Epic.Release.Administration.dll");
            var (output, error, dir) = AdminPwsh.Run(
                "Import-Module '" + admin + "'; " +
                "function Pack($h) { New-EcsmStargatePackage -Instances PRD -StagingPath (Join-Path $PWD stg) -MsiPackage ([pscustomobject]@{ Path = (Join-Path $PWD pack.msi); Hash = $h }) }; " +
                "Pack 'bad' | Install-ECSMPackage -ErrorAction SilentlyContinue -ErrorVariable bad | Out-Null; 'bad=' + ($bad -join ' '); " +
                "Pack (Get-FileHash pack.msi).Hash | Install-ECSMPackage -ErrorAction SilentlyContinue -ErrorVariable good | Out-Null; 'good=' + ($good -join ' ')",
                d => File.WriteAllText(Path.Combine(d, "pack.msi"), "msi"), Module);

            Assert.Matches("bad=.*hash", AdminPwsh.Flat(output).ToLowerInvariant());
            Assert.True(File.Exists(Path.Combine(dir, "stg", "pack.msi")), output + error);
            Assert.Contains("good=An error occurred when attempting to install Stargate: Unable to load shared library 'msi.dll'", AdminPwsh.Flat(output));
        }

        [Fact]
        public void MsiPackVersionMarker_RewrittenOverLongerContent_HoldsOnlyThePackageCode()
        {
            string dir = ProgramRunner.TempFolder("marker");
            File.WriteAllText(Path.Combine(dir, "MSIPackVersion-10.2.0.txt"), new string('0', 80));
            var package = new EpicMsiPackage { PackageCode = System.Guid.NewGuid() };
            var checker = typeof(InterconnectPackage).Assembly.GetType("Epic.EnterpriseServices.Deployment.InstanceHelpers.InstanceIsAtMsiPackVersionChecker");
            System.Func<bool, object> run = forceCleanup => checker.GetMethod("Run", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(System.Activator.CreateInstance(checker, package, dir, new System.Version(10, 2, 0), forceCleanup), null);

            Assert.Equal(true, run(true));
            Assert.Equal(true, run(false));
        }

        [Fact]
        public void MachineKey_WhatIfSaysWhatItWouldDo()
        {
            var (output, error, _) = AdminPwsh.Run(
                "Set-EcsmMachineKey -MachineDecryptionKey ('A'*64) -MachineValidationKey ('B'*64) -WhatIf", null, Module);

            Assert.Contains("What if: Set up machine keys for Default Web Site.", output);
        }
    }
}
