using Epic.Clinical.ICU.ICUMonitor.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
  /// <summary>
  /// This is a manager class that keeps track of websocket subscriptions made by the local work queue
  /// </summary>
  internal class SignalRSubscriptionManager : ISignalRSubscriptionManager
  {
    /// <summary>
    /// This dictionary contains all of the topics that each consumer is subscribed to.  Stored like this allows the manager to quickly
    /// determine whether a consumer is subscribed to _any_ topic, since the local system can no longer be subscribed to a topic if 
    /// nobody on the work queue is subscribed
    /// </summary>
    private Dictionary<SignalRConsumer, List<SignalRTopic>> _subscribedTopicsByConsumer { get; set; }

    /// <summary>
    /// This dictionary contains all of the consumers who are listening to each topic.  Stored like this allows the manager to quickly
    /// determine whether a topic is subscribed by _any_ consumer, since no one will be subscribed to a topic if it has no active listeners.
    /// In the opposite direction, this also allows it to quickly decide wheter to pass a received message on to its consumers.
    /// </summary>
    private Dictionary<SignalRTopic, List<SignalRConsumer>> _consumersBySubscribedTopic { get; set; }

    /// <summary>
    /// Lock subscription modifications
    /// </summary>
    private object _subscriptionLock = new object();

    #region Lifecycle

    /// <summary>
    /// Create a manager with no subscriptions
    /// </summary>
    public SignalRSubscriptionManager()
    {
      // Both dictionaries must always be changed together so that each consumer-to-topic pair
      // appears in both or in neither; the add and remove methods keep that rule under
      // _subscriptionLock.
      _subscribedTopicsByConsumer = new Dictionary<SignalRConsumer, List<SignalRTopic>>();
      _consumersBySubscribedTopic = new Dictionary<SignalRTopic, List<SignalRConsumer>>();
    }

    /// <summary>
    /// Clear all of the subscriptions currently held by the manager
    /// </summary>
    public void ClearActiveSubscriptions()
    {
      // this is used when something establishes a new SignalR session and we have to basically start our subscriptions over
      lock (_subscriptionLock)
      {
        foreach (SignalRConsumer consumer in _subscribedTopicsByConsumer.Keys)
        {
          // This clears each consumer's topic list before the dictionary itself, so any caller still
          // holding a list it got from here sees it empty. Like the add and remove methods, this
          // method runs under _subscriptionLock.
          _subscribedTopicsByConsumer[consumer].Clear();
        }
        _subscribedTopicsByConsumer.Clear();

        // The reverse index is reset the same way, so that neither direction keeps a stale half of a
        // subscription.
        foreach (SignalRTopic topic in _consumersBySubscribedTopic.Keys)
        {
          _consumersBySubscribedTopic[topic].Clear();
        }
        _consumersBySubscribedTopic.Clear();
      }
    }

    /// <summary>
    /// Public destructor - must be called when shutting down the manager to clear the dictionaries
    /// </summary>
    public void Destroy()
    {
      // After this both fields are null. AddSubscription and RemoveSubscription then return false,
      // and the query methods return empty or false because of their null-conditional checks.
      _subscribedTopicsByConsumer.Clear();
      _subscribedTopicsByConsumer = null;

      _consumersBySubscribedTopic.Clear();
      _consumersBySubscribedTopic = null;
    }
    #endregion

    #region PublicMethods
    /// <summary>
    /// This method is used by the workqueue processor to inform the manager that a consumer wishes to subscribe to the given Topic
    /// </summary>
    public bool AddSubscription(SignalRTopic topic, SignalRConsumer consumer)
    {

      // These checks run before the lock is taken. Inside the lock the ?. operators cover the case
      // where Destroy runs in between.
      if (_subscribedTopicsByConsumer == null)
      {
        return false;
      }

      if (_consumersBySubscribedTopic == null)
      {
        return false;
      }
      // The last branch to run decides the result. A consumer or topic seen for the first time
      // takes an Add branch that sets retValue to true, as the branches for known keys do.
      bool retValue = false;

      lock (_subscriptionLock)
      {
        // if this consumer is not already present in the get-topics-for-consumer dictionary, we instantiate them with a new list containing our new topic
        if (_subscribedTopicsByConsumer?.ContainsKey(consumer) == false)
        {
          // A new consumer starts with a one-item list. The Count > 0 test below depends on lists
          // never being left empty, which RemoveSubscription ensures by deleting a key once its
          // list drains.
          _subscribedTopicsByConsumer.Add(consumer, new List<SignalRTopic> { topic });
          retValue = true;
        }
        // otherwise...
        else if (_subscribedTopicsByConsumer?.ContainsKey(consumer) == true && _subscribedTopicsByConsumer?[consumer]?.Count > 0)
        {
          try
          {
            // ...add the target topic to their list, assuming they already have one...
            _subscribedTopicsByConsumer[consumer].Add(topic);
            retValue = true;
          }
          catch (Exception ex)
          {
            SignalRLogging.LogError("AddSubscription", String.Format("Error occurred adding topic {0} to consumer {1} in {2}: {3}",
                  topic, consumer, nameof(_subscribedTopicsByConsumer), ex.Message));
            retValue = false;
          }
        }
        // if the consumer is in the dictionary, but has no list...well, something is wrong; so just don't do anything and the consumer will just
        // never get any messages forwarded to them
        else
        {
          SignalRLogging.LogError("AddSubscription", String.Format("Could not add topic {0} to consumer {1} in {2}", topic, consumer, nameof(_subscribedTopicsByConsumer)));
          retValue = false;
        }

        // if this topic is not already present in the get-consumers-for-topic dictionary, then we instantiate a new list with the target consumer in it
        if (_consumersBySubscribedTopic?.ContainsKey(topic) == false)
        {
          // This mirrors the consumer-side insert so that message routing by topic finds the
          // consumer.
          _consumersBySubscribedTopic.Add(topic, new List<SignalRConsumer>() { consumer });
          retValue = true;
        }
        // otherwise...
        else if (_consumersBySubscribedTopic?.ContainsKey(topic) == true && _consumersBySubscribedTopic?[topic]?.Count > 0)
        {
          try
          {
            // ...we just plop the target consumer into the topic's list so that any messages that arrive for that topic know to pass it along to the target consumer
            _consumersBySubscribedTopic[topic].Add(consumer);
            retValue = true;
          }
          catch (Exception ex)
          {
            SignalRLogging.LogError("AddSubscription", String.Format("Error occurred adding topic {0} to consumer {1} in {2}: {3}",
                  topic, consumer, nameof(_consumersBySubscribedTopic), ex.Message));
            retValue = false;
          }
        }
        // as above, if the topic has somehow made it into the dictionary, but doesn't have a list...then something is wroing, so we'll just
        // not do anything, leaving the possibility that we never receive a message to pass along on to the consumer
        else
        {
          SignalRLogging.LogError("AddSubscription", String.Format("Could not add topic {0} to consumer {1} in {2}", topic, consumer, nameof(_consumersBySubscribedTopic)));
          retValue = false;
        }
      }
      return retValue;
    }

    /// <summary>
    /// This method is used by the workqueue processor to inform the manager that a consumer wishes to stop receiving information about the given Topic
    /// </summary>
    public bool RemoveSubscription(SignalRTopic topic, SignalRConsumer consumer)
    {

      if (_subscribedTopicsByConsumer == null)
      {
        return false;
      }

      if (_consumersBySubscribedTopic == null)
      {
        return false;
      }
      bool retValue = false;

      lock (_subscriptionLock)
      {
        // if the work queue has asked us to remove a given consumer's subscription to a given topic, we first want to make sure that the
        // consumer is actually in the get-topics-for-consumer dictionary
        if (_subscribedTopicsByConsumer?.ContainsKey(consumer) == true && _subscribedTopicsByConsumer?[consumer]?.Count > 0)
        {
          try
          {
            // ...remove the topic from the consumer's list...
            _subscribedTopicsByConsumer[consumer].Remove(topic);
            // ...and if the list is empty after removing the topic, then the consumer is removed from the dictionary
            if (_subscribedTopicsByConsumer[consumer].Count == 0)
            {
              _subscribedTopicsByConsumer[consumer] = null;
              _subscribedTopicsByConsumer.Remove(consumer);
              // The result is true only when the last topic is removed. Removing one topic out of
              // several returns false, and the topic-side block below can overwrite this value.
              retValue = true;
            }
          }
          catch (Exception ex)
          {
            SignalRLogging.LogError("RemoveSubscription", String.Format("Error occurred removing topic {0} from consumer {1} in {2}: {3}",
                  topic, consumer, nameof(_subscribedTopicsByConsumer), ex.Message));
            retValue = false;
          }
        }
        // otherwise, if the work queue is asking us to unsubscribe from something that we did not know about, it doesn't really matter,
        // but we log it out anyway to help enforce API consistency
        else
        {
          SignalRLogging.LogError("RemoveSubscription", String.Format("Could not remove topic {0} from consumer {1} in {2}", topic, consumer, nameof(_subscribedTopicsByConsumer)));
          retValue = false;
        }

        // As above, if a consumer asks to no longer be subscribed/asks for subscriptions to be removed, we want to make sure that the topic
        // they're asking to no longer subscribe to is actually in the dictionary
        if (_consumersBySubscribedTopic?.ContainsKey(topic) == true && _consumersBySubscribedTopic?[topic]?.Count > 0)
        {
          try
          {
            // ...remove the consumer from the list of people subscribd to the topic...
            _consumersBySubscribedTopic[topic].Remove(consumer);
            // ...and remove the entire topic if there's no one else subscribed to it either
            if (_consumersBySubscribedTopic[topic].Count == 0)
            {
              _consumersBySubscribedTopic[topic] = null;
              _consumersBySubscribedTopic.Remove(topic);
              // This final result is what gets returned. It is true only when the topic lost its
              // last consumer, whatever happened on the consumer side.
              retValue = true;
            }
          }
          catch (Exception ex)
          {
            SignalRLogging.LogError("RemoveSubscription", String.Format("Error occurred removing topic {0} from consumer {1} in {2}: {3}",
                  topic, consumer, nameof(_consumersBySubscribedTopic), ex.Message));
            retValue = false;
          }
        }
        else
        {
          SignalRLogging.LogError("RemoveSubscription", String.Format("Could not remove topic {0} from consumer {1} in {2}", topic, consumer, nameof(_consumersBySubscribedTopic)));
          retValue = false;
        }
      }
      return retValue;
    }

    /// <summary>
    /// This method checks whether the given consumer has any active SignalR subscriptions
    /// </summary>
    public bool IsConsumerSubscribedForAnyTopic(SignalRConsumer consumer)
    {

      if (consumer == null)
      {
        // A null consumer is rejected here because Dictionary.ContainsKey throws on a null key.
        throw new ArgumentException("Must provide a consumer to check for SignalR subscriptions");
      }

      lock (_subscriptionLock)
      {
        if (_subscribedTopicsByConsumer?.ContainsKey(consumer) == true)
        {
          if (_subscribedTopicsByConsumer?[consumer]?.Count > 0)
          {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// This method allows the user to check if a consumer is subscribed to a given topic at the moment
    /// </summary>
    public bool IsConsumerSubscribedForGivenTopic(SignalRConsumer consumer, SignalRTopic topic, bool onlyCheckConsumerIdentifier)
    {

      if (consumer == null || consumer.Identifier == null)
      {
        throw new ArgumentException("Must provide a consumer to check for SignalR subscriptions");
      }
      if (topic == null)
      {
        throw new ArgumentException("Must provide a topic to check for SignalR subscriptions");
      }

      lock (_subscriptionLock)
      {
        if (_consumersBySubscribedTopic?.ContainsKey(topic) == true)
        {
          if (_consumersBySubscribedTopic?[topic]?.Count > 0)
          {
            // With the flag set, any consumer that shares the same Identifier matches, even if it
            // is a different instance. Without it, List.Contains uses the consumer's own equality.
            if (!onlyCheckConsumerIdentifier)
            {
              return _consumersBySubscribedTopic[topic].Contains(consumer);
            }
            else
            {
              return _consumersBySubscribedTopic[topic].Exists(x => x.Identifier == consumer.Identifier);
            }
          }
        }
        return false;
      }
    }

    /// <summary>
    /// This method allows the user to check if a topic has any subscribers
    /// </summary>
    public bool IsTopicSubscribedForAnyConsumer(SignalRTopic topic)
    {
      if (topic == null)
      {
        throw new ArgumentException("Must provide a topic to check for SignalR subscriptions");
      }

      lock (_subscriptionLock)
      {
        if (_consumersBySubscribedTopic?.ContainsKey(topic) == true)
        {
          if (_consumersBySubscribedTopic?[topic]?.Count > 0)
          {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Get a list of all of the consumers that are subscribed to any topic
    /// </summary>
    public List<SignalRConsumer> GetSubscribedConsumersForAnyTopic()
    {

      // Every getter returns a new list copied under the lock, so callers can iterate it while
      // subscriptions keep changing.
      List<SignalRConsumer> consumers = new List<SignalRConsumer>();
      lock (_subscriptionLock)
      {
        // get all of the keys and add them to our return list
        if (_subscribedTopicsByConsumer?.Keys?.Count > 0)
        {
          consumers.AddRange(_subscribedTopicsByConsumer.Keys);
        }
      }

      return consumers;
    }

    /// <summary>
    /// Get a list of all of the consumers that are subscribed to a specific topic
    /// </summary>
    public List<SignalRConsumer> GetSubscribedConsumersForGivenTopic(SignalRTopic topic)
    {
      if (topic == null)
      {
        throw new ArgumentException("Must provide a topic to check for SignalR subscriptions");
      }

      List<SignalRConsumer> consumers = new List<SignalRConsumer>();
      lock (_subscriptionLock)
      {
        if (_consumersBySubscribedTopic?.ContainsKey(topic) == true)
        {
          if (_consumersBySubscribedTopic?[topic]?.Count > 0)
          {
            consumers.AddRange(_consumersBySubscribedTopic[topic]);
          }
        }
      }
      return consumers;
    }

    /// <summary>
    /// Get all of the topics that are being subscribed to by _any_ of the consumers in the manager
    /// </summary>
    public List<SignalRTopic> GetSubscribedTopicsForAnyConsumer()
    {

      List<SignalRTopic> topics = new List<SignalRTopic>();
      lock (_subscriptionLock)
      {
        // get all of the keys and add them to our return list
        if (_consumersBySubscribedTopic?.Keys?.Count > 0)
        {
          topics.AddRange(_consumersBySubscribedTopic.Keys);
        }
      }

      return topics;
    }

    /// <summary>
    /// Get all of the topics that are being subscribed to by a given consumer
    /// </summary>
    public List<SignalRTopic> GetSubscribedTopicsForGivenConsumer(SignalRConsumer consumer)
    {
      if (consumer == null)
      {
        throw new ArgumentException("Must provide a consumer to check for SignalR subscriptions");
      }

      List<SignalRTopic> topics = new List<SignalRTopic>();
      lock (_subscriptionLock)
      {
        if (_subscribedTopicsByConsumer?.ContainsKey(consumer) == true)
        {
          if (_subscribedTopicsByConsumer?[consumer]?.Count > 0)
          {
            topics.AddRange(_subscribedTopicsByConsumer[consumer]);
          }
        }
      }
      return topics;
    }
    #endregion
  }
}
