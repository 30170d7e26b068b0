using Epic.Clinical.ICU;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Xunit;

namespace Proofs.Tests.ICUMonitorLayoutControls
{
    public class NotificationTests
    {
        [Fact]
        public void APatientListEventBecomesTheNotificationOfItsSeverity()
        {
            // The shell hands each monitor event to the factory with the start's event and severity mappings.
            var factory = new NotificationViewModelFactory(new[] { new StartEndECF { StartEvent = "S1", EndEvent = "E1", Severity = "HIGH" } },
                new[] { new ColorIconECF { Severity = "HIGH", Color = "Red", SortPriority = 1 } });
            var notification = factory.GenerateNotificationFromEvent(new MonitorEvent(MonitorEventTypes.PLNotificationStart, new PatientIdentification("Z100", "", ""), "S1\nE1\nLab result ready"));
            var patientList = Assert.IsType<PatientListNotificationViewModel>(notification);
            Assert.Equal("Lab result ready", patientList.Message);
            Assert.Equal("Red", patientList.Color);
        }

        [Fact]
        public void SeverityMappingsLoadedAgainReplaceTheEarlierOnes()
        {
            var factory = new NotificationConfigurationFactory(null, new[] { new ColorIconECF { Severity = "1", Color = "Red" } });
            factory.UpdateSeverityMappings(new[] { new ColorIconECF { Severity = "1", Color = "Orange" } });
            Assert.Equal("Orange", factory.GetConfigurationForSeverity("1").Color);
        }
    }
}
