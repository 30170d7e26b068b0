using System;
using System.Threading.Tasks;
using Epic.Release.Distributed.AppSync;
using Epic.Release.Distributed.ClientApi;
using Proofs.Tests.DistributedClientApi;
using Xunit;

namespace Proofs.Tests.DistributedAppSync
{
    [Collection("Satellite agent")]
    public class AppSyncTests
    {
        [Fact]
        public async Task DirectApiQueuesTheUpdateSignalsTheAgentAndReturnsTheResultItStored()
        {
            using (var agent = new SatelliteAgent())
            {
                IDistributedAgentApiDirect direct = new DistributedAgentApiDirect();
                Assert.True(direct.IsAgentInstalled());
                Assert.Equal(new Version(5, 2, 1), direct.GetInstalledVersion());

                string queued = null;
                var served = agent.ServeForcedUpdate(9, "Updated", q => queued = q);
                Assert.Equal(ForceUpdateResult.Updated, await direct.RequestUpdateAsync(Application.EpicMonitor, TimeSpan.FromSeconds(20)));
                served.Join();
                Assert.Equal("9", queued);
            }
        }

        [Fact]
        public async Task UnfinishedMissingAndGarbledResultsAndTheAllApplicationAreReportedNotThrown()
        {
            using (var agent = new SatelliteAgent())
            {
                IDistributedAgentApiDirect direct = new DistributedAgentApiDirect();
                Assert.Equal(ForceUpdateResult.Failed, await direct.RequestUpdateAsync(Application.All, TimeSpan.FromSeconds(1)));

                var served = agent.ServeForcedUpdate(8, null, _ => { });
                Assert.Equal(ForceUpdateResult.TimedOut, await direct.RequestUpdateAsync(Application.WarpDrive, TimeSpan.FromSeconds(1)));
                served.Join();

                served = agent.ServeForcedUpdate(8, "Done!", _ => { });
                Assert.Equal(ForceUpdateResult.InvalidReturnValue, await direct.RequestUpdateAsync(Application.WarpDrive, TimeSpan.FromSeconds(20)));
                served.Join();
            }
        }
    }
}
