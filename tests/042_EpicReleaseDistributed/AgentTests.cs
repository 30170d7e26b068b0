// The agent (079 program over 042's engine): flags refused, the console run's check-in with the management server
// stand-in (then a forced check-in, group association and image promotion), install and uninstall up to where Mono stops,
// and the install's activation refused by the stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.Install;
using Epic.Release.Distributed.ProcessorQueues;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Proofs.Tests.EpicReleaseDistributed
{
    [Collection("Satellite agent")]
    public class AgentTests
    {
        private static IParsedArguments Parse(params string[] args) =>
            new ArgumentParser<InstallFlags>(new[] { "/", "-" }, Client.ValidateArgs).Parse(args);

        [Fact]
        public void Bad_flags_are_refused_before_any_mode_runs()
        {
            string dir = ProgramRunner.TempFolder("agent-flags");
            using (var agent = ProgramRunner.Start("mono", "\"" + AgentDomain.Exe + "\" /H 127.0.0.1", dir,
                ("MONO_REGISTRY_PATH", Path.Combine(dir, "registry")), ("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(dir, "eventlog"))))
            {
                agent.StandardOutput.ReadToEnd();
                Assert.True(agent.WaitForExit(60000));
                Assert.Equal(255, agent.ExitCode);
            }

            Assert.Contains(Directory.GetFiles(Path.Combine(dir, "eventlog"), "*.log", SearchOption.AllDirectories),
                f => File.ReadAllText(f).Contains("need the install flag I"));
            Assert.False(Directory.Exists(Path.Combine(dir, "registry")));
            Assert.Throws<ArgumentParsingException>(() => Parse("/I", "/AK", "00"));
            Assert.Throws<ArgumentParsingException>(() => Parse("/D"));
            Assert.True(Parse("/X", "/D").HasFlag(InstallFlags.D));
        }

        /// <summary>
        /// Runs the agent with the given arguments, one run after another, against the management-server stand-in, which
        /// knows the machine by its GUID and key and holds its settings, the given machine data and its jobs; the agent's
        /// registry is as its install leaves it. Hands on the exit codes and the stand-in's data after the runs.
        /// </summary>
        private static (int[] Codes, JObject Data) RunAgainstServer(string dir, JObject settings, JObject machine, params string[][] runs) =>
            RunAgainstServer(dir, settings, machine, null, runs);

        /// <summary>As above, handing the seeded agent to the given action before the runs.</summary>
        private static (int[] Codes, JObject Data) RunAgainstServer(string dir, JObject settings, JObject machine, Action<AgentDomain> seeded, params string[][] runs)
        {
            ProgramRunner.CopyBeside(dir, "DistributedManagementServer.exe", "Epic.Release.dll", "Newtonsoft.Json.dll");
            string programData = Path.Combine(dir, "ProgramData");
            Directory.CreateDirectory(programData);
            int port = FreePort();
            string url = $"http://127.0.0.1:{port}/";
            var machineKey = new RSACryptoServiceProvider(2048) { PersistKeyInCsp = false };
            var serverKey = new RSACryptoServiceProvider(2048) { PersistKeyInCsp = false };
            var guid = Guid.NewGuid();
            settings["RuntimeSettings"] = new JObject
            {
                ["InternalHostnames"] = new JArray(url), ["ExternalEndpoints"] = new JArray(), ["CheckInInterval"] = 60, ["EnableAutomaticMachineNameSync"] = true,
            };
            machine["ClientGuid"] = guid.ToString();
            machine["PublicKey"] = Convert.ToBase64String(machineKey.ExportCspBlob(false));
            File.WriteAllText(Path.Combine(dir, "data.json"), new JObject
            {
                ["ServerKey"] = Convert.ToBase64String(serverKey.ExportCspBlob(true)),
                ["Settings"] = settings,
                ["SettingsTimestamp"] = "2026-12-01T00:00:00Z",
                ["Machines"] = new JArray(machine),
            }.ToString());

            var codes = new List<int>();
            using (var server = ProgramRunner.Start("mono", $"DistributedManagementServer.exe {port} data.json", dir))
            {
                try
                {
                    AgentDomain agent = AgentDomain.Clean();
                    agent.SeedInstalled(url, machineKey.ExportCspBlob(true), serverKey.ExportCspBlob(false), guid, AgentDomain.Exe, programData);
                    Assert.Equal("listening on " + url, server.StandardOutput.ReadLine());
                    seeded?.Invoke(agent);
                    codes.AddRange(runs.Select(agent.Run));
                }
                finally
                {
                    server.Kill();
                }
            }

            return (codes.ToArray(), JObject.Parse(File.ReadAllText(Path.Combine(dir, "data.json"))));
        }

        [Fact]
        public void Console_run_checks_in_saves_the_settings_runs_the_job_and_posts_its_result()
        {
            string dir = ProgramRunner.TempFolder("agent-run");
            string programData = Path.Combine(dir, "ProgramData");
            Directory.CreateDirectory(programData);
            File.WriteAllText(Path.Combine(programData, "old.txt"), "x");
            string monitoringConfig = Path.Combine(Path.GetDirectoryName(AgentDomain.Exe), "Config", "PerformanceCounter.config");
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            // The server holds settings (monitoring, collectors) and one job: delete old.txt from the folder the agent's
            // ProgramDataPath registry value names. The forced check-in after the console run finds nothing left to do.
            var run = RunAgainstServer(dir, new JObject
            {
                ["MonitoringSettings"] = new JObject { ["PerformanceMetricGroups"] = new JArray("Default") },
                ["AgentCollectorSettings"] = new JObject { ["GatewayCollectors"] = new JArray(), ["MemoryHardLimitMb"] = 512 },
            }, new JObject
            {
                ["Jobs"] = new JArray(new JObject
                {
                    ["Id"] = 1,
                    ["WorkerTypeName"] = "Epic.Release.Distributed.ActionWorkers.DeleteFilesWorker, Epic.Release.Distributed",
                    ["ImpersonationCredential"] = new JObject { ["IsRequired"] = false },
                    ["DataString"] = new JObject
                    {
                        ["DirectoryRegKeyPath"] = AgentDomain.KeyPath, ["DirectoryRegValueName"] = "ProgramDataPath", ["FileNameMatchPattern"] = "old.txt",
                    }.ToString(),
                }),
            }, new[] { "/Console" }, new[] { "/F" });

            Assert.Equal(new[] { 0, 0 }, run.Codes);
            Assert.False(File.Exists(Path.Combine(programData, "old.txt")));
            Assert.True(File.Exists(Path.Combine(programData, "RuntimeSettings.json")));
            Assert.True(File.GetLastWriteTimeUtc(monitoringConfig) >= start);
            Assert.NotNull(JObject.Parse(File.ReadAllText(Path.Combine(programData, "CheckInStats.json")))["CollectorSettingsRetrievalTimestamp"]?.ToObject<DateTime?>());
            string guid = (string)run.Data["Machines"][0]["ClientGuid"];
            Assert.StartsWith(Dns.GetHostName(), (string)run.Data["Machines"][0]["Hostname"]);
            Assert.Equal("2026-12-01T00:00:00Z", ((DateTime)run.Data["SavedSettings"][guid]).ToString("yyyy-MM-ddTHH:mm:ssZ"));
            JToken result = run.Data["Results"][guid].Single();
            Assert.Equal(1, (int)result["ActionId"]);
            Assert.Equal(32, (int)result["Status"]);
        }

        [Fact]
        public void Group_association_and_image_promotion_change_the_machine_on_the_server()
        {
            // The machine is in a group; /GA resets that, /NPP puts this host on the server's alias list.
            var run = RunAgainstServer(ProgramRunner.TempFolder("agent-modes"), new JObject(), new JObject { ["GroupAssociation"] = "Clinics", ["Jobs"] = new JArray() },
                new[] { "/GA" }, new[] { "/NPP" });

            Assert.Equal(new[] { 0, 0 }, run.Codes);
            Assert.Null(run.Data["Machines"][0]["GroupAssociation"]);
            var alias = ((JObject)run.Data["MachineAliases"]).Properties().Single();
            Assert.StartsWith(Dns.GetHostName().ToLowerInvariant(), alias.Name);
            Assert.Equal((string)run.Data["Machines"][0]["ClientGuid"], (string)alias.Value);
        }

        [Fact]
        public void A_run_after_an_install_of_unknown_status_checks_with_the_server_and_marks_the_install_complete()
        {
            AgentDomain agent = null;
            var run = RunAgainstServer(ProgramRunner.TempFolder("agent-status"), new JObject(), new JObject { ["GroupAssociation"] = "Clinics", ["Jobs"] = new JArray() },
                seeded => { agent = seeded; seeded.SetValue("InstallCompleted", 0); }, new[] { "/GA" });

            Assert.Equal(new[] { 0 }, run.Codes);
            Assert.Equal(1, agent.Value("InstallCompleted"));
        }

        [Fact]
        public void Install_stops_at_the_registry_key_security()
        {
            AgentDomain agent = AgentDomain.Clean();
            {
                // The install (flags as the server's installer passes them) takes the install lock and writes its
                // status, then stops where it sets Windows access rules on the agent's registry key.
                int code = agent.Run("/I", "/V", "1.0.0.0", "/AK", new string('a', 128), "/PK", "0602" + new string('0', 548), "/H", "127.0.0.1:1");

                Assert.Equal((int)DistributedStatusCode.PrepareRegistryError, code);
                Assert.Equal((int)DistributedStatusCode.PrepareRegistryError, agent.Value("InstallCompleted"));
            }
        }

        [Fact]
        public void Install_with_an_activation_key_the_server_does_not_hold_fails_its_activation()
        {
            // The registry as the install's steps before activation leave it: the activation key, which this server does
            // not hold (it answers 403 "Unknown activation key"), and no client GUID yet. On Mono the install itself stops
            // at the registry key's access rules, its first step.
            string dir = ProgramRunner.TempFolder("agent-activate");
            ProgramRunner.CopyBeside(dir, "DistributedManagementServer.exe", "Epic.Release.dll", "Newtonsoft.Json.dll");
            int port = FreePort();
            using (var key = new RSACryptoServiceProvider(2048) { PersistKeyInCsp = false })
            using (var server = ProgramRunner.Start("mono", $"DistributedManagementServer.exe {port} data.json", dir))
            {
                try
                {
                    AgentDomain agent = AgentDomain.Clean();
                    agent.SeedInstalled($"http://127.0.0.1:{port}/", key.ExportCspBlob(true), key.ExportCspBlob(false), Guid.Empty, AgentDomain.Exe, dir);
                    Assert.Equal($"listening on http://127.0.0.1:{port}/", server.StandardOutput.ReadLine());

                    var step = agent.Activate("/I", "/V", "1.0.0.0");

                    Assert.Equal((int)DistributedStatusCode.ActivateWithServerError, step.Status);
                    Assert.Equal(step.Status, agent.Value("InstallCompleted"));
                    Assert.EndsWith("registration/register: Forbidden \"Unknown activation key\"", step.Error);
                    Assert.Null(agent.Value("ClientGuid"));
                }
                finally
                {
                    server.Kill();
                }
            }
        }

        [Fact]
        public void Uninstall_removes_the_data_folder_and_the_registry_key()
        {
            string dir = ProgramRunner.TempFolder("agent-uninstall");
            string programData = Path.Combine(dir, "ProgramData");
            Directory.CreateDirectory(programData);
            File.WriteAllText(Path.Combine(programData, "Results.json"), "[]");
            string exe = Path.Combine(dir, "Satellite", "1.0", "Epic.Release.DistributedClient.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(exe));
            File.WriteAllText(exe, "");
            using (var key = new RSACryptoServiceProvider(2048) { PersistKeyInCsp = false })
            {
                AgentDomain agent = AgentDomain.Clean();
                agent.SeedInstalled("http://127.0.0.1:1/", key.ExportCspBlob(true), key.ExportCspBlob(false), Guid.NewGuid(), exe, programData);

                // Service and scheduled task removal are Windows' (SCM, SCHTASKS) and fail; the steps after them run.
                int code = agent.Run("/X", "/Console");

                Assert.NotEqual(0, code);
                Assert.False(Directory.Exists(programData));
                Assert.Equal("(no key)", agent.Value("Path"));
            }
        }

        private sealed class FailingExecuter : ExecuterBase
        {
            public override string ActionDescription => "failing";

            protected override Task RunInternalAsync() => throw new InvalidOperationException("run failed");
        }

        [Fact]
        public void An_executer_whose_run_fails_releases_the_waiters_for_its_finish()
        {
            var executer = new FailingExecuter();
            Assert.False(executer.RunAsync().Result);
            Assert.True(executer.WaitForFinishLoggedAsync(TimeSpan.FromSeconds(5)).Wait(10000));
        }

        [Fact]
        public void Run_counters_do_not_put_off_an_overdue_check_in()
        {
            // The last check-in was two hours ago at a 60-minute interval; the counters are 3 runs of 15 minutes from theirs.
            Type type = typeof(InstallConstants).Assembly.GetType("Epic.Release.Distributed.RunContext.Settings.CheckInStats");
            object stats = Newtonsoft.Json.JsonConvert.DeserializeObject("{\"Counters\":{\"Count\":4,\"Current\":1,\"Target\":0}," +
                "\"LastCheckIn\":\"2026-12-01T08:00:00Z\",\"CheckInIntervalMinutes\":60,\"RunIntervalMinutes\":15}", type);
            Assert.True((bool)type.GetMethod("GetReadyToCheckIn").Invoke(stats, new object[] { new DateTime(2026, 12, 1, 10, 0, 0, DateTimeKind.Utc) }));
        }

        private sealed class IdleQueue : ProcessorQueueBase<int>
        {
            public IdleQueue() : base(new Epic.Release.Distributed.ProcessorQueues.Queue<int>()) { }

            public override string ActionDescription => "idling";

            protected override void AddInternal(Epic.Release.Distributed.ActionJobs.JobGrouping jobGroup) { }

            protected override Task ProcessItemInternalAsync(int item, CancellationToken token) => Task.CompletedTask;
        }

        [Fact]
        public void A_queue_whose_finish_handler_fails_is_left_unlocked()
        {
            var queue = new IdleQueue();
            bool failed = false;
            queue.FinishLogged += (sender, e) => { if (!failed) { failed = true; throw new InvalidOperationException("handler failed"); } };
            queue.RunAsync(CancellationToken.None).Wait();
            Assert.True(failed);
            Assert.True(queue.LockAsync(CancellationToken.None).Wait(5000));
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
