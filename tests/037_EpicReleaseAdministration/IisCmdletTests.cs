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
        public void IisInstaller_StopsAtThePoolIdentity_AndAPoolIsStoppedAndStartedOnTheStandIn()
        {
            var (output, error, dir) = AdminPwsh.Run(Installer +
                "$i | Install-ECSMPackage -ErrorAction SilentlyContinue -ErrorVariable e | Out-Null; 'err=' + ($e -join ' '); 'status=' + ($i | Test-ECSMPackage).Status; " +
                "Stop-ECSMIisApplicationPool -Name DefaultAppPool; 'stopped=' + (Select-String -Path System32/inetsrv/config/runtime.xml -Pattern 'Stopped' -Quiet); " +
                "Start-ECSMIisApplicationPool -Name DefaultAppPool; 'started=' + (Select-String -Path System32/inetsrv/config/runtime.xml -Pattern 'Started' -Quiet)");

            // Windows stop: the pool identity's SID is looked up before any folder or IIS change.
            Assert.Contains("err=An unexpected error occurred when creating application directories: Windows Principal", output);
            Assert.Contains("status=Absent", output);
            Assert.Contains("stopped=True", output);
            Assert.Contains("started=True", output);
        }

        [Fact]
        public void SslEncryption_BindsTheUsersWebHostingCertificate_AndSeesTheRequirementOnARerun()
        {
            var (output, error, dir) = AdminPwsh.Run(
                "$h = [Net.Dns]::GetHostEntry([Environment]::MachineName).HostName; $r = [Security.Cryptography.RSA]::Create(2048); " +
                "$c = [Security.Cryptography.X509Certificates.CertificateRequest]::new(\"CN=$h\", $r, 'SHA256', [Security.Cryptography.RSASignaturePadding]::Pkcs1).CreateSelfSigned([DateTimeOffset]::Now, [DateTimeOffset]::Now.AddDays(1)); " +
                "$s = [Security.Cryptography.X509Certificates.X509Store]::new('WebHosting', 'CurrentUser'); $s.Open('ReadWrite'); $s.Add($c); $s.Close(); " +
                "1..2 | % { Enable-ECSMSslEncryption -WebsiteName 'Default Web Site' -ApplicationName Proofs -Verbose 4>&1 | % { 'V: ' + $_ } }");

            Assert.True(error.Length == 0, error);
            Assert.Contains("V: A new binding was created for https using port 443", output);
            Assert.Contains("V: The application Default Web Site/Proofs already requires SSL.", output);
            Assert.Contains("certificateStoreName=\"WebHosting\"", File.ReadAllText(AdminPwsh.IisFile(dir, "applicationHost.config")));
        }

        [Fact]
        public void IisInstaller_RefusesAMissingMandatoryArgument_AndChangesNothingUnderWhatIf()
        {
            var (output, error, dir) = AdminPwsh.Run(Installer +
                "$i | Install-ECSMPackage -WhatIf; 'status=' + ($i | Test-ECSMPackage).Status; " +
                "New-ECSMIISApplicationInstaller -WebsiteName 'Default Web Site' -ApplicationPath '/Other'; " +
                "'bad=' + (New-ECSMIISApplicationInstaller -WebsiteName 'Default Web Site' -ApplicationPath '/Bad' -ApplicationPoolName 'a/b' -VirtualPath @{ '/' = $PWD.Path } | Test-ECSMPackage -ErrorAction SilentlyContinue).Status");

            Assert.Contains("What if: Installing package", output);
            Assert.Contains("status=Absent", output);
            Assert.Contains("missing mandatory parameters: ApplicationPoolName", AdminPwsh.Flat(error));
            Assert.Contains("bad=Error", output);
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
