using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Represents a contract for accessing WCFSignalRService based Push Notifications to applications and UI agents (UI Desktop, upto the group to use it how they see fit)
    /// </summary>
    public interface ISignalRServiceProvider
    {
        /// <summary>
        /// Validate the `dynamicClientId` is valid for the `SignalRTopic`. Returns true if X-Header ClientID had null value.
        /// </summary>
        /// <param name="dynamicClientID">Existing ClientID via SignalR.</param>
        /// <param name="topics">Topics being subscribed to.</param>
        /// <returns>bool</returns>
        bool AuthorizeEventTopics(string dynamicClientID, IEnumerable<SignalRTopic> topics);

        /// <summary>
        /// Deauthorize SignalRTopic access with an existing ClientID.
        /// </summary>
        /// <param name="dynamicClientID">Existing ClientID via SignalR.</param>
        /// <param name="topics">Topics being subscribed to.</param>
        /// <returns>bool</returns>
        bool DeauthorizeEventTopics(string dynamicClientID, IEnumerable<SignalRTopic> topics);

        /// <summary>
        /// Call to get a new session response, currently returns a ClientID, EventSessionToken, and ExpiresIn time.
        /// </summary>
        /// <param name="dynamicClientID">Existing ClientID via SignalR.</param>
        /// <param name="topics">Topics being subscribed to.</param>
        /// <returns>SignalRNewSessionResponse</returns>
        SignalRNewSessionResponse NewSession(string dynamicClientID, IEnumerable<SignalRTopic> topics);
    }
}
