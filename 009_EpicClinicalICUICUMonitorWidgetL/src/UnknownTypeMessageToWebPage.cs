/*
 * Outgoing error for a message type that was not recognized. It echoes the caller's correlation id
 * and builds its text as Unknown type: followed by that type.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class UnknownTypeMessageToWebPage : ECALMessageToWebPage
    {
        public UnknownTypeMessageToWebPage(string correlationid, string unknownType) : base()
        {
            Type = "epic.unknown_type";
            CorrelationId = correlationid;
            ErrorMessage = "Unknown type: " + unknownType;
        }

        [JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage { get; set; }
    }
}
