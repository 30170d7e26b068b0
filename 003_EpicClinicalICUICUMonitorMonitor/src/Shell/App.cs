using System;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;

namespace Epic.Clinical.ICU.ICUMonitor.Shell
{
    /// <summary>
    /// The ICU monitor client's start.
    /// </summary>
    public class App : AppShell
    {
        [STAThread]
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
