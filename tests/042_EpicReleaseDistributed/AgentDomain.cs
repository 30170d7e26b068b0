using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.Install;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.RunContext;
using Epic.Release.Distributed.RunContext.ScheduledTask;
using Epic.Release.Distributed.RunContext.Service;
using Epic.Release.Distributed.RuntimeExecution;
using Microsoft.Win32;

namespace Proofs.Tests.EpicReleaseDistributed
{
    /// <summary>
    /// Runs the agent program (079) as `mono Epic.Release.DistributedClient.exe` would, but in an AppDomain of this
    /// process (one for the run, never unloaded: Mono aborts on cross-domain calls after an unload): its Mono registry and
    /// event log in a folder of their own (MONO_REGISTRY_PATH, MONO_EVENTLOG_TYPE are read once per domain), emptied of
    /// the agent's key before each use, and the machine-wide mutexes and semaphores it locks created first, as another
    /// agent process would on Windows. On Mono a process that creates one itself stops at the Windows access-control call
    /// (GlobalMutexBase/GlobalSemaphoreMutexBase.OpenInternal).
    /// </summary>
    internal sealed class AgentDomain
    {
        internal const string KeyPath = @"SOFTWARE\Epic Systems Corporation\Satellite";
        public static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Epic.Release.DistributedClient.exe");
        private static readonly Lazy<AgentDomain> Shared = new Lazy<AgentDomain>(() => new AgentDomain());
        private readonly WaitHandle[] _named;
        private readonly AppDomain _domain;

        private AgentDomain()
        {
            _named = new WaitHandle[]
            {
                new Mutex(false, @"Global\Epic.Distributed.Registry"), new Mutex(false, @"Global\Epic.Distributed.ForceAppUpdateList"),
                new Semaphore(1, 1, @"Global\Epic.Distributed.AgentRunSemaphore"), new Semaphore(1, 1, @"Global\Epic.Distributed.AgentAlterInstallSemaphore"),
            };
            // This domain keeps the store it has; the new one reads the variables while they point at the folder.
            Registry.LocalMachine.OpenSubKey("SOFTWARE")?.Dispose();
            string dir = ProgramRunner.TempFolder("agent-machine");
            string registry = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"), eventLog = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(dir, "eventlog"));
            // Not this domain's setup: the runner's shadow copy would move the program away from the path it checks.
            _domain = AppDomain.CreateDomain("agent", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Exe + ".config" });
            _domain.DoCallBack(Open);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", eventLog);
        }

        /// <summary>The agent's machine, with no agent key in its registry.</summary>
        public static AgentDomain Clean()
        {
            AgentDomain agent = Shared.Value;
            agent._domain.DoCallBack(DeleteKey);
            return agent;
        }

        public int Run(params string[] args) => _domain.ExecuteAssembly(Exe, args);

        /// <summary>
        /// The install's activation step as its run takes it (ActivateWithServerAsync under the ActivateWithServerError
        /// status), on the install the agent's factory makes from the given install arguments; hands on its status and
        /// the error it logged.
        /// </summary>
        public (int Status, string Error) Activate(params string[] args)
        {
            _domain.SetData("args", args);
            _domain.DoCallBack(ActivateStep);
            return ((int)_domain.GetData("status"), (string)_domain.GetData("error"));
        }

        /// <summary>The registry as the agent's install leaves it (key pair, server key and address, client GUID unless empty, paths).</summary>
        public void SeedInstalled(string url, byte[] machineKey, byte[] serverPublicKey, Guid clientGuid, string exePath, string programData)
        {
            _domain.SetData("url", url);
            _domain.SetData("machineKey", machineKey);
            _domain.SetData("serverPublicKey", serverPublicKey);
            _domain.SetData("clientGuid", clientGuid.ToString());
            _domain.SetData("exePath", exePath);
            _domain.SetData("programData", programData);
            _domain.DoCallBack(Seed);
        }

        /// <summary>A value under the agent's key in the domain's registry, or "(no key)" when the key is gone.</summary>
        public object Value(string name)
        {
            _domain.SetData("name", name);
            _domain.DoCallBack(Read);
            return _domain.GetData("value");
        }

        /// <summary>Sets a value under the agent's key in the domain's registry.</summary>
        public void SetValue(string name, object value)
        {
            _domain.SetData("name", name);
            _domain.SetData("value", value);
            _domain.DoCallBack(Write);
        }

        private static void Open()
        {
            Registry.LocalMachine.OpenSubKey("SOFTWARE")?.Dispose();
            System.Diagnostics.EventLog.SourceExists("EpicSatellite");
        }

        private static void ActivateStep()
        {
            var args = new ArgumentParser<InstallFlags>(new[] { "/", "-" }, Client.ValidateArgs).Parse((string[])AppDomain.CurrentDomain.GetData("args"));
            var controllers = new RunContextControllers { ScheduledTaskController = new DistributedScheduledTaskController(), ServiceController = new DistributedServiceController("EpicSatellite") };
            using (new ClientContextFactory(RunType.Console, controllers, null, false))
            {
                var install = new AgentExecuterFactory(new AgentExecuterFactoryInput(args, controllers, new Lazy<IRuntimeExecuters>(() => null), new ExecuterContext())).GetExecuter();
                install.ErrorLogged += (sender, e) => AppDomain.CurrentDomain.SetData("error", e.Message?.ToString());
                Func<Task> activate = () => (Task)install.GetType().GetMethod("ActivateWithServerAsync", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(install, null);
                ((Task)install.GetType().BaseType.GetMethod("RunInstallStepWithErrorHandlingAsync", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(install, new object[] { DistributedStatusCode.ActivateWithServerError, "Failed to activate with Kuiper.", activate })).Wait();
                AppDomain.CurrentDomain.SetData("status", (int)(DistributedStatusCode)install.GetType().GetProperty("StatusCode").GetValue(install));
            }
        }

        private static void DeleteKey() =>
            RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).DeleteSubKeyTree(KeyPath, false);

        private static void Seed()
        {
            Func<string, object> data = AppDomain.CurrentDomain.GetData;
            RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).CreateSubKey(KeyPath + @"\Api").Dispose();
            var r = new RegistryModule();
            using (var rsa = new System.Security.Cryptography.RSACryptoServiceProvider { PersistKeyInCsp = false })
            {
                rsa.ImportCspBlob((byte[])data("machineKey"));
                r.SetPublicPrivateKeyPair(rsa.ExportCspBlob(false), rsa.ExportCspBlob(true));
            }

            r.SetIV(new byte[16]);
            r.SetActivationKey(new byte[64]);
            r.SetKuiperPublicKey((byte[])data("serverPublicKey"));
            foreach (string name in new[] { "KuiperInternalURLs", "KuiperExternalURLs", "KuiperNewInternalURLs", "KuiperNewExternalURLs" })
                r.SetEncryptedValue(name, name == "KuiperInternalURLs" ? (string)data("url") : "");
            if (new Guid((string)data("clientGuid")) != Guid.Empty)
                r.SetClientGuid(new Guid((string)data("clientGuid")));
            r.SetValue("Path", (string)data("exePath"));
            r.SetValue("Version", "1.0.0.0");
            r.SetValue("SourceRevision", "");
            r.SetValue("InstallCompleted", 1);
            r.SetValue("CheckInInterval", 60);
            r.SetValue("ProgramDataPath", (string)data("programData"));
        }

        private static void Write()
        {
            using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(KeyPath, true))
                key.SetValue((string)AppDomain.CurrentDomain.GetData("name"), AppDomain.CurrentDomain.GetData("value"));
        }

        private static void Read()
        {
            using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(KeyPath))
                AppDomain.CurrentDomain.SetData("value", key == null ? "(no key)" : key.GetValue((string)AppDomain.CurrentDomain.GetData("name")));
        }
    }
}
