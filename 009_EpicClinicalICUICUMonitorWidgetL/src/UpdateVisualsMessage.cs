/*
 * Carries a native window handle together with its WPF Window for a visuals update.
 */
using System;
using System.Windows;
using System.Web;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class UpdateVisualsMessage
    {
        public IntPtr Hwnd { get; set; }
        public System.Windows.Window Window { get; set; }
    }
}
