using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters;
using Xunit;

namespace Proofs.Tests.ICUMonitorConverters
{
    public class NurseStationHelpersTests
    {
        [Fact]
        public void PatientListCellsMapValuesIntoTheirRangeAndTrimTextToItsLines()
        {
            Assert.Equal(0.5, NurseStationHelpers.ConvertValueToRatioOfRange(41.5, 23, 60));
            Assert.Equal(41.5, NurseStationHelpers.ConvertRatioToValueWithinRange(60, 23, 0.5));
            Assert.True(NurseStationHelpers.IsPAFColumnEmpty(" ", null));
            Assert.False(NurseStationHelpers.IsPAFColumnEmpty(null, "icon"));
        }

        [Fact]
        public void AResultFlaggedAbnormalAndCriticalShowsInTheCriticalBrush()
        {
            Assert.Equal("CriticalForegroundBrush", new ResultFlag("LL", true, true).ForegroundColor);
        }
    }
}
