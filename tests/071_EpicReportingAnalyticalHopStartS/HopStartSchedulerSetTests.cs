using Epic.Reporting.Analytical.HopStartScheduler.Distributed;
using Proofs.Tests.EpicReleaseValidation;
using Xunit;

namespace Proofs.Tests.HopStartScheduler
{
    public class HopStartSchedulerSetTests
    {
        [Fact]
        public void Run_OneServiceCheckPerName_StopsAtTheServiceControlManager()
        {
            var set = SetParameters.Run(typeof(HopStartSchedulerValidationSet),
                new HopStartSchedulerValidationSettings { IsActive = false, ServiceNames = new[] { "HopStartScheduler", "HopStartWorker" } });

            Assert.Equal("Service/HopStartScheduler=Error; Service/HopStartWorker=Error", SetParameters.Summary(set));
            Assert.Equal("An error occurred when scanning for service HopStartWorker.", set.InnerResults[1].SimpleResult.Description);
            Assert.Contains(set.InnerResults[1].Messages, m => m.Text.Contains("The method or operation is not implemented."));
        }
    }
}
