/*
 * Outgoing reply naming an action that was not recognized, with an error text. It replaces the
 * generated correlation id with the one passed in, so a null argument leaves the id null and
 * ToString then omits it.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class ErrorMessageUnknownAction : ECALMessageToWebPage
    {
        public ErrorMessageUnknownAction(string correlationid, string errorMessage, string unknownAction) : base()
        {
            Type = "epic.error_unknownaction";
            CorrelationId = correlationid;
            ErrorMessage = errorMessage;
            UnknownAction = unknownAction;
        }

        [JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage { get; set; }

        [JsonProperty(PropertyName = "unknownAction")]
        public string UnknownAction { get; set; }
    }
}
