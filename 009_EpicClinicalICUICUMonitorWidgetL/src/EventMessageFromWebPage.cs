/*
 * Incoming notification from the page carrying a single free-text event message.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class EventMessageFromWebPage : ECALMessageFromWebPage
    {
        [JsonProperty(PropertyName = "eventMessage")]
        public string EventMessage { get; set; }
    }
}
