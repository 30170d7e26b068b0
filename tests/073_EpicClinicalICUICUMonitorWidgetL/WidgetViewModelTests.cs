using Epic.Clinical.ICU;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using Xunit;

namespace Proofs.Tests.ICUMonitorWidgetViewModels
{
    public class WidgetViewModelTests
    {
        [Fact]
        public void AMedicationAdministrationShowsItsRangesWithTheLocalDelimiterAndItsUnitsDecoded()
        {
            // As the server sends an administration: ranges with "-", units as "code\ntext".
            var admin = new MedicationAdministrationViewModel(new AdminObject { Dose = "1-2", DoseUnit = "3\nmg", Rate = "-5", RateUnit = "mL/hr" });

            Assert.Equal("1 - 2", admin.Dose);
            Assert.Equal("mg", admin.DoseUnit);
            Assert.Equal("5", admin.Rate);
            Assert.Equal("--", new MedicationAdministrationViewModel(new AdminObject()).Dose);
        }
    }
}
