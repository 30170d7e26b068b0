using DesktopClient;
using Xunit;

namespace Proofs.Tests.PACSCmdLine
{
    /// <summary>
    /// 032's launcher started under Mono: it hands its command line to the client's command-line link of the
    /// version it finds (a stand-in, registered under its versioned ProgID, that prints the command).
    /// </summary>
    [Collection("Registry")]
    public class CmdLineBridgeTests
    {
        static (string, int) Run(string arguments)
        {
            string dir = ProgramRunner.TempFolder("pacscmdline");
            ProgramRunner.CopyBeside(dir, "Epic.Imaging.PACS.CmdLine.exe", "DorroRio.dll", "Epic.Imaging.CmdLine.Interface.dll");
            using (var process = ProgramRunner.Start("mono", "Epic.Imaging.PACS.CmdLine.exe " + arguments, dir))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (output, process.ExitCode);
            }
        }

        [Fact]
        public void HandsTheCommandLineToTheLinkOfTheVersionItNames()
        {
            using (ComHost.Register("ERISPACSCmdLineLink103.RISPACSCmdLine", typeof(CmdLineLink)))
            {
                var (output, exitCode) = Run("version:103 OPEN ACC1");
                Assert.Equal(0, exitCode);
                Assert.Equal("ExecuteCommand: version:103 OPEN ACC1", output.Trim());
            }
        }

        [Fact]
        public void DoesNothingWithoutAVersion()
        {
            using (ComHost.Register("ERISPACSCmdLineLink103.RISPACSCmdLine", typeof(CmdLineLink)))
            {
                var (output, exitCode) = Run("OPEN ACC1");
                Assert.Equal(0, exitCode);
                Assert.Equal("", output.Trim());
            }
        }
    }
}
