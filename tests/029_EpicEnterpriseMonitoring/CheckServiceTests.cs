using System;
using System.IO;
using System.ServiceModel;
using DataFilerServiceHost;
using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationLogic;
using Xunit;

namespace Proofs.Tests.EnterpriseMonitoring
{
    /// <summary>A check the agent offers: it reports the processor count of the machine.</summary>
    [SPCheck("PROOFS-CPUS")]
    public class ProcessorCountCheck : ICheck
    {
        public bool IsCheckSupported() => true;

        public ResultFromCheck DoCheck(LevelOfDetail level)
            => new ResultFromCheck { Status = CheckStatus.ok, StatusTime = DateTime.UtcNow, AddlInfo = "processors=" + Environment.ProcessorCount };
    }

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

        [Fact]
        public void Ambassador_OpensTheCheckServiceTheServerPingsBackAndItAnswersAChecksRequest()
        {
            MonitoringDatabase.Prepare();
            string filerUrl = $"http://127.0.0.1:{MonitoringDatabase.FreePort()}/DataFiler.svc";
            using (DataFilerService.Open(filerUrl))
            {
                var agent = AppDomain.CreateDomain("agent", null, AppDomain.CurrentDomain.SetupInformation);
                agent.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataFilerServiceHost.exe"));
                agent.SetData("filerUrl", filerUrl);
                agent.SetData("checkPort", MonitoringDatabase.FreePort());
                agent.DoCallBack(AgentSide);
                Assert.Equal($"False ok processors={Environment.ProcessorCount} NotSupportedOnClient", agent.GetData("result"));
                AppDomain.Unload(agent);
            }
        }
    }
}
