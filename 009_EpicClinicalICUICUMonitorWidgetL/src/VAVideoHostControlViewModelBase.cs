/*
 * Base for the video widget view models: on Lock it sends the locking message from
 * CommunicationMessage.
 */
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public abstract class VAVideoHostControlViewModelBase : VideoHostControlViewModel
    {
        internal override void Lock()
        {
            SendMessage(CommunicationMessage.HyperspaceLocking, "");
        }
    }
}
