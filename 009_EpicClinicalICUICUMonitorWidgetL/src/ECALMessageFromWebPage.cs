/*
 * Common JSON fields shared by the incoming page messages here: a type string, a correlation id
 * that replies echo back, and a client ID.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class ECALMessageFromWebPage : JSONObjectBase
    {
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "correlationId")]
        public string CorrelationId { get; set; }

        [JsonProperty(PropertyName = "clientID")]
        public string ClientId { get; set; }
    }
}
