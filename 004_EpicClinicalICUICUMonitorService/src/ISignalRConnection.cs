using DorroRio.Services.SignalR;
using Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent;
using System;
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Method set for the Epic Monitor implementation of a SignalR utility/connection class. So we can use a mock and test our logic around handling SignalR event responses without actually needing to launch the SignalR hub
    /// </summary>
    public interface ISignalRConnection
    {
        /// <summary>
        /// Callers should check this before publishing or subscribing.
        /// </summary>
        bool ConnectionReady { get; }

        string DynamicClientID { get; set; }

        System.Action ReceivingEventsStatusChanged { get; set; }

        void Destroy();

        /// <summary>
        /// Starts the connection for the given user. Returns whether it succeeded.
        /// </summary>
        bool StartConnection(string newUserID);

        /// <summary>
        /// Set preserveTopics to keep the topic subscriptions so they can be restored on the next
        /// StartConnection.
        /// </summary>
        bool StopConnection(bool preserveTopics = false);

        /// <summary>
        /// Each call waits up to timeoutInMs milliseconds. A false return means failure or timeout.
        /// </summary>
        bool Publish(SignalRTopic topic, string eventType, IAppEvent data, int timeoutInMs);

        bool PublishMultiple(List<SignalRTopic> topics, string eventType, IAppEvent data, int timeoutInMs);

        bool Subscribe(SignalRTopic topic, SignalRConsumer consumer, int timeoutInMs);

        bool SubscribeMultiple(List<SignalRTopic> topics, SignalRConsumer consumer, int timeoutInMs);

        bool Unsubscribe(SignalRTopic topic, SignalRConsumer consumer, int timeoutInMs);

        bool UnsubscribeMultiple(List<SignalRTopic> topics, SignalRConsumer consumer, int timeoutInMs);

        /// <summary>
        /// Set onlyCheckConsumerIdentifier to match consumers by identifier alone instead of by
        /// full equality.
        /// </summary>
        bool IsConsumerSubscribedToTopic(SignalRConsumer consumer, SignalRTopic topic, bool onlyCheckConsumerIdentifier);

        List<SignalRConsumer> GetConsumers();

        List<SignalRConsumer> GetConsumersForTopic(SignalRTopic topic);

        List<SignalRTopic> GetTopics();

        List<SignalRTopic> GetTopicsForConsumer(SignalRConsumer consumer);
    }
}
