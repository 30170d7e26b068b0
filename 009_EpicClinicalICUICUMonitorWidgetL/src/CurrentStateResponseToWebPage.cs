/*
 * Outgoing reply to a state update. It swaps the random correlation id made by the base
 * constructor for the caller's, and carries an integration state plus an array of property/value
 * pairs.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class CurrentStateResponseToWebPage : ECALMessageToWebPage
    {

        public CurrentStateResponseToWebPage(string correlationId, string integrationState, PropertyValuePair[] properties) : base()
        {
            Type = "epic.current_state_update_response";
            CorrelationId = correlationId;
            IntegrationState = integrationState;
            Data = properties;
        }

        [JsonProperty(PropertyName = "integrationState")]
        public string IntegrationState { get; set; }

        [JsonProperty(PropertyName = "data")]
        public PropertyValuePair[] Data { get; set; }
    }
}
