using System;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace Proofs.Tests.DistributedClientApi
{
    /// <summary>Tests that share the agent's machine-wide registry key and named objects run one at a time.</summary>
    [CollectionDefinition("Satellite agent")]
    public class SatelliteAgentCollection { }

    /// <summary>
    /// Plays the installed agent (042) for the client side: its folder with the proxy assembly (078), its registry key
    /// in Mono's registry, its event source, and the named mutexes and events it creates on Windows. Creating them
    /// first matters on Mono: a client that creates one itself stops at the Windows access-control call.
    /// ServeForcedUpdate plays what 042 does for a forced update (ActionRetrieverForced, ApplicationStatusApiHandler).
    /// </summary>
    internal sealed class SatelliteAgent : IDisposable
    {
        internal const string KeyPath = @"SOFTWARE\Epic Systems Corporation\Satellite";
        private readonly Mutex[] _mutexes;
        private readonly EventWaitHandle _serviceEvent;
        private readonly string _eventLogType;

        public string Folder { get; }
        public string ExePath { get; }

        public SatelliteAgent()
        {
            _eventLogType = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + ProgramRunner.TempFolder("eventlog"));
            if (!System.Diagnostics.EventLog.SourceExists("EpicSatellite"))
                System.Diagnostics.EventLog.CreateEventSource("EpicSatellite", "Epic");

            Folder = ProgramRunner.TempFolder("satellite");
            ProgramRunner.CopyBeside(Folder, "Epic.Release.dll", "Epic.Release.Distributed.ClientApi.dll", "Epic.Release.Distributed.AppSync.dll",
                "System.ComponentModel.Composition.Registration.dll", "System.Reflection.Context.dll");
            ExePath = Path.Combine(Folder, "Satellite.exe");
            File.WriteAllText(ExePath, "");

            _mutexes = new[] { new Mutex(false, @"Global\Epic.Distributed.Registry"), new Mutex(false, @"Global\Epic.Distributed.ForceAppUpdateList") };
            _serviceEvent = new EventWaitHandle(false, EventResetMode.AutoReset, @"Global\Epic.Distributed.ForceServiceUpdateEventWaitHandle");

            Write(key =>
            {
                key.SetValue("Path", ExePath);
                key.SetValue("InstallCompleted", 1, RegistryValueKind.DWord);
                key.SetValue("Version", "5.2.1");
                using (RegistryKey api = key.CreateSubKey("Api"))
                    api.SetValue("TelemetryAgentDataDirectory", Path.Combine(Folder, "TelemetryLogs"));
            });
        }

        public static RegistryKey Open(bool writable = false) =>
            RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(KeyPath, writable);

        public static void Write(Action<RegistryKey> write)
        {
            using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).CreateSubKey(KeyPath))
            {
                write(key);
                key.Flush();
            }
        }

        /// <summary>As 042 sets it: Api\&lt;major&gt;\UpdateStatus_&lt;app id&gt; = ApplicationUpdateStatus as a DWORD.</summary>
        public void SetUpdateStatus(string major, short appId, int status) =>
            Write(key => { using (RegistryKey v = key.CreateSubKey(@"Api\" + major)) v.SetValue("UpdateStatus_" + appId, status); });

        public static string ForceAppUpdateList()
        {
            using (RegistryKey api = Open()?.OpenSubKey("Api"))
                return api?.GetValue("ForceAppUpdateList") as string;
        }

        /// <summary>
        /// The agent's side of a forced update: wait for the service event, take the queued ids from
        /// Api\ForceAppUpdateList, write UpdateAttemptResult_&lt;id&gt; under the Satellite key and set
        /// Global\Epic.Distributed.Installed_&lt;id&gt;. Hands on the list it found.
        /// </summary>
        public Thread ServeForcedUpdate(short appId, string result, Action<string> queued)
        {
            var finished = new EventWaitHandle(false, EventResetMode.AutoReset, @"Global\Epic.Distributed.Installed_" + appId);
            var thread = new Thread(() =>
            {
                if (!_serviceEvent.WaitOne(20000)) return;
                queued(ForceAppUpdateList());
                Write(key =>
                {
                    using (RegistryKey api = key.CreateSubKey("Api")) api.DeleteValue("ForceAppUpdateList", false);
                    if (result != null) key.SetValue("UpdateAttemptResult_" + appId, result);
                });
                if (result != null) finished.Set();
                Thread.Sleep(2000);
                finished.Dispose();
            });
            thread.Start();
            return thread;
        }

        public void Dispose()
        {
            RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).DeleteSubKeyTree(KeyPath, false);
            foreach (Mutex m in _mutexes) m.Dispose();
            _serviceEvent.Dispose();
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", _eventLogType);
        }
    }
}
