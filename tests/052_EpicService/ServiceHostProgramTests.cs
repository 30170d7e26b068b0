using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Proofs.Tests.EpicService
{
    /// <summary>
    /// The Service Host as it is deployed: ElsaVioMaster.exe (052) with its shipped .config, the worker VelnoBex.exe
    /// (058) and the hosted Epic.Monitoring.exe (074) in one folder, started under Mono.
    /// </summary>
    public class ServiceHostProgramTests
    {
        static string Deploy(bool withConfig)
        {
            string dir = ProgramRunner.TempFolder("servicehost");
            ProgramRunner.CopyBeside(dir, "ElsaVioMaster.exe", "VelnoBex.exe", "Epic.Monitoring.exe");
            if (withConfig)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../052_EpicService/App.config"),
                    Path.Combine(dir, "ElsaVioMaster.exe.config"));
            return dir;
        }

        static string EventLogText(string eventLogDir, string needle, int seconds)
        {
            for (int i = 0; i < seconds * 4; i++)
            {
                if (Directory.Exists(eventLogDir))
                {
                    string all = string.Join("\n", Directory.GetFiles(eventLogDir, "*.log", SearchOption.AllDirectories).Select(File.ReadAllText));
                    if (all.Contains(needle))
                        return all;
                }
                Thread.Sleep(250);
            }
            return "";
        }

        [Fact]
        public void Master_StartsAsServiceAndReachesItsFirstWorkerChannel()
        {
            string dir = Deploy(true);
            string eventLog = Path.Combine(dir, "eventlog");
            string lockFile = Path.Combine(dir, "master.lock");
            using (Process p = ProgramRunner.Start("mono-service", $"-l:{lockFile} -d:{dir} ElsaVioMaster.exe Interconnect", dir,
                ("MONO_EVENTLOG_TYPE", "local:" + eventLog)))
            {
                try
                {
                    // Information 156 from the service's own source, then the worker host's IPC server channel,
                    // which stops at kernel32 CreateSemaphore on this machine.
                    string log = EventLogText(eventLog, "ipc-[Interconnect]-", 30);
                    Assert.Contains("Source: Interconnect", log);
                    Assert.Contains("Master Started", log);
                    Assert.Contains("CreateSemaphore", log);
                }
                finally
                {
                    if (File.Exists(lockFile))
                        try { Process.GetProcessById(int.Parse(File.ReadAllText(lockFile).Trim())).Kill(); } catch { }
                }
            }
        }

        [Fact]
        public void Worker_HandsItsIpcNameToTheHostedApplication()
        {
            string dir = Deploy(true);
            string eventLog = Path.Combine(dir, "eventlog");
            using (Process p = ProgramRunner.Start("mono", "VelnoBex.exe [Test]-123 Test", dir, ("MONO_EVENTLOG_TYPE", "local:" + eventLog)))
            {
                Assert.True(p.WaitForExit(30000), "the hosted EmptyService ran standalone instead of opening the worker's channel");
                // EmptyService, in the worker's AppDomain, opens the client side of the channel the master named.
                Assert.Contains("ipc-[Test]-123-client", EventLogText(eventLog, "ipc-[Test]-123", 5));
            }
        }

        [Fact]
        public void Worker_RefusesToRunWithoutItsIpcArgument()
        {
            // No config beside it: had it not refused first, it would fail at once on the missing config.
            string dir = Deploy(false);
            using (Process p = ProgramRunner.Start("mono", "VelnoBex.exe", dir))
            {
                try
                {
                    string windows = "";
                    for (int i = 0; i < 80 && !windows.Contains("\"VelnoBex.exe\""); i++)
                    {
                        Thread.Sleep(250);
                        windows = WorkflowConductor.LauncherTests.Windows();
                    }
                    // Its message box, titled after it, waits to be closed.
                    Assert.Contains("\"VelnoBex.exe\"", windows);
                }
                finally
                {
                    if (!p.HasExited) p.Kill();
                }
            }
        }

        [Fact]
        public void Master_WatchesTheHostedApplicationsFilesWhateverTheirCase()
        {
            string dir = ProgramRunner.TempFolder("watcher");
            Type type = typeof(Epic.Service.Monitor).Assembly.GetType("Epic.Service.AssemblyWatcher");
            var watcher = (IDisposable)Activator.CreateInstance(type, true);
            var changed = new ManualResetEventSlim();
            type.GetEvent("AssemblyChanged").AddEventHandler(watcher, new Epic.Service.OnAssemblyChanged((s, e) => changed.Set()));
            type.GetMethod("SetupAssemblyWatcher").Invoke(watcher, new object[] { "Epic.Monitoring.exe", dir });

            File.WriteAllText(Path.Combine(dir, "Epic.Monitoring.exe.config"), "<configuration/>");

            // Raised 15 s after the last change.
            Assert.True(changed.Wait(30000));
            watcher.Dispose();
        }
    }
}
