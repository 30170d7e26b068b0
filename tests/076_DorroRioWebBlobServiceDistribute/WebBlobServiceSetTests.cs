using DorroRio.WebBlobService.Distributed;
using Epic.Release.Validation;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.WebBlobService
{
    [Collection("IIS")]
    public class WebBlobServiceSetTests
    {
        [Fact]
        public void Run_HealthPerEnvironmentThroughTheSiteBinding_AndVersionIndependentAppPath()
        {
            // The blob service answers OK-WBS for PRD and ER-WBS for TST; /Blob points at the versioned folder, /BlobOld not.
            using (var app = new LocalWebApp(r => (200, r.QueryString["env"] == "PRD" ? "OK-WBS" : "ER-WBS")))
            {
                LocalIis.Configure(new[] { ("Blob Site", app.Port, new[] {
                    ("/Blob_101", "/srv/blob/101", "BlobPool"), ("/Blob", "/srv/blob/101", "BlobPool"), ("/BlobOld", "/srv/blob/100", "BlobPool") }) },
                    ("BlobPool", true));

                var passing = SetParameters.Run(typeof(WebBlobServiceValidationSet),
                    new WebBlobServiceValidationSettings(new[] { "Blob" }, new[] { "PRD" }, false, true, "Blob Site", "Blob_101"));
                Assert.Equal(ValidationStatus.Valid, passing.OverallStatus);
                Assert.Equal("Health/Blob_101 for PRD=Valid; VersionIndependentWebApp/Blob=Valid", SetParameters.Summary(passing));
                Assert.Contains("GET /Blob_101/Health?env=PRD", app.Requests);

                var failing = SetParameters.Run(typeof(WebBlobServiceValidationSet),
                    new WebBlobServiceValidationSettings(new[] { "BlobOld" }, new[] { "TST" }, false, true, "Blob Site", "Blob_101"));
                Assert.Equal(ValidationStatus.Error, failing.OverallStatus);
                Assert.Equal("Health/Blob_101 for TST=Warning; VersionIndependentWebApp/BlobOld=Error", SetParameters.Summary(failing));
            }
        }
    }
}
