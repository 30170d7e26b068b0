using System.ServiceProcess;
using Epic.Reporting.Analytical.Console.Distributed;
using Epic.Release.Validation;
using Microsoft.Web.Administration;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.ClarityConsole
{
    [Collection("IIS")]
    public class ClarityConsoleSetTests
    {
        [Fact]
        public void Run_ServicesAndAppsInOrder_VersionIndependentAppComparedThroughIis()
        {
            LocalIis.Configure(new[] { ("Reporting", 1, new[] { ("/Console_2", "/srv/console/2", "ConsolePool"), ("/Console", "/srv/console/1", "ConsolePool") }) },
                ("ConsolePool", true));

            var set = SetParameters.Run(typeof(ClarityConsoleValidationSet), new ClarityConsoleValidationSettings
            {
                DatalinkServiceName = "Datalink", ConsoleServiceName = "ConsoleSvc", WebsiteName = "Reporting", WebAppName = "Console_2",
                VersionIndependentWebAppName = "Console", ExpectedServiceStatus = ServiceControllerStatus.Running, ExpectedAppPoolStatus = ObjectState.Started
            });

            // Services and IIS applications stop at the service control manager (not on this machine); the version check reads IIS.
            Assert.Equal("Service/Datalink=Error; Service/ConsoleSvc=Error; WebApp/Reporting_/Console_2=Error; VersionIndependentWebApp/Console=Error; " +
                "WebApp/Reporting_/Console=Error", SetParameters.Summary(set));
            Assert.Equal("An error occurred when scanning for service Datalink.", set.InnerResults[0].SimpleResult.Description);
            Assert.Equal("Version independent web app is not on correct version", set.InnerResults[3].SimpleResult.Description);
        }
    }
}
