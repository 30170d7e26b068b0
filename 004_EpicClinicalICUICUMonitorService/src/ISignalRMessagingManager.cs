using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System;
using System.Collections.Generic;

using DorroRio.Services.SignalR;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Represents a contract for the messaging manager that provides methods for handling communication with the Hyperspace SignalR Server
    /// </summary>
    internal interface ISignalRMessagingManager
    {
        /// <summary>
        /// Whether the manager has made a successful connection and has valid tokens to publish/subscribe
        /// </summary>
        bool ConnectionReady { get; }

        /// <summary>
        /// Event to subscribe which will fire when messages fail
        /// </summary>
        event EventHandler<MessagingManagerFailedEventArgs> MessageFailed;
		
		/// <summary>
		/// Clears audit trail of all subscribers for every topic
		/// </summary>
		void ClearActiveSubscriptions();

        /// <summary>
        /// Destroy this messaging manager so that the unmanaged resources are freed and events are unsubscribed so that garbage collection can work
        /// </summary>
        void Destroy();

        /// <summary>
        /// Called when there is a clientid/eventsession or connection change. Causes both clientid and eventsession tokens to be reset for subsequent publishes/subscribes.
        /// </summary>
        void Reset(ISignalRAppClient signalRAppClient, string eventSessionToken);

        /// <summary>
        /// Caches a work unit to be executed if/when the connection to SignalR is successfully established
        /// </summary>
        /// <param name="workUnit"></param>
        void CacheWorkUnit(SignalRWorkUnit workUnit);

        /// <summary>
        /// This method is used to run cached work units after a successful connection has been established
        /// </summary>
        void ExecuteCachedWorkUnits();

        /// <summary>
        /// Call this method to save a subscribe operation only for the CURRENT userManager/instance so that a cached SignalR subscription is properly accounted for in the Subscription manager. 
        /// Usually, this is only called in the context of a SignalR subscription that fails due to clientId mismatch and needs to be cached so:
        /// 1) We still know we have a SIGNALR subscription.
        /// 2) After we reconnect, we clear all subscriptions which also triggers a resubscribe API call on our part.
        /// </summary>
        /// <param name="topics"></param>
        /// <param name="consumer"></param>
        void CacheSubscriptions(List<SignalRTopic> topics, SignalRConsumer consumer);

        /// <summary>
        /// Publishes an event to the given topic using the signalr server
        /// </summary>
        /// <param name="topic"></param>
        /// <param name="eventType"></param>
        /// <param name="data"></param>
        /// <param name="timeoutInMs"></param>
        /// <returns></returns>
        bool Publish(SignalRTopic topic, string eventType, IAppEvent data, int timeoutInMs);

        /// <summary>
        /// Publishes an event to the given topics using the signalr server
        /// </summary>
        /// <param name="topics"></param>
        /// <param name="eventType"></param>
        /// <param name="data"></param>
        /// <param name="timeoutInMs"></param>
        /// <returns></returns>
        bool PublishMultiple(List<SignalRTopic> topics, string eventType, IAppEvent data, int timeoutInMs);

        /// <summary>
        /// Subscribes the consumer to the given topic
        /// </summary>
        /// <param name="topic"></param>
        /// <param name="consumer"></param>
        /// <param name="timeoutInMs"></param>
        /// <returns></returns>
        bool Subscribe(SignalRTopic topic, SignalRConsumer consumer, int timeoutInMs);

        /// <summary>
        /// Subscribes the consumer to the given topic
        /// </summary>
        /// <param name="topics"></param>
        /// <param name="consumer"></param>
        /// <param name="timeoutInMs"></param>
        /// <returns></returns>
        bool SubscribeMultiple(List<SignalRTopic> topics, SignalRConsumer consumer, int timeoutInMs);

        /// <summary>
        /// Unsubscribes the consumer from the given topic
        /// </summary>
        /// <param name="topic"></param>
        /// <param name="consumer"></param>
        /// <param name="timeoutInMs"></param>
        /// <returns></returns>
        bool Unsubscribe(SignalRTopic topic, SignalRConsumer consumer, int timeoutInMs);

        /// <summary>
        /// Unsubscribes the consumer from the given topics
        /// </summary>
        /// <param name="topics"></param>
        /// <param name="consumer"></param>
        /// <param name="timeoutInMs"></param>
        /// <returns></returns>
        bool UnsubscribeMultiple(List<SignalRTopic> topics, SignalRConsumer consumer, int timeoutInMs);

        /// <summary>
        /// Determines if there are any pending publish operations for the topic/eventType combination
        /// </summary>
        /// <param name="topic"></param>
        /// <param name="eventType"></param>
        /// <returns></returns>
        bool IsPublishPending(SignalRTopic topic, string eventType);

        /// <summary>
        /// Returns all the pending publish operations
        /// </summary>
        /// <returns></returns>
        List<SignalRWorkUnit> GetPendingPublishOperations();

        /// <summary>
        /// Determines if there are any pending subscribe operations for the topic/consumer combination
        /// </summary>
        /// <param name="topic"></param>
        /// <param name="consumer"></param>
        /// <returns></returns>
        bool IsSubscribePending(SignalRTopic topic, SignalRConsumer consumer);

        /// <summary>
        /// Returns all the pending subscribe operations
        /// </summary>
        /// <returns></returns>
        List<SignalRWorkUnit> GetPendingSubscribeOperations();

        /// <summary>
        /// Determines if there are any pending unsubscribe operations for the topic/consumer combination
        /// </summary>
        /// <param name="topic"></param>
        /// <param name="consumer"></param>
        /// <returns></returns>
        bool IsUnsubscribePending(SignalRTopic topic, SignalRConsumer consumer);

        /// <summary>
        /// Returns all the pending unsubscribe operations
        /// </summary>
        /// <returns></returns>
        List<SignalRWorkUnit> GetPendingUnsubscribeOperations();

        /// <summary>
        /// Checks if a consumer is subscribed to any topics
        /// Returns true if the topic/consumer pair exists OR if the operation is a currently pending subscribe, false otherwise
        /// </summary>
        /// <param name="consumer"></param>
        /// <param name="topic"></param>
        /// <param name="onlyCheckConsumerIdentifier"></param>
        /// <returns></returns>
        bool IsConsumerSubscribedForGivenTopic(SignalRConsumer consumer, SignalRTopic topic, bool onlyCheckConsumerIdentifier);

        /// <summary>
        /// Gets a collection of subscribed consumers for any topic
        /// This method will return both currently subscribed consumers AND any pending subscribe attempts
        /// </summary>
        /// <returns></returns>
        List<SignalRConsumer> GetSubscribedConsumersForAnyTopic();

        /// <summary>
        /// Gets a collection of subscribed consumers for the given topic
        /// This method will return both currently subscribed consumers AND any pending subscribe attempts
        /// </summary>
        /// <param name="topic"></param>
        /// <returns></returns>
        List<SignalRConsumer> GetSubscribedConsumersForGivenTopic(SignalRTopic topic);

        /// <summary>
        /// Gets a collection of subscribed topics for any consumer
        /// This method will return both currently subscribed topics AND any pending subscribe attempts
        /// </summary>
        /// <returns></returns>
        List<SignalRTopic> GetSubscribedTopicsForAnyConsumer();

        /// <summary>
        /// Gets a collection of subscribed topics for a given consumer
        /// This method will return both currently subscribed topics AND any pending subscribe attempts
        /// </summary>
        /// <param name="consumer"></param>
        /// <returns></returns>
        List<SignalRTopic> GetSubscribedTopicsForGivenConsumer(SignalRConsumer consumer);
    }
}
