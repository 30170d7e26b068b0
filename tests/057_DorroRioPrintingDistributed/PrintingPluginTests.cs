using System;
using System.IO;
using System.Linq;
using DorroRio.Printing.Deployment.Configuration;
using DorroRio.Printing.Distributed;
using DorroRio.Printing.Distributed.DistributedActions;
using Epic.Release.Data;
using Epic.Release.Distributed;
using Epic.Release.Distributed.Actions.Registration;
using Epic.Release.Distributed.Feature;
using Epic.Release.Distributed.Lifecycle;
using Epic.Release.Distributed.RunContext;
using Proofs.Tests.EpicReleaseValidation;
using Microsoft.Win32;
using Xunit;

namespace Proofs.Tests.DistributedPlugins
{
    public class PrintingPluginTests
    {
        private static string RegistrationExe(string dir)
        {
            string exe = Path.Combine(dir, "RegisterClient.exe");
            File.WriteAllText(exe, "#!/bin/sh\nfor a in \"$@\"; do echo \"$a\"; done > \"$(dirname \"$0\")/args.txt\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + exe).WaitForExit();
            return exe;
        }

        [Fact]
        public void Registration_BcaAlreadyRegisteredStopsBeforeTheToken_AlpAsksTheServerForOne()
        {
            string dir = ProgramRunner.TempFolder("print-register");
            string exe = RegistrationExe(dir);
            const string url = "http://127.0.0.1:27555/interconnect";
            string key = @"SOFTWARE\Epic Systems Corporation\BCA\Registration\" + BcaEncryptionHelper.GetUrlUniqueId(url);
            var hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            using (RegistryKey k = hive.CreateSubKey(key))
                k.SetValue("DynamicClientId", "client-1");
            try
            {
                var bca = AgentCodeJob.Run(typeof(RegisterBcaClientFactory), new RegisterBcaClientModel { InterconnectBaseUrl = url + "/", RegisterClientPath = exe, ApplicationName = "BCA", EnvironmentId = 3 });
                Assert.Equal("", bca.Problems());
                Assert.Contains(bca, m => m.Text == "Client is already registered. No action is required.");

                // Windows stop: the token request goes through the agent's registry module, whose cross-process mutex
                // carries Windows access rules.
                var alp = AgentCodeJob.Run(typeof(RegisterAlpClientFactory), new RegisterAlpClientModel { RootDirectory = dir, RegisterClientExecutableName = "RegisterClient.exe", ApplicationName = "ALP", EnvironmentId = 3 });
                Assert.Equal("E:42052", alp.Problems());
                Assert.False(File.Exists(Path.Combine(dir, "args.txt")));
            }
            finally
            {
                hive.DeleteSubKeyTree(key, false);
            }
        }

        [Fact]
        public void AlpProvider_RunsTheLocatedExecutableWithQuotedUrlsAndToken_AMissingExecutableIsItsError()
        {
            string dir = ProgramRunner.TempFolder("print-alp");
            RegistrationExe(dir);
            var model = new RegisterAlpClientModel { RootDirectory = dir, RegisterClientExecutableName = "RegisterClient.exe", InterconnectSignalRUrl = "https://ic/signal r", InterconnectOAuth2Url = "https://ic/oauth2\\" };
            using (new ClientContextFactory(RunType.Console, null, null, false))
            {
                var provider = new AlpClientRegistrationProvider(model);
                Assert.Equal(RegistrationResult.RegistrationOk, provider.TryRegisterClientWithTokenAsync("to\"k\\").GetAwaiter().GetResult());
                Assert.Equal(new[] { "-S", "https://ic/signal r", "-R", "https://ic/oauth2\\", "-K", "to\"k\\" }, File.ReadAllLines(Path.Combine(dir, "args.txt")));

                model.RegisterClientExecutableName = "Missing.exe";
                string error = null;
                provider.ErrorLogged += (s, e) => error = e.Message.ErrorId;
                Assert.Equal(RegistrationResult.RegistrationFailedNoRetry, provider.TryRegisterClientWithoutTokenAsync().GetAwaiter().GetResult());
                Assert.Equal("29304", error);
            }
        }

        /// <summary>
        /// The PDF renderer check (the feature scan's loader), the print service's lifecycle (the lifecycle loader's)
        /// and its validation set (ValidationSetRunner) are built from their settings and reach the service control
        /// manager, which Mono does not provide (its service controller is not implemented): the Windows stop.
        /// </summary>
        [Fact]
        public void PdfReactorCheck_PrintServiceLifecycle_AndValidation_RunUpToTheServiceControlManager()
        {
            const string key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\8715-4286-6823-5898-10";
            var hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            using (RegistryKey k = hive.CreateSubKey(key))
            {
                k.SetValue("DisplayVersion", "10.1.10722.12");
                k.SetValue("InstallLocation", @"C:\Program Files\PDFreactor");
            }

            try
            {
                IFeatureCheck check = new JsonSpecificationDeserializer<IFeatureCheck>().Deserialize(new SerializedBuilderSpecification
                {
                    BuilderClassName = typeof(PdfReactor10FeatureCheckBuilder).AssemblyQualifiedName,
                    ConfigurationClassName = typeof(ServiceUserRequirements).AssemblyQualifiedName,
                    SerializedConfiguration = "{\"Username\":\"NT AUTHORITY\\\\LocalService\"}",
                });
                Assert.Throws<NotImplementedException>(() => check.CheckFeature());
            }
            finally
            {
                hive.DeleteSubKeyTree(key, false);
            }

            var configuration = new LifecycleManagerConfiguration
            {
                LifecycleManagerBuilderClassName = typeof(PrintServiceLifecycleManagerBuilder).AssemblyQualifiedName,
                ConfigurationClassName = typeof(ServiceManagementConfiguration).AssemblyQualifiedName,
                SerializedConfiguration = "{\"ServiceNames\":[\"EpicPrintService\"]}",
            };
            var manager = ((ILifecycleManagerBuilder)Activator.CreateInstance(Type.GetType(configuration.LifecycleManagerBuilderClassName))).Build(configuration.Configuration);
            Assert.Throws<NotImplementedException>(() => manager.EnterService());

            var set = SetParameters.Run(typeof(PrintingValidationSet), new PrintingValidationSettings("EpicPrintService"));
            Assert.Equal("Service/EpicPrintService=Error", SetParameters.Summary(set));
        }
    }
}
