using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using DorroRio.Communication.Configuration;
using Epic.Clinical.ICU;
using Epic.Clinical.ICU.ICUMonitor.MonitorView;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using EcfDatabaseServer;
using Proofs.Tests.DorroRioCommunication;
using Xunit;

namespace Proofs.Tests.ICUMonitorMonitorView
{
    /// <summary>
    /// The client's start (App.Main, the shell, OnStartup, the dashboard's LoadView) in its order up to where WPF begins,
    /// against the database server stand-in with the shipped data set and Services.config, and the connection files
    /// beside the program.
    /// </summary>
    [Collection("EcfServer")]
    public class StartTests
    {
        [Fact]
        public void TheStartConnectsThenLoadsItsSettingsLayoutsAPatientListAndEvents()
        {
            using (EcfServer server = ConnectionTests.StartServer())
            {
                Connect(server);

                // The shell hands this provider to the culture manager, which loads the settings files through it.
                var settings = new MonitorInternationalizationProvider().Initialize();
                Assert.StartsWith("<COUNTRY>", settings.CountryInfo);
                Assert.StartsWith("<LOCALE>", settings.LocaleInfo.Values.Single());

                var info = (InitializeMonitorResponse)ServiceLayer.Instance.ExecuteCommand("InitializeMonitor", string.Empty, "1");
                ServiceLayer.Instance.InitializationInfo = info;
                Assert.Equal("MONITOR1", info.UserID);
                Assert.Equal(PatientLookupMethod.UserSelect, info.PatientLookupMethod);
                NotificationManager.StartNotifications(info);
                LayoutInfoManager.Instance.UpdateAvailableLayoutsSynchronously(null);

                // A picked patient's information, asked for as ActivePatientManager asks: MonitorShell builds the patient's
                // layout only when the user may open the chart without breaking the glass.
                var patient = (GetPatientInfoResponse)ServiceLayer.Instance.ExecuteCommand("PatientInfo", "OverridePatientID=Z100^PatientLookupMethod=" + info.PatientLookupMethod + "^");
                Assert.True(patient.BTGAccessAllowed);

                // The default layout for a patient, asked for as LayoutInfoManager asks once a patient is admitted.
                string layoutId = LayoutInfoManager.Instance.LayoutsInfo.AvailableLayouts[0].OriginalLayoutID;
                var layout = (LoadDashboardLayoutResponse)ServiceLayer.Instance.ExecuteCommand(LayoutInfoManager.LOAD_DASHBOARD_LAYOUT_COMMAND_IDENTIFIER,
                    "^LayoutID=" + layoutId + "^^PatientID=Z100^PatientDAT=66500^DisableViewOverrides=False", "1");
                Assert.Equal(new[] { 60, 40 }, layout.ColumnWidths);
                Assert.Equal(new[] { "FlowsheetWidget", "LabsWidget" }, layout.Widgets.Select(w => w.ClassName));
                Assert.Equal("Epic.Clinical.ICU.GetLabResults", layout.Commands.Single(c => c.Identifier == "Labs").CommandName);

                var list = (InitializePatientListResponse)ServiceLayer.Instance.ExecuteCommand("InitializePatientList", "^SystemListID=EAST", "1");
                var rows = (GetPatientsFromListResponse)ServiceLayer.Instance.ExecuteCommand("LoadPatients", "InstanceID=" + list.InstanceID + "^SystemListID=EAST^DataFields={{0}}",
                    "1", true, null, -1, true, new object[] { list.DataFields });
                Assert.Equal(new[] { "Alpha, Anna", "E1" }, rows.Patients[0].PatientData);

                // The dashboard subscribes its patient in its contexts (MonitorShell: NotRequired; the monitor is neither a
                // bedside nor a next-patient one); with no notification socket service the monitor polls for events.
                NotificationManager.UpdatePatientSubscriptions("1", SubscriptionSource.PatientSpecificView,
                    new PatientSubscription(new[] { new PatientIdentification("Z100", "", "") }, new List<PatientContextEnum> { PatientContextEnum.NotRequired }));
                NotificationEvent ev = null;
                for (int i = 0; i < 50 && ev == null; i++)
                {
                    Thread.Sleep(100);
                    ev = ((GetEventsResponse)ServiceLayer.Instance.ExecuteCommand("GetEvents", "")).Events.SingleOrDefault();
                }

                Assert.Equal("Lab result ready", ev?.Message);
                Assert.True(ev.Instant >= info.StartupInstant);
            }
        }

        [Fact]
        public void AfterTheDashboardLoadsTheStartShowsThePatientInTheWorkstationsBed()
        {
            using (EcfServer server = ConnectionTests.StartServer())
            {
                Connect(server);
                ServiceLayer.Instance.InitializationInfo = (InitializeMonitorResponse)ServiceLayer.Instance.ExecuteCommand("InitializeMonitor", string.Empty, "1");

                // WPF's dispatcher and Application do not run under Mono: the manager's UI-thread push runs inline and the
                // events it fires are kept.
                var manager = ActivePatientManager.Instance;
                var events = new List<MonitorEvent>();
                SetField(manager, "_PushToUIThreadLogic", (Func<Func<object, bool>, object, bool>)((action, argument) => { lock (events) return action(argument); }));
                SetField(manager, "_FireEventLogic", (Action<MonitorEvent>)(e => events.Add(e)));

                // As App.OnStartup hands them on for a monitor whose patient the user picks, then calls once the view is loaded.
                manager.UserID = "MONITOR1";
                manager.IsBedsideMonitor = false;
                manager.LoginMode = LoginMechanism.NoUserContextClinical;
                manager.AvailableViews = new List<View> { View.Dashboard };
                manager.PatientSpecificViewExistsAsDefault = true;
                Assert.True(manager.DetermineDefaultPatient());

                for (int i = 0; i < 50 && !manager.GetSnapshot().HasPatient; i++)
                {
                    Thread.Sleep(100);
                }

                ActivePatientSnapshot snapshot = manager.GetSnapshot();
                Assert.Equal("Z100", snapshot.ActivePatient.PatientID);
                Assert.True(snapshot.ActivePatientInfo.BTGAccessAllowed);
                lock (events)
                {
                    Assert.Contains(events, e => e.EventType == MonitorEventTypes.ActivePatientChanged && e.PatientIdentifier.PatientID == "Z100");
                }

                manager.ClearActivePatient();
            }
        }

        private static void Connect(EcfServer server)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            File.WriteAllText(Path.Combine(dir, "AppConnection.config"),
                "<ApplicationConnectionConfiguration xmlns='http://EpicSystems.com/Schemas/Foundations/2007-04/ECF/AppConnectionConfig'/>");
            File.WriteAllText(Path.Combine(dir, "PROOFS.env.config"),
                "<EnvironmentConfiguration xmlns='http://epicsystems.com/schemas/Foundations/2007-04/ECF/EnvConfig'><LogicalEnvironments>" +
                "<LogicalEnvironment Id='PROOFS'><Connections><Connection><Hostname>127.0.0.1</Hostname><Port>" + server.Port +
                "</Port></Connection></Connections></LogicalEnvironment></LogicalEnvironments></EnvironmentConfiguration>");
            ECFConnection.Initialize();
            EnvironmentConfiguration.Load(Path.Combine(dir, "AppConnection.config"));
        }

        private static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }
    }
}
