using System;
using System.IO;
using Proofs.Tests.EpicReleaseAdministration;
using Xunit;

namespace Proofs.Tests.EpicReleaseDeploymentWindowsInstaller
{
    public class WindowsInstallerCmdletTests
    {
        [Fact]
        public void Cmdlets_RunUpToMsiDll_AliasesAreMade_AndAMissingMandatoryArgumentIsRefused()
        {
            // msi.dll is Windows': each cmdlet runs from its start to the Windows Installer call (MsiQueryProductState).
            string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Epic.Release.Deployment.WindowsInstaller.dll");
            var (output, error, _) = AdminPwsh.Run(
                "Import-Module '" + dll + "'; 'alias=' + (Get-Alias nemsipkg).Definition + ',' + (Get-Alias necppkg).Definition; " +
                "foreach ($c in { New-ECSMMsiPackage -ProductCode ([guid]::NewGuid()) -ErrorAction Stop }, " +
                "{ New-ECSMClientPackPackage -ProductCode ([guid]::NewGuid()) -PatchCode ([guid]::NewGuid()) -ErrorAction Stop }, " +
                "{ ConvertTo-ECSM2017Package -ProductCode ([guid]::NewGuid()) -PackageCode2016 ([guid]::NewGuid()) -Installing2017 -ErrorAction Stop }) " +
                "{ try { & $c } catch { 'stop=' + ($_.Exception.GetBaseException().StackTrace -split \"`n\" | Select-String 'MsiQueryProductState' | Select-Object -First 1) } }; " +
                "ConvertTo-ECSM2017Package -ProductCode ([guid]::NewGuid())");

            Assert.Contains("alias=New-ECSMMsiPackage,New-ECSMClientPackPackage", output);
            Assert.Equal(3, output.Split(new[] { "stop=" }, StringSplitOptions.None).Length - 1);
            Assert.DoesNotContain("stop=\n", output.Replace("\r", ""));
            Assert.Contains("missing mandatory parameters: PackageCode2016", AdminPwsh.Flat(error));
        }
    }
}
