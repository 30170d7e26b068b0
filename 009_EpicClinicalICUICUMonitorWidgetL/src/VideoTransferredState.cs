/*
 * Holds two independent settable flags for microphone on and listening state, with no logic tying
 * them together.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class VideoTransferredState
    {
        public bool IsMicOn {get; set; }
        public bool IsListening {get; set; }
    }
}
