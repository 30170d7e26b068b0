/*
 * Command that sets the audio output state, encoding true as MUTED and false as UNMUTED.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class SetOutputMuteMessage : CommandMessageToWebPage
    {
        public SetOutputMuteMessage(bool muted) : base()
        {
            Command = "SET_AUDIO_OUTPUT_STATE";
            Data = muted ? "MUTED" : "UNMUTED";
        }
    }
}
