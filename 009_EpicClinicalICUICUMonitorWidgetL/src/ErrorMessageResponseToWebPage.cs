/*
 * Outgoing acknowledgement of a page error. The constructor overwrites the generated correlation
 * id with the caller's so the reply matches the original, and it adds an error text.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class ErrorMessageResponseToWebPage : ECALMessageToWebPage
    {
        public ErrorMessageResponseToWebPage(string correlationid, string errorMessage) : base()
        {
            Type = "epic.error_received";
            CorrelationId = correlationid;
            ErrorMessage = errorMessage;
        }

        [JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage { get; set; }
    }
}
