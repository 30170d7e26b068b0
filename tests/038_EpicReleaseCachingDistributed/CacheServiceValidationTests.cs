using System.IO;
using Epic.Release.Administration.Web;
using Epic.Release.Caching.Distributed;
using Epic.Release.Data;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Validation;
using Proofs.Tests.DistributedPlugins;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.CachingDistributed
{
    [Collection("IIS")]
    public class CacheServiceValidationTests
    {
        [Fact]
        public void ValidationWorker_RunsTheAppHealthAndAccessChecks_UpToTheServiceManagerAndHttps()
        {
            using (var web = new LocalWebApp(r => (200, "{\"Status\":\"Healthy\"}")))
            {
                LocalIis.Configure(new[] { ("Cache Site", web.Port, new[] { ("/KuiperCache", ProgramRunner.TempFolder("cache-app"), "CachePool") }) }, ("CachePool", true));

                DistributedResult result = AgentWorkers.Run<ValidationWorker>(ValidationData.Build(typeof(KuiperCacheServiceValidationSet),
                    new KuiperCacheServiceValidationSettings { WebApplication = new WebApplicationWebsiteModel { Website = "Cache Site", WebApplicationName = "KuiperCache" } }));

                Assert.Equal(DistributedActionStatus.Success, result.Status);
                var set = JsonSerializationHelper.ConvertFromJson<ValidationResultSet>(result.DataString);
                // Where Mono stops: the app check's W3SVC step (the service control manager); both endpoints are https only.
                Assert.Equal("WebApp/Cache Site_/KuiperCache=Error; Health/KuiperCache=Error; WebReq/KuiperCache=Error", SetParameters.Summary(set));
                Assert.Contains("https://", set.InnerResults[1].SimpleResult.Description);
            }
        }
    }
}
