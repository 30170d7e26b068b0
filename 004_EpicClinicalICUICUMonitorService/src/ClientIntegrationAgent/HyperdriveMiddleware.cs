using Epic.Clinical.ICU.ICUMonitor.Utilities;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent {
    /// <summary>
    /// Class that holds the data sent from Hyperspace on Hyperdrive startup
    /// </summary>
    public class HyperdriveInstance : JSONObjectBase {
        /// <summary>
        /// The URL to call back to hyperdrive on
        /// </summary>

        [JsonProperty(PropertyName = "url")]
        public string Url;

        /// <summary>
        /// The topic to monitor for changes (typically includes the Hyperspace Workstation ID)
        /// </summary>

        [JsonProperty(PropertyName = "topic")]
        public string Topic;

        /// <summary>
        /// The setting for what environment the Hyperspace instance is running in - e.g. 'Production' or 'Playground'
        /// </summary>

        [JsonProperty(PropertyName = "environment")]
        public string Environment;

        /// <summary>
        /// The time zone that the Hyperspace instance is configured for - we may need to convert the times returned in messages if our monitor is running in a different time zone
        /// </summary>

        [JsonProperty(PropertyName = "timezone")]
        public string Timezone;

        /// <summary>
        /// The customer ID of the site - we will get this in messages sent to us so that we can verify that users are connecting to the appropriate site
        /// </summary>

        [JsonProperty(PropertyName = "customerId")]
        public string CustomerId;

        /// <summary>
        /// Whether Hyperdrive was started initially (true) or if the process was already running (false)
        /// </summary>

        [JsonProperty(PropertyName = "isNew")]
        public bool IsNew;
    }

    
    /// <summary>
    ///  Class that holds a notification Object.  Only one notification is allowed per changed event
    /// </summary>
    public class Notification : JSONObjectBase {

        /// <summary>
        /// The timestamp of when the event occured.
        /// </summary>
        [JsonProperty(PropertyName = "timestamp")]
        public string Timestamp { get; set; }

        /// <summary>
        /// A Guid that represents the event. This can be an API parameter that Hyperdrive processes and provides to the client unchanged
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// The event details object that contains more information about exactly what changed in Hyperspace
        /// </summary>
        [JsonProperty(PropertyName = "event")]
        public NotificationEvent Event { get; set; }

        /// <summary>
        /// Exactly two fractional-second digits are required, for example "2024-01-05T13:07:42.50";
        /// a timestamp with three digits or an offset fails to parse.
        /// </summary>
        public static readonly string TimeStampFormat = "yyyy-MM-ddTHH:mm:ss.ff";

        public DateTime GetTimeStamp() {
            // A null culture uses the current thread culture, and ParseExact throws on a null or
            // mismatched Timestamp instead of returning a default.
            return DateTime.ParseExact(Timestamp, TimeStampFormat, null);
        }
    }
    
    /// <summary>
    ///  Class that holds a notification event.
    /// </summary>
    public class NotificationEvent : JSONObjectBase {
        /// <summary>
        /// The topic of the event being called. This is the same value given with the subscription request
        /// See <see cref="HyperdriveConstants"/> for more details.
        /// </summary>
        [JsonProperty(PropertyName = "hub.topic")]
        public string Topic { get; set;}

        /// <summary>
        /// The name of the event that triggered the callback
        /// See <see cref="HyperdriveConstants"/> for more details.
        /// </summary>
        [JsonProperty(PropertyName = "hub.event")]
        public string EventName { get; set;}

        /// <summary>
        /// One or more events occurring in the topic that triggered the callback
        /// See <see cref="HyperdriveConstants"/> for more details.
        /// </summary>
        [JsonProperty(PropertyName = "context")]
        public JToken[] Context { get;set; }

        /// <summary>
        /// A helper property to get the EventName as a HyperdriveEvent
        /// </summary>
        public HyperdriveEvent EventType {
            // The sub-event table is checked before enum parsing, so an event name listed there
            // never falls through to a plain enum value.
            get {
                //Special case: Some event names translate to more than one sub event
                if (HyperdriveConstants.SubEventTypes.ContainsKey(EventName))
                    return HyperdriveConstants.SubEventTypes[EventName];
                // Names that are neither mapped nor a HyperdriveEvent member yield None rather
                // than throwing.
                if (MonitorUtilities.TryParseEnum(EventName, out HyperdriveEvent result))
                    return result;
                return HyperdriveEvent.None;
            }
        }
    }

    /// <summary>
    /// Holds the hub subscription fields, which all travel as strings, LeaseSeconds included.
    /// </summary>
    public class SubscriptionResponse : JSONObjectBase {
        /// <summary>
        /// The subscription mode, either subscribe or unsubscribe from the url
        /// </summary>
        [JsonProperty(PropertyName = "hub.mode")]
        public string Mode { get; set; }

        /// <summary>
        /// The topic that must have changes in order for callbacks to be executed
        /// See <see cref="HyperdriveConstants"/> for more details.
        /// </summary>
        [JsonProperty(PropertyName = "hub.topic")]
        public string Topic { get; set; }

        /// <summary>
        /// A list of events to monitor (optional)
        /// </summary>
        [JsonProperty(PropertyName = "hub.events")]
        public string Events { get; set; }

        /// <summary>
        /// How long to keep the subscription active before renewing
        /// </summary>
        [JsonProperty(PropertyName = "hub.lease_seconds")]
        public string LeaseSeconds { get; set; }

        /// <summary>
        /// The reason the subscription response to return. Only provided for certain error cases.
        /// </summary>
        [JsonProperty(PropertyName = "hub.reason")]
        public string Reason { get; set; }
    }
}
