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
        public void EachIniParameterBecomesItsOwnResolvedEntry()
        {
            var layer = ServiceLayer.Instance;
            layer.AddIdentifiers("Header", new ECFCommand("Header", "Epic.Clinical.ICU.GetHeader"));
            var patient = new ActivePatientSnapshot(new PatientIdentification("Z123", "C9", "PROOFS"), null);

            var header = (GetHeaderRequest)layer.BuildCommandRequest("Header", "^INIParameters=MODE:ROOM;PAT:<PatientID>", null, patient);
            Assert.Equal(new[] { "MODE:ROOM", "PAT:Z123" }, header.INIParameters);
        }

        [Fact]
        public void IniParametersWithATrailingSemicolonStillResolve()
        {
            var layer = ServiceLayer.Instance;
            layer.AddIdentifiers("Header", new ECFCommand("Header", "Epic.Clinical.ICU.GetHeader"));
            var patient = new ActivePatientSnapshot(new PatientIdentification("Z123", "C9", "PROOFS"), null);

            var header = (GetHeaderRequest)layer.BuildCommandRequest("Header", "^INIParameters=MODE:ROOM;PAT:<PatientID>;", null, patient);
            Assert.Equal(new[] { "MODE:ROOM", "PAT:Z123", "" }, header.INIParameters);
        }

        [Fact]
        public void ACommandNameWithoutADotUsesItsNamedRequestType()
        {
            var layer = ServiceLayer.Instance;
            layer.AddIdentifiers("PlainHeader", new ECFCommand("PlainHeader", "GetHeader") { RequestQualifiedName = typeof(GetHeaderRequest).AssemblyQualifiedName });
            var patient = new ActivePatientSnapshot(new PatientIdentification("Z123", "C9", "PROOFS"), null);

            Assert.IsType<GetHeaderRequest>(layer.BuildCommandRequest("PlainHeader", "^INIParameters=MODE:ROOM", null, patient));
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

        [Fact]
        public void AClearDropsOnlyThePatientsQueuedForItsCommandSet()
        {
            var manager = new Epic.Clinical.ICU.ICUMonitor.Services.MPDM.MultiPatientDataManager(null, "cards");
            System.Collections.Generic.List<PatientListEntry> loaded = null;
            manager.AllDataLoaded += args => loaded = args.PatientsLoaded;
            manager.Run("A").Wait();
            manager.Run("B").Wait();

            manager.AddPatient(new PatientListEntry { PatientID = "Z100" }, "A");
            manager.AddPatient(new PatientListEntry { PatientID = "Z200" }, "B");
            manager.Clear(false, "B");
            manager.Run("A").Wait();
            Assert.Equal("Z100", Assert.Single(loaded).PatientID);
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

namespace Proofs.Tests.ICUMonitorServices
{
    using System;
    using System.IO;
    using DorroRio.Communication.Configuration;
    using EcfDatabaseServer;

    [Collection("EcfServer")]
    public class ServerCommandTests
    {
        [Fact]
        public void ACommandTheServerRefusesSurfacesAsAServiceLayerError()
        {
            string dir = ProgramRunner.TempFolder("icu-ecf");
            using (var server = new EcfServer(DataSet.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"))))
            {
                server.Start(0);
                File.WriteAllText(Path.Combine(dir, "AppConnection.config"),
                    "<ApplicationConnectionConfiguration xmlns='http://EpicSystems.com/Schemas/Foundations/2007-04/ECF/AppConnectionConfig'/>");
                File.WriteAllText(Path.Combine(dir, "PROOFS.env.config"),
                    "<EnvironmentConfiguration xmlns='http://epicsystems.com/schemas/Foundations/2007-04/ECF/EnvConfig'><LogicalEnvironments>" +
                    "<LogicalEnvironment Id='PROOFS'><Connections><Connection><Hostname>127.0.0.1</Hostname><Port>" + server.Port +
                    "</Port></Connection></Connections></LogicalEnvironment></LogicalEnvironments></EnvironmentConfiguration>");
                EnvironmentConfiguration.Load(Path.Combine(dir, "AppConnection.config"));
                string reported = null;
                ServiceLayer.Instance.ServerErrorDuringExecution += m => reported = m;

                var refused = Assert.Throws<ServiceLayerException>(() => ServiceLayer.Instance.ExecuteCommand("ClearPatientList", "", "", false, null, -1, false));
                Assert.Contains("Epic.Clinical.ICU.ClearPatientList is not defined on PROOFS", ServiceLayer.GetExceptionMessages(refused));
                Assert.Contains("not defined", reported);

                // The audit trail sends its patients and mnemonics from its work queue; the stand-in refuses the command too.
                var patients = AuditTrail.GetPatientsFromPatientListEntries(new[] { new PatientListEntry { PatientID = "Z123", EnvironmentID = "PROOFS" }, null, new PatientListEntry() });
                Assert.Single(patients);
                var request = (AuditTrailRequest)ServiceLayer.Instance.BuildCommandRequest("AuditTrail", "EventDescriptor=EPIC_MONITOR^PatientList={{0}}^Mnemonics={{1}}",
                    new object[] { patients.ToArray(), new[] { new AuditEventMnemonic("PAT_LST_NAME", "Unit 4") } }, null);
                Assert.Equal("Z123", request.PatientList[0].PatientID);
                Assert.Equal("Unit 4", request.Mnemonics[0].Value);
                string auditError = ServiceLayer.GetExceptionMessages(Assert.Throws<ServiceLayerException>(() => ServiceLayer.Instance.ExecuteCommand(new ServiceExecutionArgs { Identifier = "AuditTrail", RequestObject = request })));
                Assert.Contains("Epic.Clinical.ICU.AuditTrail is not defined", auditError);
            }
        }
    }
}
