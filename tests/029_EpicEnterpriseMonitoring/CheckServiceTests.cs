using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using DataFilerServiceHost;
using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationLogic;
using Xunit;

namespace Proofs.Tests.EnterpriseMonitoring
{
    [Collection("MonitoringDatabase")]
    public class CheckServiceTests
    {
        // The agent side runs in a domain of its own with a program as its entry assembly, as in an
        // agent process (the check service scans the entry program's folder; the test host has none).
        private static void AgentSide()
        {
            var domain = AppDomain.CurrentDomain;
            int checkPort = (int)domain.GetData("checkPort");
            var ambassador = new DataFilerAmbassadorFactory().CreateAmbassador((string)domain.GetData("filerUrl"), DataFilingMode.SyncOnly);
            bool roundTripFailed;
            var checkHost = ambassador.OpenCheckServiceHost("localhost", "proofs", checkPort, AppDomain.CurrentDomain.BaseDirectory, out roundTripFailed);
            try
            {
                var url = HICheckCommon.BuildHICheckServiceUrl("localhost", "", "proofs", checkPort, false);
                var client = new HICheckServiceClient(HICheckCommon.GetBasicHttpBinding(url), new EndpointAddress(url));
                var result = client.DoCheck("PROOFS-CPUS", LevelOfDetail.Low);
                domain.SetData("result", $"{roundTripFailed} {result.Status} {result.AddlInfo} {client.DoCheck("PROOFS-NONE", LevelOfDetail.Low).Status}");
            }
            finally
            {
                checkHost.Close();
            }
        }

        /// <summary>A check plug-in the agent offers, as a DLL beside it: it reports the processor count of the machine.</summary>
        private static void CompileCheckPlugin(string agentFolder)
        {
            const string source = @"using System; using Epic.EnterpriseMonitoring.ApplicationData;
                [SPCheck(""PROOFS-CPUS"")] public class ProcessorCountCheck : ICheck {
                    public bool IsCheckSupported() { return true; }
                    public ResultFromCheck DoCheck(LevelOfDetail level) {
                        return new ResultFromCheck { Status = CheckStatus.ok, StatusTime = DateTime.UtcNow, AddlInfo = ""processors="" + Environment.ProcessorCount }; } }";
            var options = new System.CodeDom.Compiler.CompilerParameters(new[] { "System.dll", Path.Combine(agentFolder, "Epic.EnterpriseMonitoring.ApplicationData.dll") },
                Path.Combine(agentFolder, "Epic.Proofs.Checks.dll"));
            var result = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(options, source);
            Assert.False(result.Errors.HasErrors, string.Join("\n", result.Errors.Cast<System.CodeDom.Compiler.CompilerError>()));
        }

        private static void ResolveFromTestFolder()
        {
            string testFolder = (string)AppDomain.CurrentDomain.GetData("testFolder");
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string file = Path.Combine(testFolder, new System.Reflection.AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? System.Reflection.Assembly.LoadFrom(file) : null;
            };
        }

        [Fact]
        public void Ambassador_OpensTheCheckServiceTheServerPingsBackAndItAnswersAChecksRequest()
        {
            MonitoringDatabase.Prepare();
            MonitoringDatabase.Execute("DELETE FROM resources WHERE hostname = 'localhost'");
            string filerUrl = $"http://127.0.0.1:{MonitoringDatabase.FreePort()}/DataFiler.svc";
            using (DataFilerService.Open(filerUrl))
            {
                // The agent's own folder holds the agent's files (the check service scans its "*Epic*.dll");
                // everything else resolves from the test folder.
                string testFolder = AppDomain.CurrentDomain.BaseDirectory, agentFolder = ProgramRunner.TempFolder("agent");
                foreach (string file in Directory.GetFiles(testFolder))
                    if (!Path.GetFileName(file).Contains("Epic") || Path.GetFileName(file).StartsWith("Epic.EnterpriseMonitoring"))
                        File.Copy(file, Path.Combine(agentFolder, Path.GetFileName(file)));
                var agent = AppDomain.CreateDomain("agent", null, new AppDomainSetup { ApplicationBase = agentFolder });
                CompileCheckPlugin(agentFolder);
                agent.SetData("testFolder", testFolder);
                agent.DoCallBack(ResolveFromTestFolder);
                agent.ExecuteAssembly(Path.Combine(agentFolder, "DataFilerServiceHost.exe"));
                agent.SetData("filerUrl", filerUrl);
                int checkPort = MonitoringDatabase.FreePort();
                agent.SetData("checkPort", checkPort);
                agent.DoCallBack(AgentSide);
                Assert.Equal($"False ok processors={Environment.ProcessorCount} NotSupportedOnClient", agent.GetData("result"));
                // The server knows the check host (registered as the agent's integration host) and its port.
                Assert.Equal(checkPort, MonitoringDatabase.Scalar("SELECT h.pulllistenerport FROM hosts h JOIN resources r ON r.id = h.resid " +
                                                                  "WHERE r.hostname = 'localhost' AND r.resourcetypeid = @t", "@t", (int)ResourceTypes.HIEnterpriseIntegration));
                AppDomain.Unload(agent);
            }
        }
    }
}
