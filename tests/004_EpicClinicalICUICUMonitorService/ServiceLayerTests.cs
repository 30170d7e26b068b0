using Epic.Clinical.ICU;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Xunit;

namespace Proofs.Tests.ICUMonitorServices
{
    public class ServiceLayerTests
    {
        [Fact]
        public void RequestsAreBuiltFromParametersStartupInfoAndThePatient()
        {
            var layer = ServiceLayer.Instance;
            layer.AddIdentifiers("LoadPatients", new ECFCommand("LoadPatients", "Epic.Clinical.ICU.GetPatientsFromList"));
            layer.AddIdentifiers("Labs", new ECFCommand("Labs", "Epic.Clinical.ICU.GetLabResults"));
            layer.InitializationInfo = new InitializeMonitorResponse { LockoutMinutes = 15, ReviewEvent = "REV1" };
            var patient = new ActivePatientSnapshot(new PatientIdentification("Z123", "C9", "PROOFS"), null);

            var list = (GetPatientsFromListRequest)layer.BuildCommandRequest("LoadPatients", "^MyListID=L7^LoadLockout=1^StartEvents=A,B", null, patient);
            Assert.Equal("L7", list.MyListID);
            Assert.True(list.LoadLockout);
            Assert.Equal(new[] { "A", "B" }, list.StartEvents);
            Assert.Equal(15, list.LockoutMinutes);
            Assert.Equal("REV1", list.ReviewEvent);

            var labs = (GetLabResultsRequest)layer.BuildCommandRequest("Labs", "^ComponentNames={{0}}", new object[] { "NA|K" }, patient);
            Assert.Equal("NA|K", labs.ComponentNames);
            Assert.Equal("Z123", labs.PatientID);
            Assert.Equal("C9", labs.PatientCSN);

            Assert.Throws<ServiceLayerException>(() => layer.BuildCommandRequest("NoSuchCommand"));
        }

        [Fact]
        public void PreferencesAreKeyedLeftToRight()
        {
            var preferences = new UserPreferenceManager();
            preferences.SetPreference(UserPreference.PatientListColumnWidths, "120", "list1", "col2");
            Assert.True(preferences.GetStringPreference(UserPreference.PatientListColumnWidths, out string width, "list1", "col2"));
            Assert.Equal("120", width);
            Assert.False(preferences.GetStringPreference(UserPreference.PatientListColumnWidths, out _, "list1"));
            Assert.ThrowsAny<System.Exception>(() => preferences.SetPreference(UserPreference.IODefaultViewIsGraph, "1", "", "skipped"));
        }
    }
}

namespace Proofs.Tests.ICUMonitorServices
{
    public class NotificationTests
    {
        [Fact]
        public void ServerNotificationPayloadIsRead()
        {
            string message = System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("Lab result ready"));
            var ev = new MonitorEvent("<notification><type>65</type><patient>Z123</patient><message format=\"base64\">" + message + "</message><context>1</context></notification>");
            Assert.Equal(MonitorEventTypes.UserNotification, ev.EventType);
            Assert.Equal("Z123", ev.PatientIdentifier.PatientID);
            Assert.Equal("Lab result ready", ev.Message);
        }
    }
}
