// The protocol numbers IVapixInfoProvider.Encryption holds: a camera's Encryption number (1 = SSL).
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils
{
    internal static class ProtocolEncryption
    {
        public const int HTTP = 0;
        public const int HTTPS = 1;
    }
}
