using Epic.Clinical.ICU;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Xunit;

namespace Proofs.Tests.ICUMonitorMonitorView
{
    public class LayoutCommandTests
    {
        [Fact]
        public void TheClientsLayoutCommandsBuildTheirRequestsFromTheShippedConfiguration()
        {
            // The service layer reads the Services.config shipped next to the program; the parameter
            // strings are the ones LayoutInfoManager sends for a patient's layout.

            var load = (LoadDashboardLayoutRequest)ServiceLayer.Instance.BuildCommandRequest("LoadDashboardLayout", "^LayoutID=L7^^PatientID=Z1^PatientDAT=64000^DisableViewOverrides=False");
            Assert.Equal("L7", load.LayoutID);
            Assert.Equal("Z1", load.PatientID);
            Assert.Equal("64000", load.PatientDAT);

            var available = new[] { new AvailableLayouts { LayoutID = "L7", OriginalLayoutID = "L1" } };
            var overrides = (GetOverrideLayoutsRequest)ServiceLayer.Instance.BuildCommandRequest("GetOverrideLayouts", "PatientID=Z1^PatientDAT=64000^Layouts={{0}}", new object[] { available });
            Assert.Same(available, overrides.Layouts);
        }
    }
}
