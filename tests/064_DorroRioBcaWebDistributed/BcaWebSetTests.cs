using System;
using System.Reflection;
using DorroRio.Bca.Web.Distributed;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.BcaWeb
{
    public class BcaWebSetTests
    {
        [Fact]
        public void Run_ServiceAndIisChecksStopAtTheServiceControlManager_EmptySettingRejected()
        {
            var set = SetParameters.Run(typeof(BcaWebValidationSet),
                new BcaWebValidationSettings { ServiceName = "BcaWebService", WebsiteName = "BCA", ApplicationName = "BcaWeb" });
            Assert.Equal("Service/BcaWebService=Error; WebApp/BCA_/BcaWeb=Error", SetParameters.Summary(set));

            var rejected = Assert.Throws<TargetInvocationException>(() => SetParameters.Run(typeof(BcaWebValidationSet),
                new BcaWebValidationSettings { ServiceName = "BcaWebService", WebsiteName = "", ApplicationName = "BcaWeb" }));
            Assert.IsAssignableFrom<ArgumentException>(rejected.InnerException);
        }
    }
}
