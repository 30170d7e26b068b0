using Epic.Reporting.Analytical.BIRestfulWebServer.Distributed;
using Epic.Release.Validation;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.BIRestful
{
    [Collection("IIS")]
    public class BIRestfulSetTests
    {
        [Fact]
        public void Run_HealthApiStatusZeroPasses_NonZeroAnd500PageFail()
        {
            int status = 0;
            int httpStatus = 200;
            using (var app = new LocalWebApp(r => (httpStatus, "{\"Status\":" + status + "}")))
            {
                LocalIis.Configure(new[] { ("BI", app.Port, new[] { ("/BIRest_4", "/srv/bi/4", "BIPool"), ("/BIRest", "/srv/bi/4", "BIPool") }) }, ("BIPool", true));
                var settings = new BIRestfulValidationSettings { SupportsHealthApi = true, Instances = new[] {
                    new BIRestfulInstance { WebsiteName = "BI", ApplicationName = "BIRest_4", VersionIndependentApplicationName = "BIRest", IsActiveVersion = true } } };

                Assert.Equal("WebApp/BI_/BIRest_4=Error; VersionIndependentWebApp/BIRest=Valid; Health/BIRest_4=Valid",
                    SetParameters.Summary(SetParameters.Run(typeof(BIRestfulValidationSet), settings)));
                Assert.Contains("GET /BIRest_4/api/health/healthcheck", app.Requests);

                status = 2;
                Assert.Equal(ValidationStatus.Error, SetParameters.Run(typeof(BIRestfulValidationSet), settings).InnerResults[2].SimpleResult.Status);

                httpStatus = 500;
                var failed = SetParameters.Run(typeof(BIRestfulValidationSet), settings).InnerResults[2].SimpleResult;
                Assert.Equal(ValidationStatus.Error, failed.Status);
                Assert.StartsWith("An error occurred when executing the web request to http://", failed.Description);
            }
        }
    }
}
