/*
 * Command that sets the audio input state, sending MUTED for true and UNMUTED for false.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class SetInputMuteMessage : CommandMessageToWebPage
    {
        public SetInputMuteMessage(bool muted) : base()
        {
            Command = "SET_AUDIO_INPUT_STATE";
            Data = muted ? "MUTED" : "UNMUTED";
        }
    }
}
