// Written from WebView2Shared: the folder of the web views' user data that the clean-up keeps.
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal static class ConfigConstants
    {
        public const string SessionFilesDirectoryName = "SessionFiles";
    }
}
