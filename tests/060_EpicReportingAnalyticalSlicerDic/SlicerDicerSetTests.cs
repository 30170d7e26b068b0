using Epic.Reporting.Analytical.SlicerDicer.Distributed;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.SlicerDicer
{
    [Collection("IIS")]
    public class SlicerDicerSetTests
    {
        [Fact]
        public void Run_ActiveWithComprehensiveHealth_AndStandbyFallingBackFromHttpsToHttp()
        {
            using (var app = new LocalWebApp(r => r.Url.AbsolutePath.EndsWith("/Health/ComprehensiveHealthCheck") ? (200, "{\"Status\":\"Valid\"}")
                : r.Url.AbsolutePath.EndsWith("/Health/StatusCheck") ? (200, "true") : (404, "")))
            {
                LocalIis.Configure(new[] { ("SD Site", app.Port, new[] { ("/SD_5", "/srv/sd/5", "SDPool"), ("/SDBitmap_5", "/srv/sdb/5", "SDPool"), ("/SD", "/srv/sd/5", "SDPool") }) },
                    ("SDPool", true));
                var instance = new[] { new SlicerDicerInstance { WebsiteName = "SD Site", ServiceName = "SDService", ApplicationName = "SD_5",
                    BitmapApplicationName = "SDBitmap_5", VersionIndependentApplicationName = "SD" } };

                var active = SetParameters.Run(typeof(SlicerDicerValidationSet), new SlicerDicerValidationSettings
                    { IsActiveVersion = true, HasComprehensiveHealthPage = true, UseHttps = false, Instances = instance });
                Assert.Equal("Service/SDService=Error; WebApp/SD Site_/SD_5=Error; WebApp/SD Site_/SDBitmap_5=Error; VersionIndependentWebApp/SD=Valid; Health/SD_5=Valid",
                    SetParameters.Summary(active));

                // UseHttps unset: https first (no https binding, nothing listens on 443), then http.
                var standby = SetParameters.Run(typeof(SlicerDicerValidationSet), new SlicerDicerValidationSettings
                    { IsActiveVersion = false, HasHealthPage = true, Instances = instance });
                Assert.Equal("Valid", standby.InnerResults[3].SimpleResult.Status.ToString());
                Assert.Contains("GET /SD_5/Health/StatusCheck", app.Requests);
            }
        }
    }
}
