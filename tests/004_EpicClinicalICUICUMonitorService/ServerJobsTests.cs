using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DorroRio.Communication.Configuration;
using Epic.Clinical.ICU;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using EcfDatabaseServer;
using Xunit;

namespace Proofs.Tests.ICUMonitorServices
{
    /// <summary>The monitor's server jobs through ServiceLayer (the shipped Services.config) against the database server stand-in and its data set.</summary>
    [Collection("EcfServer")]
    public class ServerJobsTests : IDisposable
    {
        private readonly EcfServer _server;

        public ServerJobsTests()
        {
            string dir = ProgramRunner.TempFolder("icu-jobs");
            _server = new EcfServer(DataSet.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml")));
            _server.Start(0);
            File.WriteAllText(Path.Combine(dir, "AppConnection.config"),
                "<ApplicationConnectionConfiguration xmlns='http://EpicSystems.com/Schemas/Foundations/2007-04/ECF/AppConnectionConfig'/>");
            File.WriteAllText(Path.Combine(dir, "PROOFS.env.config"),
                "<EnvironmentConfiguration xmlns='http://epicsystems.com/schemas/Foundations/2007-04/ECF/EnvConfig'><LogicalEnvironments>" +
                "<LogicalEnvironment Id='PROOFS'><Connections><Connection><Hostname>127.0.0.1</Hostname><Port>" + _server.Port +
                "</Port></Connection></Connections></LogicalEnvironment></LogicalEnvironments></EnvironmentConfiguration>");
            EnvironmentConfiguration.Load(Path.Combine(dir, "AppConnection.config"));
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        [Fact]
        public void PatientListAndPatientDataLoadFromTheServer()
        {
            var list = (GetPatientsFromListResponse)ServiceLayer.Instance.ExecuteCommand("LoadPatients", "^MyListID=EAST^DataFields={{0}}", "", false, null, -1, false,
                new object[] { new[] { new PatientDataField { Name = "room" }, new PatientDataField { Name = "name" } } });
            Assert.Equal(2, list.PatientsLoaded);
            Assert.Equal(new[] { "Z100", "Z200" }, list.Patients.Select(p => p.PatientID));
            Assert.Equal(new[] { "E2", "Beta, Ben" }, list.Patients[1].PatientData);
            Assert.Equal("PROOFS", list.Patients[0].EnvironmentID);

            var info = (GetPatientInfoResponse)ServiceLayer.Instance.ExecuteCommand("PatientInfo", "^OverridePatientID=Z200");
            Assert.Equal("Beta, Ben", info.PatientName);
            Assert.True(info.Restricted);
            Assert.False(info.BTGAccessAllowed);
            Assert.Contains("Patient list NONE is not defined", ServiceLayer.GetExceptionMessages(
                Assert.Throws<ServiceLayerException>(() => ServiceLayer.Instance.ExecuteCommand("LoadPatients", "^MyListID=NONE", "", false, null, -1, false))));
        }

        [Fact]
        public void NotificationsArriveForSubscribedPatientsAndContextsOnce()
        {
            Assert.IsType<SubscribeEventsResponse>(ServiceLayer.Instance.ExecuteCommand("SubscribeEvents", "PatientIDs=Z100,Z200^Contexts=8,1", "", true, null, -1, true));
            var events = ((GetEventsResponse)ServiceLayer.Instance.ExecuteCommand("GetEvents", "")).Events;
            // NotificationManager turns each into a MonitorEvent through MonitorUtilities, which holds a WPF brush (no WPF on Mono).
            NotificationEvent ev = Assert.Single(events);
            Assert.Equal(new object[] { "65", "Z100", "Lab result ready", 8 }, new object[] { ev.EventType, ev.PatientID, ev.Message, ev.Context });
            Assert.Empty(((GetEventsResponse)ServiceLayer.Instance.ExecuteCommand("GetEvents", "")).Events);
        }

        [Fact]
        public void PreferencesSavedAreLoadedBack()
        {
            ServiceLayer.Instance.UserID = "MONITOR1";
            var saving = new UserPreferenceManager();
            saving.SetPreference(UserPreference.PatientListColumnWidths, "120", "list1", "col2");
            saving.SetPreference(UserPreference.IODefaultViewIsGraph, "1");
            saving.SavePreferencesToServer("MONITOR1");

            // UserPreferenceManager reads the answer through MonitorUtilities (a WPF brush, no WPF on Mono): the test reads it.
            LoadUserPreferencesResponse loaded = null;
            for (int i = 0; i < 50 && (loaded == null || loaded.ValuesList.Count == 0); i++)
            {
                Thread.Sleep(100);
                loaded = (LoadUserPreferencesResponse)ServiceLayer.Instance.ExecuteCommand("LoadUserPreferences", "");
            }

            Assert.Equal("MONITOR1", loaded.UserID);
            int width = loaded.PropertyNameList.IndexOf("PatientListColumnWidths");
            Assert.Equal("120", loaded.ValuesList[width]);
            Assert.Equal(new PreferenceKey { Param1 = "list1", Param2 = "col2", Param3 = "" }, loaded.PropertyParamsList[width]);
            Assert.Equal("1", loaded.ValuesList[loaded.PropertyNameList.IndexOf("IODefaultViewIsGraph")]);
        }

        [Fact]
        public void ASecondSaveWithNothingChangedKeepsTheSavedPreferences()
        {
            ServiceLayer.Instance.UserID = "MONITOR1";
            var preferences = new UserPreferenceManager();
            preferences.SetPreference(UserPreference.IODefaultViewIsGraph, "1");
            preferences.SavePreferencesToServer("MONITOR1");
            Assert.Single(SavedValuesOnceTrue(values => values.Count > 0));

            preferences.SavePreferencesToServer("MONITOR1");
            Assert.Single(SavedValuesOnceTrue(values => values.Count == 0));
        }

        private static List<string> SavedValuesOnceTrue(Func<List<string>, bool> condition)
        {
            LoadUserPreferencesResponse loaded = null;
            for (int i = 0; i < 30 && (loaded == null || !condition(loaded.ValuesList)); i++)
            {
                Thread.Sleep(100);
                loaded = (LoadUserPreferencesResponse)ServiceLayer.Instance.ExecuteCommand("LoadUserPreferences", "");
            }
            return loaded.ValuesList;
        }

        [Fact]
        public void TheKeepAliveJobKeepsAUserTokenAlive()
        {
            Assert.IsType<ECFResponse>(TokenKeepAliveJob.RunTokenKeepAlive(new TokenKeepAliveArgs { UserToken = "T1" }));
        }
    }
}
