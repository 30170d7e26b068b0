using System.IO;
using DorroRio.Bca.PC.Distributed;
using Epic.Release.Data;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Actions.IO;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Distributed.IO;
using Microsoft.Win32;
using Proofs.Tests.DistributedPlugins;
using Xunit;

namespace Proofs.Tests.BcaPcDistributed
{
    /// <summary>
    /// The helper as the agent loads it: a located-target symbolic link job names it (TargetLocatorHelperType), and
    /// LocatedTargetSymbolicLinkCreatorFactory creates it with Activator.CreateInstance for the target's file locator.
    /// </summary>
    public class BcaPcLocatorTests
    {
        private const string Key = @"SOFTWARE\ProofsBca\Installs";

        private static DistributedResult LinkToBcaPc()
        {
            var model = new LocatedTargetSymbolicLinkModel
            {
                ApplicationName = "BCA PC", FullName = "BCA PC link",
                BaseFileInfo = new DistributedFileInfo { DirectoryPath = ProgramRunner.TempFolder("bca-link"), RelativeFilePath = "BCA" },
                TargetFileInfo = new DistributedFileInfo { RegistryKeyPath = Key, RegistryHive = RegistryHive.LocalMachine, RegistryView = RegistryView.Registry64, RelativeFilePath = "bin" },
                TargetLocatorHelperType = typeof(BcaPcDirectoryLocatorHelper),
                IsInstallAction = true
            };
            var specification = new SerializedBuilderSpecification
            {
                BuilderClassName = typeof(LocatedTargetSymbolicLinkCreatorFactory).AssemblyQualifiedName,
                ConfigurationClassName = typeof(LocatedTargetSymbolicLinkModel).AssemblyQualifiedName,
                SerializedConfiguration = JsonSerializationHelper.ConvertToJson(model)
            };
            return AgentWorkers.Run<CodeWorker>(new CodeData { BuilderSpecification = specification });
        }

        [Fact]
        public void SymbolicLinkJob_TargetsTheHighestBcaPcVersion_ANonTextPathIsNotResolved()
        {
            RegistryKey hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            hive.DeleteSubKeyTree(Key, false);
            string v3 = ProgramRunner.TempFolder("bca3"), v10 = ProgramRunner.TempFolder("bca10");
            using (RegistryKey key = hive.CreateSubKey(Key))
            {
                foreach (string name in new[] { "BCA PC 3", "BCA PC 10", "BCA PC Tools" })
                    key.CreateSubKey(name).Dispose();
                // Mono's registry gives subkey names back in lower case and matches value names by case, so the
                // values the helper reads by subkey name are written as it will ask for them.
                key.SetValue("bca pc 3", v3);
                key.SetValue("bca pc 10", v10);
            }

            DistributedResult result = LinkToBcaPc();
            // The link to version 10's folder is made up to kernel32 CreateSymbolicLinkA (Windows stop).
            Assert.Contains("to " + Path.Combine(v10, "bin"), AgentWorkers.Text(result));
            Assert.Contains("CreateSymbolicLinkA", AgentWorkers.Text(result));

            using (RegistryKey key = hive.CreateSubKey(Key))
                key.SetValue("bca pc 10", 10, RegistryValueKind.DWord);
            DistributedResult refused = LinkToBcaPc();
            Assert.Equal(DistributedActionStatus.Error, refused.Status);
            Assert.DoesNotContain("Creating symbolic link", AgentWorkers.Text(refused));
            hive.DeleteSubKeyTree(Key, false);
        }
    }
}
