using System.Threading.Tasks;
using Epic.Release.Distributed.ClientApi;
using Xunit;

namespace Proofs.Tests.DistributedClientApi
{
    [Collection("Satellite agent")]
    public class ClientApiJobTests
    {
        [Fact]
        public async Task CallerQueriesStatusForcesAnUpdateAndReadsTheInstallThroughTheProxyDomain()
        {
            using (var agent = new SatelliteAgent())
            {
                Assert.True(DistributedAgentApi.TryGetDistributedAgentApi(out IDistributedAgentApi api));
                using (api)
                {
                    Assert.Equal("5.2.1", api.GetInstalledVersion());
                    Assert.Equal(agent.ExePath, api.GetInstalledLocation());
                    Assert.Equal(System.IO.Path.Combine(agent.Folder, "TelemetryLogs"), api.GetTelemetryAgentDataDirectory());

                    agent.SetUpdateStatus("5", (short)Application.WarpDrive, 1);
                    Assert.True(api.IsAgentWaitingForApplicationClose(Application.WarpDrive, "5.2"));
                    Assert.False(api.IsUpdateInProgress(Application.WarpDrive, "5"));

                    string queued = null;
                    var served = agent.ServeForcedUpdate((short)Application.WarpDrive, "NoUpdatesForApplication", q => queued = q);
                    Assert.Equal(ForceUpdateResult.NoUpdatesForApplication, await api.RequestUpdateAsync(Application.WarpDrive, 20000));
                    served.Join();
                    Assert.Equal("8", queued);
                }
            }
        }
    }
}
