/*
 * Incoming initialize request. When the allowLocalVideo key is missing, deserialization fills in
 * false instead of leaving it unset.
 */
using System.ComponentModel;
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class InitializeMessageFromWebPage : ECALMessageFromWebPage
    {
        [DefaultValue(false)]
        [JsonProperty(PropertyName = "allowLocalVideo", DefaultValueHandling = DefaultValueHandling.Populate)]
        public bool AllowLocalVideo { get; set; }
    }
}
