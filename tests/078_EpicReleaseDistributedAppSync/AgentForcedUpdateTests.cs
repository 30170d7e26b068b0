using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using DistributedManagementServer;
using Epic.Release.Distributed;
using Epic.Release.Distributed.AppSync;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.ProcessorQueues;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.RuntimeExecution;
using Newtonsoft.Json.Linq;
using Proofs.Tests.DistributedClientApi;
using Xunit;

namespace Proofs.Tests.DistributedAppSync
{
    [Collection("Satellite agent")]
    public class AgentForcedUpdateTests
    {
        [Fact]
        public async Task ServicePassWokenByARequestAnswersItWithTheOutcomeOfTheForcedJobsAndKeepsLaterRequests()
        {
            // The Installed_9 event stands as the machine holds it on Windows (see SatelliteAgent).
            using (var agent = new SatelliteAgent())
            using (new EventWaitHandle(false, EventResetMode.AutoReset, @"Global\Epic.Distributed.Installed_9"))
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();

                // The agent as its install leaves it, and the management-server stand-in, which hands this machine one
                // job whose worker exists nowhere.
                var machineKey = new RSACryptoServiceProvider(2048);
                var serverKey = new RSACryptoServiceProvider(2048);
                var guid = Guid.NewGuid();
                var registry = new RegistryModule();
                registry.SetPublicPrivateKeyPair(machineKey.ExportCspBlob(false), machineKey.ExportCspBlob(true));
                registry.SetIV(new byte[16]);
                registry.SetKuiperPublicKey(serverKey.ExportCspBlob(false));
                registry.SetActivationKey(new byte[64]);
                registry.SetEncryptedValue("KuiperInternalURLs", $"http://127.0.0.1:{port}/");
                registry.SetClientGuid(guid);
                registry.SetValue("SourceRevision", "1");
                registry.SetValue("ProgramDataPath", agent.Folder);
                File.WriteAllText(Path.Combine(agent.Folder, "ImageInfo.json"), "{\"ImageType\":1}");
                string data = Path.Combine(agent.Folder, "data.json");
                File.WriteAllText(data, new JObject
                {
                    ["ServerKey"] = Convert.ToBase64String(serverKey.ExportCspBlob(true)),
                    ["Machines"] = new JArray(new JObject
                    {
                        ["ClientGuid"] = guid.ToString(),
                        ["PublicKey"] = Convert.ToBase64String(machineKey.ExportCspBlob(false)),
                        ["Jobs"] = new JArray(new JObject { ["Id"] = 1, ["WorkerTypeName"] = "NoSuchWorker, Nowhere" }),
                    }),
                }.ToString());

                using (var server = new ManagementServer(port, new ServerStore(data)))
                using (new ClientContextFactory(RunType.Service, null, null, false))
                using (var executerContext = new ExecuterContext())
                using (var queues = new DistributedJobQueueCollection())
                {
                    server.Start();
                    Task running = queues.RunAllAsync(executerContext.CancellationToken);

                    // The pass sleeps on the service event until the request sets it; a request queued once the pass has
                    // read the list ("Queued ...") waits for the next pass.
                    var retriever = new ActionRetrieverForced(queues, new ResultsPoster(), executerContext, false);
                    string error = null;
                    retriever.ErrorLogged += (s, e) => error = e.Message.Exception.ToString();
                    retriever.VerboseLogged += (s, e) =>
                    {
                        if (e.Message.StartsWith("Queued"))
                            SatelliteAgent.Write(key => { using (var api = key.OpenSubKey("Api", true)) api.SetValue("ForceAppUpdateList", "9,8"); });
                    };
                    // No request is pending: a signal that no pass took is cleared.
                    using (var service = EventWaitHandle.OpenExisting(@"Global\Epic.Distributed.ForceServiceUpdateEventWaitHandle"))
                        service.Reset();
                    Task<bool> pass = retriever.RunAsync();
                    Assert.False(pass.IsCompleted);

                    IDistributedAgentApiDirect direct = new DistributedAgentApiDirect();
                    Task<ForceUpdateResult> request = direct.RequestUpdateAsync(Application.EpicMonitor, TimeSpan.FromSeconds(60));
                    Assert.True(await pass, error);
                    Assert.Equal(ForceUpdateResult.FailedWithUpdates, await request);
                    Assert.Equal("8", SatelliteAgent.ForceAppUpdateList());
                    executerContext.Cancel();
                    await running;
                }
            }
        }
    }
}
