/*
 * Holds the fixed strings used to talk to the client application's subscription hub: mode values,
 * the websocket channel type, the JSON media type, and the form keys for subscription requests.
 * Two lookup tables translate between HyperdriveEvent values and their wire names, one in each
 * direction, and AllSubEvents joins every name into one comma-separated list. LogMessage adds a
 * common prefix to every entry, so entries from this integration can be picked out of the
 * application log.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    internal static class HyperdriveConstants
    {
        internal const string HD_SUB_COMM_TYPE_WEBSOCKET = "websocket";
        internal const string HD_SUB_MODE = "subscribe";
        internal const string HD_UNSUB_MODE = "unsubscribe";
        internal const string HD_DENIED_MODE = "denied";

        internal const string HD_COMMAND_REQUEST_CONTENT_MEDIA_TYPE = @"application/json";

        /// <summary>
        /// Each request property maps to its form key. Indexer lookup throws KeyNotFoundException
        /// for any SubscriptionRequestPropertyNames value not listed here.
        /// </summary>
        internal static readonly Dictionary<SubscriptionRequestPropertyNames, string> SubPropertyNames = new Dictionary<SubscriptionRequestPropertyNames, string>()
        {
            { SubscriptionRequestPropertyNames.Mode, "hub.mode" },
            { SubscriptionRequestPropertyNames.Topic, "hub.topic" },
            { SubscriptionRequestPropertyNames.Events, "hub.events" },
            { SubscriptionRequestPropertyNames.CommunicationType, "hub.channel.type" },
            { SubscriptionRequestPropertyNames.CommunicationEndpoint, "hub.channel.endpoint" }
        };

        /// <summary>
        /// This table and SubEventTypes must stay exact inverses. An event added to only one of
        /// them could be turned into a wire name but not recognised when it comes back, or the
        /// reverse.
        /// </summary>
        internal static readonly Dictionary<HyperdriveEvent, string> SubEventNames = new Dictionary<HyperdriveEvent, string>()
        {
            { HyperdriveEvent.Logout, "userlogout" },
            { HyperdriveEvent.Secured, "userhibernate" },
            { HyperdriveEvent.Shutdown, "com.epic.shutdown" },
            { HyperdriveEvent.InactivityTimerReset, "com.epic.resettimeout" },
            { HyperdriveEvent.PatientOpen, "com.epic.Patient-open" },
            { HyperdriveEvent.PatientOpenInternal, "com.epic.Patient-open.internal" },
            { HyperdriveEvent.PatientClose, "com.epic.Patient-close" },
            { HyperdriveEvent.MoveHyperdriveWindow, "com.epic.movemainwindow" },
            { HyperdriveEvent.Login, "com.epic.userlogin" },
            { HyperdriveEvent.LoginWithToken, "com.epic.getauthtoken" },
            { HyperdriveEvent.MarkAsReviewed, "com.epic.markAsReviewed" },
            { HyperdriveEvent.SyncError, "syncerror" },
            { HyperdriveEvent.UserContextChanged, "com.epic.userContextChange" }
        };

        /// <summary>
        /// The default string comparer makes lookups case-sensitive, so an incoming name must match
        /// exactly: "com.epic.patient-open" would not be found.
        /// </summary>
        internal static readonly Dictionary<string, HyperdriveEvent> SubEventTypes = new Dictionary<string, HyperdriveEvent>()
        {
            { "userlogout", HyperdriveEvent.Logout },
            { "userhibernate", HyperdriveEvent.Secured },
            { "com.epic.shutdown", HyperdriveEvent.Shutdown },
            { "com.epic.resettimeout", HyperdriveEvent.InactivityTimerReset },
            { "com.epic.Patient-open", HyperdriveEvent.PatientOpen },
            { "com.epic.Patient-open.internal", HyperdriveEvent.PatientOpenInternal },
            { "com.epic.Patient-close", HyperdriveEvent.PatientClose },
            { "com.epic.movemainwindow", HyperdriveEvent.MoveHyperdriveWindow },
            { "com.epic.userlogin", HyperdriveEvent.Login },
            { "com.epic.getauthtoken", HyperdriveEvent.LoginWithToken },
            { "com.epic.markAsReviewed", HyperdriveEvent.MarkAsReviewed },
            { "syncerror", HyperdriveEvent.SyncError },
            { "com.epic.userContextChange", HyperdriveEvent.UserContextChanged }
        };

        /// <summary>
        /// Recomputed on every read. The order follows Dictionary enumeration, which Dictionary
        /// does not guarantee, so callers should not rely on the position of any name.
        /// </summary>
        internal static string AllSubEvents => string.Join(",", SubEventNames.Values);

        /// <summary>
        /// Severity defaults to Information, and every entry is written as an Application log
        /// entry.
        /// </summary>
        internal static void LogMessage(string message, TraceEventType severity = TraceEventType.Information)
        {
            Logging.MessageLogging.Log("Hyperdrive Integration: " + message, severity, Logging.LogEntryType.Application);
        }
    }
}
