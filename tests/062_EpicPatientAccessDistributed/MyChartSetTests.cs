using System.Linq;
using Epic.PatientAccess.Distributed;
using Epic.Release.Administration.Web;
using Epic.Release.Validation;
using Epic.Release.Versioning;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.MyChart
{
    [Collection("IIS")]
    public class MyChartSetTests
    {
        [Fact]
        public void Run_JsonHealthAndH2GResults_CarryTheirStatusAndMessages()
        {
            using (var app = new LocalWebApp(r => r.Url.AbsolutePath.EndsWith("/HealthCheck/jsonresult")
                ? (200, "{\"Status\":\"Valid\",\"Description\":\"All checks passed\",\"Messages\":[{\"Text\":\"Database reachable\",\"Type\":\"Verbose\"}]}")
                : (200, "{\"Status\":\"Warning\",\"Description\":\"H2G slow\",\"Messages\":[{\"Text\":\"H2G answered in 9 s\",\"Type\":\"Warning\",\"KBErrorId\":\"KB-77\"}]}")))
            {
                LocalIis.Configure(new[] { ("Default Web Site", app.Port, new[] { ("/MyChart", "/srv/mychart", "MyChartPool") }) }, ("MyChartPool", true));

                var set = SetParameters.Run(typeof(MyChartValidationSet), new MyChartValidationSettings
                {
                    Instances = new[] { new WebApplicationWebsiteModel { Website = "Default Web Site", WebApplicationName = "MyChart" } },
                    Version = MajorVersion.EpicAugust2020
                });

                Assert.Equal("WebApp//MyChart=Error; Health/MyChart=Valid; H2GNetworkValidation/MyChart=Warning", SetParameters.Summary(set));
                Assert.Equal("All checks passed", set.InnerResults[1].SimpleResult.Description);
                Assert.Contains(set.InnerResults[2].Messages, m => m.Text.Contains("H2G answered in 9 s"));
                Assert.Contains("GET /MyChart/community/shared/validateH2Gnetwork", app.Requests);
            }
        }
    }
}
