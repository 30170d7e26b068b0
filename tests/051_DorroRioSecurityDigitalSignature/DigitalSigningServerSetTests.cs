using DorroRio.Security.DigitalSignature.Distributed;
using Epic.Release.Validation;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.DigitalSignature
{
    [Collection("IIS")]
    public class DigitalSigningServerSetTests
    {
        [Fact]
        public void Run_SignsTestDataThroughTheHealthPage_IisCheckStopsAtTheServiceControlManager()
        {
            // The signing server signs "test" with the named key context and answers "1,<signature>".
            using (var app = new LocalWebApp(r => (200, r.QueryString["data"] == "test" && r.QueryString["keyContext"] == "OrdersSigner" ? "1,c2lnbmF0dXJl" : "0,unknown key")))
            {
                LocalIis.Configure(new[] { ("Default Web Site", app.Port, new[] { ("/DSig", "/srv/dsig", "DSigPool") }) }, ("DSigPool", true));

                var set = SetParameters.Run(typeof(DigitalSigningServerValidationSet),
                    new DigitalSigningServerValidationSettings { WebsiteName = "Default Web Site", ApplicationPath = "DSig" });

                Assert.Equal("WebApp//DSig=Error; Health/DSig=Valid", SetParameters.Summary(set));
                Assert.Equal("An error occurred when checking if the World Wide Web Publishing Service is installed.", set.InnerResults[0].SimpleResult.Description);
                Assert.Contains("GET /DSig/?method=DSig&hashAlg=SHA1&data=test&keyContext=OrdersSigner", app.Requests);
                Assert.Equal(ValidationStatus.Error, set.OverallStatus);
            }
        }
    }
}
