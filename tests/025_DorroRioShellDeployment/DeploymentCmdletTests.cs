using System;
using System.IO;
using Proofs.Tests.EpicReleaseAdministration;
using Xunit;

namespace Proofs.Tests.ShellDeployment
{
    /// <summary>The web-client deployment cmdlets in pwsh, against the IIS stand-in (AdminPwsh's folder is %windir%).</summary>
    public class DeploymentCmdletTests
    {
        private static (string Output, string Error, string Folder) Run(string script, Action<string> prepare = null) =>
            AdminPwsh.Run("Import-Module '" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DorroRio.Shell.Deployment.dll") + "'; " + script, prepare);

        [Fact]
        public void Package_IsCreatedWithItsCalculatedSettings_AndRefusesAMissingEnvironment()
        {
            var (output, error, _) = Run(
                "$env = [pscustomobject]@{Id='PROOFS';Hostname='127.0.0.1';Port=1;FixedKey='K'}; " +
                "$info = [pscustomobject]@{ PayloadDestinationMap = @{ HyperspaceWeb = 'C:\\Epic\\HSWeb' }; DeploymentNamingVariables = @{ Version = '10.5' } }; " +
                "$pk = New-ECSMHSWebPackage -EnvironmentConfiguration $env -DeploymentInfo $info -SessionStorePipeName ProofsPipe -IsNetCorePackage -Version 10.5.0.0; " +
                "'pipe=' + $pk.SessionStorePipeName; $pk.NetCoreApplicationSettings | % { 'S: ' + $_.GetType().Name }; 'status=' + ($pk | Test-ECSMPackage).Status; " +
                "New-ECSMHSWebPackage -DeploymentInfo $info");

            Assert.Contains("pipe=ProofsPipe", output);
            Assert.Contains("S: EpicSessionProviderPipeNameSetting`1", output);
            Assert.Contains("S: AllowOAuth2AuthorizationSetting`1", output);
            Assert.Contains("status=Absent", output);
            Assert.Contains("missing mandatory parameters: EnvironmentConfiguration", AdminPwsh.Flat(error));
        }

        [Fact]
        public void PackageFromABaseWebDeployPackage_PassesItsHashCheck_IsUnpacked_ThenStopsAtTheFolderAccessRules()
        {
            var (output, error, _) = Run(
                "$env = [pscustomobject]@{Id='PROOFS';Hostname='127.0.0.1';Port=1;FixedKey='K'}; " +
                "$info = [pscustomobject]@{ PayloadDestinationMap = @{ HyperspaceWeb = 'C:\\Epic\\HSWeb' }; DeploymentNamingVariables = @{ Version = '9.3' } }; " +
                "New-ECSMHSWebPackage -EnvironmentConfiguration $env -DeploymentInfo $info -BasePackagePath HSWeb.epicbase | Install-ECSMPackage -Verbose 4>&1 | Out-String -Width 400",
                dir =>
                {
                    // The inline-header marker the parser reads, then the body the crypto provider writes (its own marker).
                    const string header = "<EpicPackage Name=\"HSWeb\" Product=\"HSW\" Build=\"9.3.2.4\" BasePackage=\"true\" CompressionType=\"WebDeploy\" SchemaVersion=\"Payload\">" +
                        "<Payloads><Payload UID=\"HyperspaceWeb\" Directory=\"WebRoot\" /></Payloads></EpicPackage>";
                    using (var zip = System.IO.Compression.ZipFile.Open(Path.Combine(dir, "web.zip"), System.IO.Compression.ZipArchiveMode.Create))
                    using (var entry = new StreamWriter(zip.CreateEntry("WebRoot/default.htm").Open())) entry.Write("hello");
                    Epic.Release.Deployment.Package.Cryptography.NotReallyCryptoCryptoProvider.Encrypt(header, Path.Combine(dir, "web.zip"), Path.Combine(dir, "body"));
                    File.WriteAllText(Path.Combine(dir, "HSWeb.epicbase"), "*E*P*I*C*****P*C*K*G*\r\n" + header + "\r\n*E*P*I*C*****P*C*K*G*\r\n");
                    byte[] body = File.ReadAllBytes(Path.Combine(dir, "body"));
                    using (var file = new FileStream(Path.Combine(dir, "HSWeb.epicbase"), FileMode.Append)) file.Write(body, 0, body.Length);
                });

            Assert.Contains("Validated package file", output);
            // Windows stop: after the Web Deploy package is synced out, the payload folder's access rules.
            Assert.Contains("GetAccessControl", AdminPwsh.Flat(error));
        }

        [Fact]
        public void Redirector_WritesItsRewriteRule_ThenStopsAtTheWindowsAccessControl()
        {
            var (output, error, dir) = Run(
                "$p = @{ WebsiteName = 'Default Web Site'; IisApplicationPath = '/HSWeb'; IisApplicationPoolName = 'HSWebPool'; RootPhysicalDirectoryPath = (Join-Path $PWD root); TargetPath = 'HSWeb_1' }; " +
                "'before=' + (Test-ECSMHSWebRedirector @p -IsNetCorePackage:$false); " +
                "'new=' + (New-ECSMHSWebRedirector @p -ErrorVariable e -ErrorAction SilentlyContinue); 'err=' + ($e -join ' | ')");

            Assert.Contains("before=Absent", output);
            string rules = File.ReadAllText(Path.Combine(dir, "root", "Redirector", "rewriteRules.config"));
            Assert.Contains("<action type=\"Redirect\" url=\"https://{HTTP_HOST}/HSWeb/HSWeb_1/{r:0}\" redirectType=\"Found\" />", rules);
            // Windows stop: the application folders' access rules need Windows principals.
            Assert.Contains("err=An unexpected error occurred when creating application directories: Windows Principal", output);
        }
    }
}
