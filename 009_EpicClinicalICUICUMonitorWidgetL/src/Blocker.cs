// The modal window shown while a reply is awaited.
// ShowDialog pumps window messages until the caller closes it (reply received or timeout); it shows nothing of its own.
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class Blocker : Window
    {
        public Blocker()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            ShowActivated = false;
            Width = 0;
            Height = 0;
            Left = -10000;
            Top = -10000;
        }
    }
}
