using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Distributed.AppSync;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Distributed.Registry;
using Proofs.Tests.DistributedClientApi;
using Xunit;

namespace Proofs.Tests.DistributedAppSync
{
    [Collection("Satellite agent")]
    public class AgentForcedUpdateTests
    {
        [Fact]
        public async Task AgentStoresTheResultOfAQueuedUpdateSignalsTheRequesterAndKeepsLaterRequests()
        {
            // The Installed_9 event stands as the machine holds it on Windows (see SatelliteAgent).
            using (var agent = new SatelliteAgent())
            using (new EventWaitHandle(false, EventResetMode.AutoReset, @"Global\Epic.Distributed.Installed_9"))
            {
                IDistributedAgentApiDirect direct = new DistributedAgentApiDirect();
                Task<ForceUpdateResult> request = direct.RequestUpdateAsync(Application.EpicMonitor, TimeSpan.FromSeconds(20));
                Assert.Equal("9", SatelliteAgent.ForceAppUpdateList());

                var registry = new RegistryModule();
                Tuple<IReadOnlyList<Application>, IReadOnlyList<string>> forced = registry.ReadForcedUpdateApps();
                Assert.Equal(new[] { Application.EpicMonitor }, forced.Item1);
                SatelliteAgent.Write(key => { using (var api = key.OpenSubKey("Api", true)) api.SetValue("ForceAppUpdateList", "9,8"); });

                // 042's ClientApi.ApplicationStatusApiHandler, as ActionRetrieverForced calls it once the forced jobs ran.
                Type handlerType = typeof(RegistryModule).Assembly.GetType("Epic.Release.Distributed.ClientApi.ApplicationStatusApiHandler");
                object handler = Activator.CreateInstance(handlerType, registry);
                handlerType.GetMethod("SetForcedUpdateResults").Invoke(handler, new object[] { forced, ForceUpdateResult.SucceededWithUpdates });

                Assert.Equal(ForceUpdateResult.SucceededWithUpdates, await request);
                Assert.Equal("8", SatelliteAgent.ForceAppUpdateList());
            }
        }
    }
}
