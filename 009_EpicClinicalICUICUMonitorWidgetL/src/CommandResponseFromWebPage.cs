/*
 * Incoming JSON reply to a command, carrying the affected property and its resulting value as
 * strings.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class CommandResponseFromWebPage : ECALMessageFromWebPage
    {
        [JsonProperty(PropertyName = "property")]
        public string Property { get; set; }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }
    }
}
