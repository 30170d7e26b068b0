using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.MonitorView;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;

namespace Epic.Clinical.ICU.ICUMonitor.Shell
{
    /// <summary>
    /// The ICU monitor client's start: the application shell, the service layer initialized by
    /// the server (InitializeMonitor), and one window showing the patient dashboard, which then
    /// shows the patient the server finds in the workstation's bed.
    /// </summary>
    public class App : AppShell
    {
        private const string MainScreenIdentifier = "1";

        private MonitorPopUp _waveformPopUp;

        [STAThread]
        public static int Main(string[] args)
        {
            ECFConnection.Initialize();
            return new App().Run();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            MessageLogging.InitializeLogging();
            Properties["ShowErrorStackTrace"] = false;
            Resources["AnnotationPressedBrush"] = new SolidColorBrush(Color.FromArgb(64, 128, 128, 128));
            InitializeMonitorResponse info = ServiceLayer.Instance.ExecuteCommand("InitializeMonitor", string.Empty, MainScreenIdentifier) as InitializeMonitorResponse;
            ServiceLayer.Instance.InitializationInfo = info;
            Properties["StartupDateTime"] = info.StartupInstant;
            Properties["GraphicsPerformanceMode"] = PerformanceMode = (WorkStationPerformanceMode)info.GraphicsPerformanceMode;
            UserID = info.UserID;
            InitialServerTimeZone = info.ServerTimeZoneID;
            RecentPatientCount = info.RecentPatientCount;
            AllowRemoteMonitor = AllowAnnotations = info.RemoteMonitor != 0;
            RestrictedOverrides = new Dictionary<string, bool>();
            RemoteRoomAlarmEnabled = info.RemoteRoomAlarmsEnabled;
            AlarmSoundName = info.RemoteRoomAlarmSound;
            AlarmFrequencyInSeconds = info.RemoteRoomAlarmFrequency;
            AlarmStartEvent = info.RemoteRoomAlarmStartEvent;
            AlarmEndEvent = info.RemoteRoomAlarmEndEvent;
            State = ApplicationState.LoggedIn;
            NotificationViewModelFactory.Instance.UpdateEventMappings(info.StartEndMaps);
            NotificationViewModelFactory.Instance.UpdateSeverityMappings(info.ColorIconMaps);
            StartAuditSession();
            NotificationManager.StartNotifications(info);
            Layout.CreateWidget = (typeName, widgetObject, screenIdentifier) =>
                (Widget)Activator.CreateInstance(Type.GetType(typeName + ", " + widgetObject.DLLName.Replace(" ", ""), true), widgetObject, screenIdentifier);
            LayoutInfoManager.Instance.UpdateAvailableLayoutsSynchronously(UserToken);

            // The dashboard, a patient-specific view, is the monitor's only and default view.
            ActivePatientManager.Instance.IsBedsideMonitor = IsBedsideMonitor;
            ActivePatientManager.Instance.LoginMode = LoginMode;
            ActivePatientManager.Instance.AvailableViews = new List<View> { View.Dashboard };
            ActivePatientManager.Instance.PatientSpecificViewExistsAsDefault = true;

            MonitorShell dashboard = new MonitorShell(MainScreenIdentifier, 0);
            MonitorWindow window = new MonitorWindow(MainScreenIdentifier, dashboard);
            AddWindowToContext(window);
            MainWindow = window;
            window.Show();
            dashboard.LoadView(new Dictionary<string, object>());
            ActivePatientManager.Instance.DetermineDefaultPatient();
        }

        /// <summary>
        /// Shows an alert's waveform at full size in a pop-up at the pointer.
        /// </summary>
        public override void ShowPopupForWaveformInAlert(AlertNotificationViewModel notification)
        {
            ClosePopupForWaveformInAlert();
            _waveformPopUp = new MonitorPopUp(new Image { Source = notification.WaveformImageExpanded }, MainWindow.PointToScreen(Mouse.GetPosition(MainWindow)), MainWindow, true, notification.Title, MainScreenIdentifier);
            _waveformPopUp.Show();
        }

        public override void ClosePopupForWaveformInAlert()
        {
            _waveformPopUp?.ForceClose();
            _waveformPopUp = null;
        }
    }
}
