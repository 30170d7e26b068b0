/*
 * Pairs a numeric message ID with an untyped payload received from the communicator.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class CommunicatorReceivedMessage
    {
        public int MessageID { get; set; }
        public object Message { get; set; }
    }
}
