// Written from WindowMessageHandler: the modal window it shows while it waits for the host's reply. ShowDialog pumps
// window messages until the handler closes it (reply received or timeout); it shows nothing of its own.
using System.Windows;

namespace Epic.Clinical.ICU.Video
{
    internal class Blocker : Window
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
