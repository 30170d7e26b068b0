using System;
using System.Collections.Generic;
using System.Windows;
using Epic.Clinical.ICU.ICUMonitor.MonitorView;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;

namespace Epic.Clinical.ICU.ICUMonitor.Shell
{
    /// <summary>
    /// The ICU monitor client's start: the application shell, the service layer initialized by
    /// the server (InitializeMonitor), and one window showing the patient dashboard.
    /// </summary>
    public class App : AppShell
    {
        private const string MainScreenIdentifier = "1";

        [STAThread]
        public static int Main(string[] args)
        {
            return new App().Run();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            ServiceLayer.Instance.InitializationInfo = ServiceLayer.Instance.ExecuteCommand("InitializeMonitor", string.Empty, MainScreenIdentifier) as InitializeMonitorResponse;

            MonitorShell dashboard = new MonitorShell(MainScreenIdentifier, 0);
            WindowShell window = new WindowShell { ScreenIdentifier = MainScreenIdentifier, Content = dashboard };
            AddWindowToContext(window);
            MainWindow = window;
            window.Show();
            dashboard.LoadView(new Dictionary<string, object>());
        }
    }
}
