using System.IO;
using System.Linq;
using Epic.EnterpriseServices.Distributed.Activation;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.ActionWorkers;
using Microsoft.Win32;
using Proofs.Tests.DistributedPlugins;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.InterconnectDistributed
{
    /// <summary>The instance activator as the agent's ActivationWorker loads it: factory and configuration by type name.</summary>
    [Collection("IIS")]
    public class InterconnectActivationTests
    {
        private const string Instances = @"Software\Epic Systems Corporation\Interconnect";

        private static DistributedResult Activate(string instance) => AgentWorkers.Run<ActivationWorker>(
            ActivationData.Build<InterconnectInstanceActivatorFactory, IInterconnectInstanceActivatorConfiguration>(
                new InterconnectInstanceActivatorConfiguration("Default Web Site", instance, instance + "_101", false, false, true)));

        /// <summary>An installed versioned instance: its registry key and a folder whose Diagnostics.config names the trace folder.</summary>
        private static string Install(RegistryKey hive, string instance, string traceFolder)
        {
            string root = ProgramRunner.TempFolder("interconnect-" + instance);
            string config = $"<configuration><epic.enterpriseservices.diagnostics><traceFiles directory=\"{traceFolder}\" /></epic.enterpriseservices.diagnostics></configuration>";
            // The code names it with backslashes: File.Exists looks for that name, the XML reader for the folders.
            File.WriteAllText(Path.Combine(root, @"Web\App_Data\Config\Diagnostics.config"), config);
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(root, "Web", "App_Data", "Config")).FullName, "Diagnostics.config"), config);
            using (RegistryKey key = hive.CreateSubKey(Instances + @"\" + instance + "_101"))
                key.SetValue("Path", root);
            return root;
        }

        private static MessageType TraceFolderMessage(DistributedResult result) =>
            result.ObservedMessages.Single(m => m.Text.StartsWith("Not attempting to set permissions on network trace files directory")).Type;

        [Fact]
        public void ActivationWorker_PromotesARegisteredInstance_UpToTheServiceManager_TheSharedTraceFolderWarnsOnce()
        {
            RegistryKey hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            hive.DeleteSubKeyTree(Instances, false);
            Assert.Contains("Could not find instance Interconnect-PRD_101", AgentWorkers.Text(Activate("PRD")));

            string traces = Path.Combine(ProgramRunner.TempFolder("traces"), "missing");
            string root = Install(hive, "PRD", traces);
            Install(hive, "TST", traces);
            LocalIis.Configure(new[] { ("Default Web Site", 8094, new[] { ("/PRD", root, "PRDPool") }) }, ("PRDPool", true));

            DistributedResult prd = Activate("PRD");
            Assert.Contains("Application pool PRDPool has entered expected state stopped.", AgentWorkers.Text(prd));
            using (RegistryKey key = hive.OpenSubKey(Instances + @"\PRD"))
                Assert.Equal(root, key.GetValue("Path"));
            Assert.Equal(MessageType.Warning, TraceFolderMessage(prd));
            // Where Mono stops: the service account's permissions ask the service control manager.
            Assert.Equal(DistributedActionStatus.Error, prd.Status);
            Assert.Contains("UnixServiceController.Refresh", AgentWorkers.Text(prd));

            // A second instance sharing the trace folder reports it only verbosely (UseFirstInstanceOnly).
            Assert.Equal(MessageType.Verbose, TraceFolderMessage(Activate("TST")));
            hive.DeleteSubKeyTree(Instances, false);
        }
    }
}
