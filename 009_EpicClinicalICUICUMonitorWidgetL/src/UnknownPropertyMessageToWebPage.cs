/*
 * Outgoing error for a property name that was not recognized. It echoes the caller's correlation
 * id, and a name such as volumeX gives the text Unknown property: volumeX.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class UnknownPropertyMessageToWebPage : ECALMessageToWebPage
    {
        public UnknownPropertyMessageToWebPage(string correlationid, string unknownProperty) : base()
        {
            Type = "epic.unknown_property";
            CorrelationId = correlationid;
            ErrorMessage = "Unknown property: " + unknownProperty;
        }

        [JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage { get; set; }
    }
}
