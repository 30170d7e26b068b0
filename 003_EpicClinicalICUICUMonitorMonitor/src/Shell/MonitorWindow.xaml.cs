using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.Shell
{
    /// <summary>
    /// The monitor's window: the toolbar (views, clock, whiteboard toggle) and the shown patient's
    /// remote room alarm above the view, the view's sidebar when the toolbar opens it, and the
    /// whiteboard over the view. The view and the alarm follow the active patient.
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
            Toolbar.SidebarDisplay += (sender, args) => Sidebar.Content = args.Show ? _view.SidebarControl : null;
            WindowView = _view = view;
            ViewHost.Content = view;
            NotificationManager.NewMonitorEvent += EventManager_NewMonitorEvent;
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
