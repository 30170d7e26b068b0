using Epic.Kiosk.Distributed;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.WelcomeWeb
{
    [Collection("IIS")]
    public class WelcomeWebSetTests
    {
        [Fact]
        public void Run_ActiveInstance_VersionCheckedAndHttpsOnlyHealthPageWithoutAnHttpsBindingFails()
        {
            LocalIis.Configure(new[] { ("Kiosk", 1, new[] { ("/Welcome_3", "/srv/welcome/3", "WelcomePool"), ("/Welcome", "/srv/welcome/3", "WelcomePool") }) },
                ("WelcomePool", true));

            var set = SetParameters.Run(typeof(WelcomeWebValidationSet), new WelcomeWebValidationSettings { Instances = new[] {
                new WelcomeWebInstance { WebsiteName = "Kiosk", ApplicationName = "Welcome_3", VersionIndependentApplicationName = "Welcome", IsActiveVersion = true } } });

            Assert.Equal("WebApp/Kiosk_/Welcome_3=Error; VersionIndependentWebApp/Welcome=Valid; Health/Welcome_3=Error", SetParameters.Summary(set));
            Assert.StartsWith("An error occurred when executing the web request to https://", set.InnerResults[2].SimpleResult.Description);
        }
    }
}
