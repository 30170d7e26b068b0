/*
 * Incoming JSON shape for a failed command: the property involved, a text meant for the user and a
 * detailed text, on top of the shared message fields.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class CommandErrorResponseFromWebPage : ECALMessageFromWebPage
    {
        [JsonProperty(PropertyName = "property")]
        public string Property { get; set; }

        [JsonProperty(PropertyName = "userErrorMessage", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string UserErrorMessage { get; set; }

        [JsonProperty(PropertyName = "detailedErrorMessage")]
        public string DetailedErrorMessage { get; set; }
    }
}
