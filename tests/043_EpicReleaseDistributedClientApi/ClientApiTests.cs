using System.Threading.Tasks;
using Epic.Release.Distributed.ClientApi;
using Xunit;

namespace Proofs.Tests.DistributedClientApi
{
    [Collection("Satellite agent")]
    public class ClientApiTests
    {
        [Fact]
        public async Task WithoutAnInstalledAgentEveryCallGivesItsNeutralAnswer()
        {
            Assert.False(DistributedAgentApi.TryGetDistributedAgentApi(out IDistributedAgentApi none));
            Assert.Null(none);
            using (IDistributedAgentApi api = DistributedAgentApi.GetDistributedAgentApi())
            {
                Assert.False(api.IsAgentInstalled());
                Assert.Equal(ForceUpdateResult.SatelliteNotFullyInstalled, await api.RequestUpdateAsync(Application.WarpDrive, 1000));
                Assert.False(api.IsUpdateInProgress(Application.WarpDrive, "5"));
            }
        }
    }
}
