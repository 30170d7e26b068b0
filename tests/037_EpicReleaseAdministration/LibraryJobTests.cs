using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Epic.Release.Administration.Web.Branding.Color;
using Epic.Release.IO;
using Xunit;

namespace Proofs.Tests.EpicReleaseAdministration
{
    public class LibraryJobTests
    {
        [Fact]
        public void Shortcut_IsWrittenAsAShellLinkReadBackAsInstalledAndRemoved()
        {
            var (output, error, dir) = AdminPwsh.Run(
                "$env:PUBLIC = $PWD.Path; $in = [Epic.Release.Administration.Shortcuts.ShortcutInstallerInput]::new('ProofsTool'); " +
                "$in.ShortcutFolder = 'Proofs'; $in.Parameters = '-x 1'; $in.IdentifyingComment = 'proofs'; " +
                "$s = [Epic.Release.Administration.Shortcuts.ShortcutInstaller]::new($in, [Epic.Release.IO.ShortcutOperations]::new()); " +
                "$s.Location = 'AllUsersDesktop'; $s.TargetPath = (Join-Path $PWD tool.exe); " +
                "'before=' + ($s | Test-ECSMPackage).Status; $s | Install-ECSMPackage | Out-Null; 'after=' + ($s | Test-ECSMPackage).Status; " +
                "'file=' + [IO.File]::Exists($s.FullShortcutPath); $s | Uninstall-ECSMPackage | Out-Null; 'removed=' + ($s | Test-ECSMPackage).Status",
                d => File.WriteAllText(Path.Combine(d, "tool.exe"), "x"));

            Assert.True(error.Length == 0, error);
            Assert.Contains("before=Absent", output);
            Assert.Contains("after=Installed", output); // target, arguments and comment read back from the .lnk
            Assert.Contains("file=True", output);
            Assert.Contains("removed=Absent", output);
        }

        [Fact]
        public void PackageInfo_IsReadFromAPackageInfoConfig()
        {
            var (output, error, dir) = AdminPwsh.Run(
                "$p = [Epic.Release.Administration.PackageInfoFactory]::new().GetFromFile((Join-Path $PWD PackageInfo.config)); " +
                "'name=' + $p.Core.ProductName + ';build=' + $p.Core.BuildVersion + ';schema=' + $p.Core.Schema; " +
                "'payload=' + $p.PayloadConfiguration.Payloads[0].Identifier + '>' + $p.PayloadConfiguration.Payloads[0].Directory; " +
                "'web=' + $p.PayloadConfiguration.WebApplicationTemplates[0].NameTemplate",
                d => File.WriteAllText(Path.Combine(d, "PackageInfo.config"),
                    "<EpicPackage Name=\"Proofs Web\" Product=\"PRF\" Build=\"10.2.3.4\" SchemaVersion=\"Payload\"><Payloads><Payload UID=\"web\" Directory=\"WebRoot\" /></Payloads>" +
                    "<WebApplicationTemplates><WebApplication UID=\"app1\" Name=\"Proofs{Version}\" PayloadUID=\"web\" /></WebApplicationTemplates></EpicPackage>"));

            Assert.True(error.Length == 0, error);
            Assert.Contains("name=Proofs Web;build=10.2.3.4;schema=Payload", output);
            Assert.Contains("payload=web>WebRoot", output);
            Assert.Contains("web=Proofs{Version}", output);
        }

        [Fact]
        public void ServiceCmdlets_StopAtTheServiceControlManager()
        {
            var (output, error, dir) = AdminPwsh.Run("Start-ECSMService -Name ProofsSvc; Set-ECSMServiceStartType -Name ProofsSvc -StartType Manual");

            // Windows stop: ServiceController (the SCM) is where this machine ends both commands.
            Assert.Contains("ServiceController enables manipulating and accessing Windows services", AdminPwsh.Flat(error));
        }

        [Fact]
        public void PrintQueueValidation_StopsAtTheSpoolerWhenReadingDrivers()
        {
            var (output, error, dir) = AdminPwsh.Run(
                "$v = [Epic.Release.Administration.Printing.DeployQueuesValidator]::new([Epic.Release.Administration.Printing.WindowsPrintProxy]::new(), [Epic.Release.Security.HashAlgorithmFactory]::new().Create('SHA256')); " +
                "$o = [Epic.Release.Diagnostics.MessageListObserver]::new(); $null = $o.SubscribeTo($v); " +
                "$p = [Epic.Release.Administration.Printing.Printer]@{ PrinterPath = 'Q1'; PrinterDriverName = 'D'; IPAddress = '127.0.0.1'; PortNumber = 9100 }; " +
                "$r = $v.ValidatePrinters([Epic.Release.Administration.Printing.Printer[]]@($p), [Collections.Generic.Dictionary[string,Epic.Release.Administration.Printing.IPrinterDriverSettingsData]]::new()); " +
                "'success=' + $r.Success; $o.GetMessages() | % Text");

            Assert.Contains("success=False", output);
            // Windows stop: the print spooler (winspool.drv) is where reading the drivers ends.
            Assert.Contains("An error occurred when getting printer drivers", output);
            Assert.Contains("winspool.drv", output);
        }

        [Fact]
        public void ServiceMethod_SucceedsAfterAFailedCallOnTheSamePowerShell()
        {
            var (output, error, dir) = AdminPwsh.Run(
                "$ps = [powershell]::Create(); $h = [Epic.Release.Administration.Service.ServiceHelper]; $m = $null; " +
                "'first=' + $h::ServiceMethod('Get-Variable', $ps, 'NoSuchProofsVariable', [ref]$m); 'second=' + $h::ServiceMethod('Get-Variable', $ps, 'true', [ref]$m) + ';' + $m");

            Assert.True(error.Length == 0, error);
            Assert.Contains("first=False", output);
            Assert.Contains("second=True;", output);
        }

        [Fact]
        public void ColorPalette_SortsAVariableThatNamesItsTargetInOtherLetterCase()
        {
            ColorVariable Variable(string name, string value) => new ColorVariable { Name = name, Definitions = new[] { new ColorDefinition { ColorValue = value } } };
            var palette = new ColorPalette { Groups = new[] { new ColorGroup { Variables = new[] { Variable("Link", "base"), Variable("Base", "#ffffff") } } } };

            var sorted = Task.Run(() => palette.GetSortedColorVariables());

            Assert.True(sorted.Wait(10000));
            Assert.Equal(new[] { "Base", "Link" }, sorted.Result.Select(v => v.Name));
        }

        [Fact]
        public void ColorPaletteWriter_KeepsThePaletteFileWhenThePaletteHasNoColors()
        {
            string dir = ProgramRunner.TempFolder("palette");
            File.WriteAllText(Path.Combine(dir, "colors.scss"), "$primary: #ffffff !default;\n");
            var palette = new ColorPalette { RelativePath = "colors.scss", Groups = new[] { new ColorGroup { Variables = new ColorVariable[0] } } };
            var files = new SystemFileSystemInfoFactory();

            new ColorPaletteWriter().UpdateBrandedColors(palette, files.GetDirectory(dir), files, false);

            Assert.Equal("$primary: #ffffff !default;\n", File.ReadAllText(Path.Combine(dir, "colors.scss")));
        }
    }
}
