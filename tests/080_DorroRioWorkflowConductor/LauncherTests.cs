using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using EcfDatabaseServer;
using Xunit;

namespace Proofs.Tests.WorkflowConductor
{
    /// <summary>
    /// 080's launcher started under Mono (in the tests' X server) against the database server stand-in. Its
    /// message box is read off the X server: its label is a window named by its text.
    /// </summary>
    [Collection("Registry")]
    public class LauncherTests
    {
        static string RunUntilMessageBox(EcfServer server, string arguments)
        {
            string dir = ProgramRunner.TempFolder("workflowconductor");
            ProgramRunner.CopyBeside(dir, "DorroRio.WorkflowConductor.exe", "DorroRio.dll", "DorroRio.Communication.dll", "DorroRio.Security.dll",
                "DorroRio.Security.KeyExchange.dll", "DorroRio.TimeZone.dll", "BouncyCastle.Crypto.dll");
            File.WriteAllText(Path.Combine(dir, "AppConnection.config"),
                "<ApplicationConnectionConfiguration xmlns='http://EpicSystems.com/Schemas/Foundations/2007-04/ECF/AppConnectionConfig'/>");
            File.WriteAllText(Path.Combine(dir, "PROOFS.env.config"),
                "<EnvironmentConfiguration xmlns='http://epicsystems.com/schemas/Foundations/2007-04/ECF/EnvConfig'><LogicalEnvironments>" +
                "<LogicalEnvironment Id='PROOFS'><Connections><Connection><Hostname>127.0.0.1</Hostname><Port>" + server.Port +
                "</Port></Connection></Connections></LogicalEnvironment></LogicalEnvironments></EnvironmentConfiguration>");
            using (Process launcher = ProgramRunner.Start("mono", "DorroRio.WorkflowConductor.exe " + arguments, dir))
            {
                try
                {
                    for (int i = 0; i < 80; i++)
                    {
                        Thread.Sleep(250);
                        string windows = Windows();
                        if (windows.Contains("\"Workflow Conductor Launcher\""))
                            return windows;
                    }
                    return launcher.HasExited ? launcher.StandardError.ReadToEnd() : "";
                }
                finally
                {
                    if (!launcher.HasExited)
                        launcher.Kill();
                }
            }
        }

        internal static string Windows()
        {
            using (Process xwininfo = ProgramRunner.Start("xwininfo", "-root -tree", "."))
            {
                string tree = xwininfo.StandardOutput.ReadToEnd();
                xwininfo.WaitForExit();
                return tree;
            }
        }

        [Fact]
        public void FindsTheEnvironmentsVersionAndItsInstallFolder()
        {
            string install = Path.Combine(ProgramRunner.TempFolder("install"), "v10.2");
            using (EcfServer server = DorroRioCommunication.ConnectionTests.StartServer())
            using (ComHost.Install("102", install))
            {
                string windows = RunUntilMessageBox(server, "env:PROOFS");
                // the server reports 10.2; the version's folder has no EpicRISMiddleware102.exe
                Assert.Contains("Please verify that a Workflow Conductor Version 10.2 environment is installed.", windows);
                Assert.Contains("does not appear to be installed at " + install + @"\Shared Files\EpicRISMiddleware102.exe.", windows);
            }
        }

        [Fact]
        public void ReportsAnEnvironmentItCannotReachAfterItsRetries()
        {
            using (EcfServer server = DorroRioCommunication.ConnectionTests.StartServer())
            {
                var watch = Stopwatch.StartNew();
                string windows = RunUntilMessageBox(server, "env:NOPE retrytime:1");
                Assert.Contains("We were unable connect to the Workflow Conductor on Environment: NOPE.", windows);
                Assert.True(watch.Elapsed >= TimeSpan.FromSeconds(1));   // one retry, a second apart
            }
        }
    }
}
