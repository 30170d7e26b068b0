/*
 * Incoming request from the page asking for the current value of one named property.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class RequestPropertyValueMessageFromWebPage : ECALMessageFromWebPage
    {
        [JsonProperty(PropertyName = "property")]
        public string Property { get; set; }
    }
}
