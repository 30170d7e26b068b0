/*
 * Command that sets the output volume, sending the integer as text; for example, 75 becomes 75.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class SetOutputVolumeMessage : CommandMessageToWebPage
    {
        public SetOutputVolumeMessage(int volume) : base()
        {
            Command = "SET_AUDIO_OUTPUT_VOLUME";
            Data = volume.ToString();
        }
    }
}
