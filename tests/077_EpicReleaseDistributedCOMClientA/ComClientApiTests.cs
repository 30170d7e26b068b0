using Epic.Release.Distributed.COMClientAPI;
using Proofs.Tests.DistributedClientApi;
using Xunit;

namespace Proofs.Tests.DistributedCOMClientAPI
{
    [Collection("Satellite agent")]
    public class ComClientApiTests
    {
        [Fact]
        public void LateBoundCallerQueriesAndTriggersUpdatesForItsApplications()
        {
            using (var agent = new SatelliteAgent())
            {
                // Created directly, as COM would for the ProgId.
                var com = new DistributedAgentCOMClientAPI();
                Assert.True(com.IsAgentInstalled());

                agent.SetUpdateStatus("6", 3, 1);
                agent.SetUpdateStatus("6", 9, 2);
                Assert.True(com.IsAgentWaitingForRemoteClientToClose("6.1"));
                Assert.False(com.IsAgentWaitingForWarpDriveToClose("6"));
                Assert.True(com.IsUpdateCurrentlyInProgressForEpicMonitor("6"));

                com.TriggerUpdateForRemoteClient(5000);
                com.TriggerUpdateForWarpDrive(5000);
                Assert.Equal("3,8", SatelliteAgent.ForceAppUpdateList());
            }
        }
    }
}
