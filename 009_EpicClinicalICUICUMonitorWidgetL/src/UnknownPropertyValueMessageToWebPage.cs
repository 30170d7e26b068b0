/*
 * Outgoing error for an unrecognized property value. It echoes the caller's correlation id, and
 * value 150 for property volume reads Unknown value: 150 for property: volume.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class UnknownPropertyValueMessageToWebPage : ECALMessageToWebPage
    {
        public UnknownPropertyValueMessageToWebPage(string correlationid, string property, string unknownValue) : base()
        {
            Type = "epic.unknown_property_value";
            CorrelationId = correlationid;
            ErrorMessage = "Unknown value: " + unknownValue + " for property: " + property;
        }

        [JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage { get; set; }
    }
}
