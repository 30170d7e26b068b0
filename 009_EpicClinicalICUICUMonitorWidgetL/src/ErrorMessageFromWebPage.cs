/*
 * Incoming error report from the page: an error text and a suggested action, both strings,
 * alongside the shared fields.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class ErrorMessageFromWebPage : ECALMessageFromWebPage
    {
        [JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage { get; set; }

        [JsonProperty(PropertyName = "suggestedAction")]
        public string SuggestedAction { get; set; }
    }
}
