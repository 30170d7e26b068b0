using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
	/// <summary>
	/// Contract for managaging consumer subscriptions for SignalR Push Notifications. 
	/// </summary>
	internal interface ISignalRSubscriptionManager
	{
		/// <summary>
		/// Clears audit trail of all subscribers for every topic
		/// </summary>
		void ClearActiveSubscriptions();

		/// <summary>
		/// Destroy this subscription manager so that the unmanaged resources are freed, and the static pending task queue is totally emptied
		/// </summary>
		void Destroy();

		/// <summary>
		/// Adds a subscription to the consumption bookkeeping.  This call is effectively a no op if the topic and consumer are already in our "checkbook". 
		/// </summary>
		/// <param name="topic"></param>
		/// <param name="consumer"></param>
		/// <returns></returns>
		bool AddSubscription(SignalRTopic topic, SignalRConsumer consumer);

		/// <summary>
		/// Removes a subscription from the consumption bookkeeping.  This call is effectively a no op if the topic or consumer are not present in our bookkeeping. 
		/// </summary>
		/// <param name="topic"></param>
		/// <param name="consumer"></param>
		/// <returns></returns>
		bool RemoveSubscription(SignalRTopic topic, SignalRConsumer consumer);

		/// <summary>
		/// Checks if a consumer is subscribed to any topics
		/// </summary>
		/// <param name="consumer"></param>
		/// <returns></returns>
		bool IsConsumerSubscribedForAnyTopic(SignalRConsumer consumer);

		/// <summary>
		/// Checks if a consumer is subscribing to any topics
		/// Returns true if the topic/consumer pair exists OR if the operation is a currently pending subscribe, false otherwise
		/// </summary>
		/// <param name="consumer"></param>
		/// <param name="topic"></param>
		/// <param name="onlyCheckConsumerIdentifier"></param>
		/// <returns></returns>
		bool IsConsumerSubscribedForGivenTopic(SignalRConsumer consumer, SignalRTopic topic, bool onlyCheckConsumerIdentifier);

		/// <summary>
		/// Checks if a topic is subscribed for any consumers
		/// </summary>
		/// <param name="topic"></param>
		/// <returns></returns>
		bool IsTopicSubscribedForAnyConsumer(SignalRTopic topic);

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
