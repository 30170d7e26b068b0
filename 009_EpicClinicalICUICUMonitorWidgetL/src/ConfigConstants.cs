// The folder of the web views' user data that WebView2Shared's clean-up keeps.
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal static class ConfigConstants
    {
        public const string SessionFilesDirectoryName = "SessionFiles";
    }
}
