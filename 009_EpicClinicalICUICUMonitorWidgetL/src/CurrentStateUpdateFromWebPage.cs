/*
 * Incoming state update from the page: an integration state string and an array of property/value
 * pairs.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class CurrentStateUpdateFromWebPage : ECALMessageFromWebPage
    {
        [JsonProperty(PropertyName = "integrationState")]
        public string IntegrationState { get; set; }

        [JsonProperty(PropertyName = "data")]
        public PropertyValuePair[] Data { get; set; }
    }
}
