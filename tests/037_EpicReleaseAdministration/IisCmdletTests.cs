using System.IO;
using Xunit;

namespace Proofs.Tests.EpicReleaseAdministration
{
    public class IisCmdletTests
    {
        private const string Installer =
            "$cred = New-Object PSCredential 'proofs\\pooluser', (ConvertTo-SecureString 'pa55' -AsPlainText -Force); " +
            "$i = New-ECSMIISApplicationInstaller -WebsiteName 'Default Web Site' -ApplicationPath '/Proofs' -ApplicationPoolName ProofsPool " +
            "-VirtualPath @{ '/' = (Join-Path $PWD site) } -ApplicationPoolIdentityType SpecificUser -ApplicationPoolCredential $cred -SkipNtfsPermissionSetup; ";

        [Fact]
        public void IisApplicationAndPool_AreCreatedReadChangedAndRemovedOnTheStandIn()
        {
            var (output, error, dir) = AdminPwsh.Run(Installer +
                "$i | Install-ECSMPackage -ErrorAction SilentlyContinue -ErrorVariable e | Out-Null; 'err=' + ($e -join ' '); 'installed=' + ($i | Test-ECSMPackage).Status; " +
                "Stop-ECSMIisApplicationPool -Name ProofsPool; 'stopped=' + (Select-String -Path System32/inetsrv/config/runtime.xml -Pattern 'Stopped' -Quiet); " +
                "Start-ECSMIisApplicationPool -Name ProofsPool; $i | Uninstall-ECSMPackage | Out-Null; 'removed=' + ($i | Test-ECSMPackage).Status");

            Assert.Contains("installed=Installed", output);
            Assert.Contains("stopped=True", output);
            Assert.Contains("removed=Absent", output);
            string config = File.ReadAllText(AdminPwsh.IisFile(dir, "applicationHost.config"));
            Assert.DoesNotContain("ProofsPool", config); // the unused pool went with its application
            // Windows stop: the defaults for the virtual path first ask the registry whether classic ASP is installed.
            Assert.Contains("err=An error occurred when configuring virtual path", output);
        }

        [Fact]
        public void IisInstaller_RefusesAMissingMandatoryArgument_AndChangesNothingUnderWhatIf()
        {
            var (output, error, dir) = AdminPwsh.Run(Installer +
                "$i | Install-ECSMPackage -WhatIf; 'status=' + ($i | Test-ECSMPackage).Status; " +
                "New-ECSMIISApplicationInstaller -WebsiteName 'Default Web Site' -ApplicationPath '/Other'");

            Assert.Contains("What if: Installing package", output);
            Assert.Contains("status=Absent", output);
            Assert.Contains("missing mandatory parameters: ApplicationPoolName", AdminPwsh.Flat(error));
        }

        [Fact]
        public void IisProxy_IsReportedOffThenDefinedAndEnabled()
        {
            var (output, error, dir) = AdminPwsh.Run(
                "'before=' + (Test-ECSMIisProxyEnabled).IsInstalled; Install-ECSMIisProxyEnabled | Out-Null; 'after=' + (Test-ECSMIisProxyEnabled).IsInstalled");

            Assert.True(error.Length == 0, error);
            Assert.Contains("before=False", output);
            Assert.Contains("after=True", output);
            string config = File.ReadAllText(AdminPwsh.IisFile(dir, "applicationHost.config"));
            Assert.Contains("<section name=\"proxy\" />", config);
            Assert.Contains("<proxy enabled=\"true\" />", config);
        }
    }
}
