/*
 * Carries the target URI that WebView2Shared.Navigate receives and may store for later.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class BrowserNavigationArguments
    {
        public string URI
        {
            get;
            set;
        }
    }
}
