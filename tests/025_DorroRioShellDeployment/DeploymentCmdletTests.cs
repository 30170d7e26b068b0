using System;
using System.IO;
using Proofs.Tests.EpicReleaseAdministration;
using Xunit;

namespace Proofs.Tests.ShellDeployment
{
    /// <summary>The web-client deployment cmdlets in pwsh, against the IIS stand-in (AdminPwsh's folder is %windir%).</summary>
    public class DeploymentCmdletTests
    {
        private static (string Output, string Error, string Folder) Run(string script) =>
            AdminPwsh.Run("Import-Module '" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DorroRio.Shell.Deployment.dll") + "'; " + script);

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
