using System;
using DorroRio.Shell.Distributed;
using Epic.Release.Validation;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.ShellDistributed
{
    public class HyperspaceWebValidationTests
    {
        [Fact]
        public void HealthPages_AreJudgedByTheStatusTheyReport_ThroughValidationSetRunner()
        {
            // The health page answers 503 with its JSON when a check fails.
            using (var web = new LocalWebApp(r => r.Url.AbsolutePath == "/ok" ? (200, "{\"Status\":\"Ok\"}")
                : r.Url.AbsolutePath == "/partial" ? (200, "{\"Status\":\"Abandoned\"}")
                : (503, "{\"Status\":\"Error\"}")))
            {
                Uri Page(string path) => new Uri($"http://127.0.0.1:{web.Port}/{path}");
                var set = SetParameters.Run(typeof(HyperspaceWebValidationSet), new HyperspaceWebValidationSettings
                {
                    Environments = new[]
                    {
                        new HyperspaceWebValidationEnvironmentSettings { HealthPageUri = Page("ok"), WebsiteName = "Default Web Site", WebApplicationName = "HSWeb" },
                        new HyperspaceWebValidationEnvironmentSettings { HealthPageUri = Page("partial"), WebsiteName = "Default Web Site", WebApplicationName = "HSWeb2" },
                        new HyperspaceWebValidationEnvironmentSettings { HealthPageUri = Page("down"), WebsiteName = "Default Web Site", WebApplicationName = "HSWeb3" },
                    }
                });

                Assert.Equal(ValidationStatus.Error, set.OverallStatus);
                Assert.Equal("Health/HSWeb=Valid; Health/HSWeb2=Valid; Health/HSWeb3=Error", SetParameters.Summary(set));
                Assert.Contains("was not fully resolved", set.InnerResults[1].SimpleResult.Description);
            }
        }
    }
}
