/*
 * Outgoing reply to initialization. It gives the page a session ID and echoes the request's
 * correlation id over the one the base constructor generated.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class InitializeResponseToWebPage : ECALMessageToWebPage
    {
        [JsonProperty(PropertyName = "sessionID")]
        public string SessionID { get; set; }

        public InitializeResponseToWebPage(string correlationID, string sessionID) : base()
        {
            Type = "epic.initialize_response";
            CorrelationId = correlationID;
            SessionID = sessionID;
        }
    }
}
