using System.Collections.Generic;
using System.IO;
using DorroRio.Shell.Distributed.Actions;
using Epic.Release.Diagnostics;
using Microsoft.Win32;
using Xunit;

namespace Proofs.Tests.ShellDistributed
{
    public class KioskSetupActionTests
    {
        private const string Key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Hyperdrive";

        private static (List<string> Errors, List<string> Warnings) Run(InvokeKioskSetupExecutableModel model)
        {
            // Created by model type through its factory, as the agent's workers create actions.
            IObservableOperation action = ((IObservableOperationFactory)new InvokeKioskSetupExecutableFactory()).Create(model);
            var errors = new List<string>();
            var warnings = new List<string>();
            action.ErrorLogged += (s, e) => errors.Add(e.Message.ErrorId + " " + e.Message);
            action.WarningLogged += (s, e) => warnings.Add(e.Message.ErrorId);
            action.Execute();
            return (errors, warnings);
        }

        [Fact]
        public void KioskSetup_RunsFromTheRegisteredFolder_AndItsFailureOrAbsenceIsReported()
        {
            var hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            hive.DeleteSubKeyTree(Key, false);
            Assert.Equal("49092", Run(new InvokeKioskSetupExecutableModel("/silent", false)).Warnings[0]);
            Assert.StartsWith("49092", Run(new InvokeKioskSetupExecutableModel("/silent", true)).Errors[0]);

            string root = ProgramRunner.TempFolder("hyperdrive");
            string folder = Path.Combine(root, "2.1", "Hyperdrive");
            Directory.CreateDirectory(folder);
            string setup = Path.Combine(folder, "KioskSetup.exe");
            File.WriteAllText(setup, "#!/bin/sh\necho \"$@\" > args.txt\nexit 3\n");
            System.Diagnostics.Process.Start("chmod", "+x " + setup).WaitForExit();
            try
            {
                using (RegistryKey key = hive.CreateSubKey(Key))
                {
                    key.SetValue("InstallLocation", root);
                    key.SetValue("DisplayVersion", "2.1");
                }

                var (errors, _) = Run(new InvokeKioskSetupExecutableModel("/silent", true));
                Assert.Equal("/silent", File.ReadAllText(Path.Combine(folder, "args.txt")).Trim());
                Assert.StartsWith("49091", Assert.Single(errors));
            }
            finally
            {
                hive.DeleteSubKeyTree(Key, false);
            }
        }
    }
}

namespace Proofs.Tests.ShellDistributed
{
    [Collection("IIS")]
    public class DeployRedirectorActionTests
    {
        [Fact]
        public void Redirector_IsDeployedFromItsModel_UpToTheWindowsAccessControl()
        {
            string root = ProgramRunner.TempFolder("hsweb-root");
            Proofs.Tests.EpicReleaseValidation.LocalIis.Configure(new[] { ("Default Web Site", 80, new[] { ("/", root, "DefaultAppPool") }) }, ("DefaultAppPool", true));
            var model = new DeployHyperspaceWebRedirectorModel { WebsiteName = "Default Web Site", IisApplicationPath = "/HSWeb", IisApplicationPoolName = "HSWebPool", RootPhysicalDirectoryPath = root, TargetPath = "HSWeb_2" };
            IObservableOperation action = ((IObservableOperationFactory)new DeployHyperspaceWebRedirectorFactory()).Create(model);
            var errors = new List<string>();
            action.ErrorLogged += (s, e) => errors.Add(e.Message.ToString());
            action.Execute();

            Assert.Contains("/HSWeb/HSWeb_2/{r:0}", File.ReadAllText(Path.Combine(root, "Redirector", "rewriteRules.config")));
            // Windows stop: the application folders' access rules (Windows principals) are not on Mono.
            Assert.Equal("Operation is not supported on this platform.", Assert.Single(errors));
        }
    }
}
