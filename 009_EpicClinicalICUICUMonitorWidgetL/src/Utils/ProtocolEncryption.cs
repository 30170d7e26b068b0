// Written from CameraWebServiceProvider and the cameras' Encryption number (1 = SSL): the protocol
// numbers IVapixInfoProvider.Encryption holds.
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils
{
    internal static class ProtocolEncryption
    {
        public const int HTTP = 0;
        public const int HTTPS = 1;
    }
}
