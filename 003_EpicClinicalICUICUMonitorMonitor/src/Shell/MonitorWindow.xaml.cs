using Epic.Clinical.ICU.ICUMonitor.MonitorView;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.Shell
{
    /// <summary>
    /// The monitor's window: the toolbar (the dashboard, clock, refresh, notification centre,
    /// whiteboard toggle), the shown patient's remote room alarm and the view's warning above the
    /// view, the view's sidebar when the toolbar opens it, and the whiteboard over the view. The
    /// view and the alarm follow the active patient; activity on the view is reported to the client.
    /// </summary>
    public partial class MonitorWindow : WindowShell
    {
        private readonly PatientSpecificView _view;

        public MonitorWindow(string screenIdentifier, PatientSpecificView view)
        {
            InitializeComponent();
            ScreenIdentifier = Toolbar.ScreenIdentifier = screenIdentifier;
            Toolbar.SetContextManager(_contextManager);
            Toolbar.Initialize();
            Toolbar.SelectViews(new[] { View.Dashboard });
            Toolbar.SwitchView(View.Dashboard);
            Toolbar.SidebarDisplay += (sender, args) =>
            {
                Sidebar.Content = args.Show ? _view.SidebarControl : null;
                if (args.Show)
                {
                    (_view.SidebarControl as LayoutList)?.LayoutSidebar.Open();
                }
            };
            Toolbar.Refresh += (sender, args) => Refresh(true);
            view.InactivityTimerReset += (sender, args) => IntegrationAgent.ClientAgent.SendActivityMessage();
            WindowView = _view = view;
            ViewHost.Content = view;
            NotificationManager.NewMonitorEvent += EventManager_NewMonitorEvent;
        }

        public override void Refresh(bool isManualRefresh)
        {
            _view.RefreshView(isManualRefresh);
        }

        public override void EventManager_NewMonitorEvent(object sender, MonitorEvent ev)
        {
            if (ev.EventType != MonitorEventTypes.ActivePatientChanged)
            {
                return;
            }

            _view.UpdateActivePatient();
            ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
            RemoteRoomAlarm.DataContext = AppShell.App.RemoteRoomAlarmEnabled && snapshot.HasPatient
                ? RemoteRoomAlarmCardTracker.Instance.Create(snapshot.ActivePatient, AppShell.App.CurrentTimeZone) : null;
        }
    }
}
