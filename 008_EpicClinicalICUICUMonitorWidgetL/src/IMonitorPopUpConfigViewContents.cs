using System.Windows.Controls.Primitives;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Content of a configuration pop-up that listens to the pop-up's events while it is shown.
    /// </summary>
    public interface IMonitorPopUpConfigViewContents
    {
        void SubscribeToPopUpEvents(Popup popup);

        void UnsubscribeFromPopUpEvents(Popup popup);
    }
}
