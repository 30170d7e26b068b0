using System;
using System.IO;
using Proofs.Tests.EpicReleaseAdministration;
using Xunit;

namespace Proofs.Tests.PrintingDeployment
{
    /// <summary>The print-service cmdlets in pwsh, through the 037 tests' runner with this module imported as well.</summary>
    public class PrintDeploymentCmdletTests
    {
        private static (string Output, string Error, string Folder) Run(string script, Action<string> prepare = null) =>
            AdminPwsh.Run("Import-Module '" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DorroRio.Printing.Deployment.dll") + "'; " + script, prepare);

        [Fact]
        public void UpdatePrintConfigFile_MergesTheUrlIntoTheInstalledFile_AndFailsForAMissingFolderOrArgument()
        {
            var (output, error, dir) = Run(
                "[xml]$c = '<configuration><SystemPulseSettings><FailedJobs Count=\"99\"/><CheckServiceHost SystemPulseURL=\"http://new/pulse\"/></SystemPulseSettings></configuration>'; " +
                "Update-PrintConfigFile -ConfigToSave $c -InstallPath $PWD -ConfigurationType SystemPulse; " +
                "Update-PrintConfigFile -ConfigToSave $c -InstallPath (Join-Path $PWD absent) -ConfigurationType SystemPulse -ErrorAction Continue; " +
                "Update-PrintConfigFile -InstallPath $PWD -ConfigurationType SystemPulse",
                d => File.WriteAllText(Path.Combine(d, "SystemPulse.config.xml"),
                    "<configuration><SystemPulseSettings><FailedJobs Count=\"5\"/><CheckServiceHost SystemPulseURL=\"http://old/pulse\" EPSport=\"31000\"/></SystemPulseSettings></configuration>"));

            string saved = File.ReadAllText(Path.Combine(dir, "SystemPulse.config.xml"));
            Assert.Contains("SystemPulseURL=\"http://new/pulse\"", saved);
            Assert.Contains("EPSport=\"31000\"", saved);
            Assert.Contains("Count=\"5\"", saved);
            string flat = AdminPwsh.Flat(error);
            Assert.Contains("Could not find path " + Path.Combine(dir, "absent"), flat);
            Assert.Contains("missing mandatory parameters: ConfigToSave", flat);
        }

        [Fact]
        public void UpdatePrintConfigFile_DeploysTheWholeConfigurationWhereNoneIsInstalled()
        {
            var (output, error, dir) = Run(
                "[xml]$c = '<configuration><SystemPulseSettings><FailedJobs Count=\"99\"/><CheckServiceHost SystemPulseURL=\"http://new/pulse\"/></SystemPulseSettings></configuration>'; " +
                "Update-PrintConfigFile -ConfigToSave $c -InstallPath $PWD -ConfigurationType SystemPulse");

            string saved = File.ReadAllText(Path.Combine(dir, "SystemPulse.config.xml"));
            Assert.Contains("SystemPulseURL=\"http://new/pulse\"", saved);
            Assert.Contains("Count=\"99\"", saved);
        }

        [Fact]
        public void UpdateFiles_CopiesTheHighestCompatibleVersionFolder_AndReplacesTheBcaWebFolder()
        {
            var (output, error, dir) = Run(
                "Update-EPSFiles -SourcePath (Join-Path $PWD src) -DestinationPath (Join-Path $PWD eps) -PackageVersion 1.5.0.0; " +
                "Update-EPSFiles -SourcePath (Join-Path $PWD src) -DestinationPath (Join-Path $PWD eps0) -PackageVersion 0.9.0.0 -ErrorAction Continue; " +
                "Update-BCAWebFiles -SourcePath (Join-Path $PWD src/web.zip) -DestinationDirectoryPath (Join-Path $PWD web)",
                d =>
                {
                    foreach (var v in new[] { "v1.0", "v1.2", "v2.0" })
                    {
                        Directory.CreateDirectory(Path.Combine(d, "src", "cfg", v));
                        File.WriteAllText(Path.Combine(d, "src", "cfg", v, v + ".xml"), v);
                    }
                    File.WriteAllText(Path.Combine(d, "src", "web.zip"), "zip");
                    Directory.CreateDirectory(Path.Combine(d, "web"));
                    File.WriteAllText(Path.Combine(d, "web", "stale.zip"), "old");
                });

            Assert.Equal(new[] { "v1.2.xml" }, Array.ConvertAll(Directory.GetFiles(Path.Combine(dir, "eps")), Path.GetFileName));
            Assert.Contains("Configuration folder not found in " + Path.Combine(dir, "src") + " compatible with 0.9.0.0", AdminPwsh.Flat(error));
            Assert.Equal(new[] { "web.zip" }, Array.ConvertAll(Directory.GetFiles(Path.Combine(dir, "web")), Path.GetFileName));
        }

        [Fact]
        public void ServiceRegistryAndWmiCmdlets_ValidateTheirInput_ThenStopWhereWindowsBegins()
        {
            var (output, error, dir) = Run(
                "function T($b) { try { & $b 2>&1 | % { 'E:' + $_ } } catch { 'X:' + $_.Exception.GetType().Name } }; " +
                "T { Get-EpsStatus -ServiceName EpicPrintService }; " +
                "T { Set-EpsServiceMode -ServiceName EpicPrintService -Action Pause }; " +
                "T { Set-EpsServiceMode -ServiceName EpicPrintService -Action Stop }; " +
                "T { Set-EPSUserPass -EnvironmentKey PRD -Username u -Password p }; " +
                "T { Set-PdfReactorSettings -Timeout 30 }; " +
                "T { Set-ECSMPrinters -Printer @{PrinterPath='\\\\srv\\p1'; PrinterDriverName='Generic'; IPAddress='127.0.0.1'} }");

            string flat = AdminPwsh.Flat(output);
            Assert.Contains("E:Failed to locate a valid install of EPS.", flat);
            Assert.Contains("X:ArgumentException", flat);
            Assert.Contains("E:An unexpected error occurred when setting the service mode of the EPS service: Registry is not supported", flat);
            Assert.Contains("E:An unexpected error occurred when setting EPS username and password on local machine: Registry is not supported", flat);
            Assert.Contains("Unable to find the installation information about PDFreactor in the registry", flat);
            Assert.Contains("X:CommandNotFoundException", flat);
        }
    }
}
