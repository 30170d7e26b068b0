/*
 * Outgoing answer to a property request. It carries the property name and its value as strings and
 * reuses the request's correlation id in place of the generated one.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class PropertyRequestResponseToWebPage : ECALMessageToWebPage
    {
        public PropertyRequestResponseToWebPage(string correlationId, string property, string value) : base()
        {
            Type = "epic.request_response";
            CorrelationId = correlationId;
            Property = property;
            Value = value;
        }

        [JsonProperty(PropertyName = "property")]
        public string Property { get; set; }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }
    }
}
