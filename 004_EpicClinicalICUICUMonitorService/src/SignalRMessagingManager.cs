using System;
using System.Collections.Generic;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using DorroRio.Services.SignalR;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary> SignalR messaging manager which handles executing publish, subscribe, and unsubscribe operations </summary>
    internal class SignalRMessagingManager : ISignalRMessagingManager
    {
        #region Constants

        #region Protected

        /// <summary> Timeout for publish and subscribe operations performed by the SignalR app client </summary>
        public const Int32 EXTERNAL_SIGNALR_APPCLIENT_TIMEOUT_MS = 30 * 1000;

        /// <summary> SignalR queue identifier </summary>
        public const String SIGNALR_QUEUE_IDENTIFIER = "SIGNALR";

        #endregion //Protected

        #endregion //Constants

        #region Properties and Events

        #region Public

        /// <summary> Whether SignalR is ready to send/receive messages </summary>
        public Boolean ConnectionReady => _externalSignalRAppClientInstance?.State == AppClientState.Connected;

        /// <summary> Event fired when message sending/receiving has failed </summary>
        public event EventHandler<MessagingManagerFailedEventArgs> MessageFailed;

        #endregion //Public

        #region Private

        /// <summary> Work units cached until the connection is ready </summary>
        private Queue<SignalRWorkUnit> _cachedWorkUnits;

        /// <summary> SignalR service provider </summary>
        private ISignalRServiceProvider _signalRServiceProviderInstance { get; set; }
        
        /// <summary> Work unit processor </summary>
        private IWorkQueueProcessor<SignalRWorkUnit> _workQueueProcessorInstance { get; set; }

        /// <summary> Pending publish operations </summary>
        private List<SignalRWorkUnit> _pendingPublishOperations { get; set; }

        /// <summary> Pending subscribe operations </summary>
        private List<SignalRWorkUnit> _pendingSubscribeOperations { get; set; }

        /// <summary> Pending unsubscribe operations </summary>
        private List<SignalRWorkUnit> _pendingUnsubscribeOperations { get; set; }

        /// <summary> Subscription manager instance </summary>
        private ISignalRSubscriptionManager _subscriptionManagerInstance { get; set; }

        /// <summary> The external SignalR client object for publish, subscribe, and unsubscribe in App Framework </summary>
        private ISignalRAppClient _externalSignalRAppClientInstance { get; set; }

        /// <summary> Dynamic client ID used by SignalR to identify this app </summary>
        private String _dynamicClientID { get; set; }

        /// <summary> Pushes work unit to UI thread </summary>
        private Action<Action<Object>, Object> _pushToUIThreadLogic { get; set; }

        #endregion //Private

        #endregion //Properties and Events

        #region Constructors

        /// <summary> Constructor </summary>
        public SignalRMessagingManager(ISignalRAppClient client, ISignalRServiceProvider serviceProvider)
        {
            // The production constructor builds its own work queue processor and routes UI-thread
            // work through MonitorUtilities.PushToUIThread. The test constructor below takes both
            // of these as parameters instead.
            _externalSignalRAppClientInstance = client;
            _signalRServiceProviderInstance = serviceProvider;
            _workQueueProcessorInstance = new WorkQueueProcessor<SignalRWorkUnit>();
            // Work units use this delegate, through PushToUIThread, to run their synchronous
            // callbacks on the UI thread.
            _pushToUIThreadLogic = MonitorUtilities.PushToUIThread;
            Initialize();
        }

        /// <summary> Constructor intended for automated tests </summary>
        /// <param name="externalSignalRAppClientInstance">SignalR app client instance from App Framework</param>
        /// <param name="serviceProviderInstance">Service provider instance</param>
        /// <param name="workQueueProcessorInstance">Work queue processor instance</param>
        /// <param name="pushToUIThreadLogic">Logic to push this work unit to the UI thread</param>
        internal SignalRMessagingManager(ISignalRAppClient externalSignalRAppClientInstance, ISignalRServiceProvider serviceProviderInstance,
                                         IWorkQueueProcessor<SignalRWorkUnit> workQueueProcessorInstance, Action<Action<Object>, Object> pushToUIThreadLogic)
        {
            _externalSignalRAppClientInstance = externalSignalRAppClientInstance;
            _signalRServiceProviderInstance = serviceProviderInstance;
            _workQueueProcessorInstance = workQueueProcessorInstance;
            _pushToUIThreadLogic = pushToUIThreadLogic;
            Initialize();
        }

        private void Initialize()
        {
            // Both constructors share this setup, so the pending lists, the cache and the
            // subscription manager always start empty and non-null until Destroy sets them to
            // null.
            _subscriptionManagerInstance = new SignalRSubscriptionManager();
            _pendingPublishOperations = new List<SignalRWorkUnit>();
            _pendingSubscribeOperations = new List<SignalRWorkUnit>();
            _pendingUnsubscribeOperations = new List<SignalRWorkUnit>();
            _cachedWorkUnits = new Queue<SignalRWorkUnit>();
        }

        #endregion //Constructors

        #region Methods

        #region Public

        /// <summary> Clear active subscriptions </summary>
        public void ClearActiveSubscriptions()
        {
            // The null-conditional call makes this a no-op after Destroy has set the subscription
            // manager to null.
            _subscriptionManagerInstance?.ClearActiveSubscriptions();
        }

        /// <summary> Destroy </summary>
        public void Destroy()
        {
            // After Destroy, the null checks in the Add, Remove, Cache and IsPending methods turn
            // later calls into no-ops, and ConnectionReady reports false. The subscription manager
            // is dereferenced without a null check, so Destroy expects Initialize to have run
            // since the last Destroy.
            _externalSignalRAppClientInstance = null;
            _signalRServiceProviderInstance = null;
            _dynamicClientID = null;
            _subscriptionManagerInstance.Destroy();
            _subscriptionManagerInstance = null;
            _pendingPublishOperations = null;
            _pendingSubscribeOperations = null;
            _pendingUnsubscribeOperations = null;
            _cachedWorkUnits = null;
        }

        /// <summary> Reset Signal R app client and dynamic client ID </summary>
        /// <param name="signalRAppClient">SignalRAppClient object</param>
        /// <param name="dynamicClientID">Dynamic client ID</param>
        public void Reset(ISignalRAppClient signalRAppClient, String dynamicClientID)
        {
            // Reset only swaps the client and the client ID. Cached work stays in the cache until
            // ExecuteCachedWorkUnits runs while ConnectionReady is true.
            _externalSignalRAppClientInstance = signalRAppClient;
            _dynamicClientID = dynamicClientID;
            SignalRLogging.LogEvent(nameof(Reset), "Messaging Manager reset to use new SignalR App Client");
        }

        #region Failure

        /// <summary> Call this when a publish or subscribe operation fails, so SignalR can be restarted. Also clear the SignalR work unit queue. </summary>
        private void OnMessageFailed()
        {
            //UnityJumpTo: SignalR OnMessageFailed
            if (_externalSignalRAppClientInstance != null)
            {
                // The client is cleared first, so ConnectionReady turns false at once and running
                // loops stop issuing calls. The null guard above makes the failure event fire only
                // once per client; it fires again only after Reset supplies a new one.
                _externalSignalRAppClientInstance = null;
                // Destroying the queue drops work that has not started yet. The cache is cleared
                // as well, so a restart begins with no replay backlog. The pending operation lists
                // are left untouched here.
                _workQueueProcessorInstance.DestroyQueue(SIGNALR_QUEUE_IDENTIFIER);
                _cachedWorkUnits.Clear();
                // The event carries the client ID that was current at failure time, so the handler
                // can tell which connection to restart before Reset replaces it.
                MessagingManagerFailedEventArgs e = new MessagingManagerFailedEventArgs { DynamicClientID = _dynamicClientID };
                MessageFailed?.Invoke(this, e);
            }
        }

        #endregion //Failure

        #region Publish/Subscribe/Unsubscribe calls

        /// <summary> Store a work unit until connection is ready, if necessary </summary>
        public void CacheWorkUnit(SignalRWorkUnit workUnit)
        {
            // Null units are ignored. After Destroy the cache is null, so caching does nothing.
            if (workUnit != null && _cachedWorkUnits != null)
            {
                _cachedWorkUnits.Enqueue(workUnit);
            }
        }

        /// <summary> Execute work units that were cached while waiting for reconnect, new connection has been established </summary>
        public void ExecuteCachedWorkUnits()
        {
            // While disconnected the cache is left as is, so a later call after reconnecting can
            // still replay it.
            if (!ConnectionReady)
            {
                return;
            }

            if (_cachedWorkUnits != null)
            {
                while (_cachedWorkUnits.Count > 0)
                {
                    SignalRWorkUnit unit = _cachedWorkUnits.Dequeue();
                    // Only subscribe and unsubscribe units are replayed; any other action type is
                    // dequeued and dropped. Publish never caches, because PublishMultiple returns
                    // false when the connection is not ready.
                    switch (unit.ActionType)
                    {
                        case SignalRWorkUnit.Type.Subscribe:
                            // A replayed unit keeps the AsynchronousLogic it was built with. Units
                            // from CacheSubscriptions rerun the local step through
                            // SubscribeLocalAndExternalHandler. Units cached by SubscribeHandler
                            // only repeat the authorize and external calls, because their local
                            // subscriptions were already recorded.
                            AddSubscribeWorkUnit(unit);
                            break;
                        case SignalRWorkUnit.Type.Unsubscribe:
                            AddUnsubscribeWorkUnit(unit);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Cache a subscribe work unit, if necessary
        /// </summary>
        /// <param name="topics">Topics</param>
        /// <param name="consumer">Consumer</param>
        public void CacheSubscriptions(List<SignalRTopic> topics, SignalRConsumer consumer)
        {
            // This unit defers the whole subscribe, local and external, until replay. It always
            // uses the 30000 ms (30 * 1000) client timeout rather than a caller-supplied one.
            SignalRWorkUnit workUnit = new SignalRWorkUnit(this)
            {
                ActionType = SignalRWorkUnit.Type.Subscribe,
                Topics = topics,
                Consumer = consumer,
                TimeoutInMs = EXTERNAL_SIGNALR_APPCLIENT_TIMEOUT_MS,
                AsynchronousLogic = SubscribeLocalAndExternalHandler,
                SynchronousCallbackLogic = RemoveSubscribeWorkUnit,
                SynchronousCancellationLogic = RemoveSubscribeWorkUnit
            };
            CacheWorkUnit(workUnit);
        }

        /// <summary> Push to SignalR instance thread used for publishing and subscribing using the external SignalR app client </summary>
        /// <param name="runThis">Action to run on SignalR instance thread</param>
        /// <param name="onThis">Object parameter for Action</param>
        public void PushToUIThread(Action<Object> runThis, Object onThis)
        {
            // If no push logic was supplied, nothing runs.
            _pushToUIThreadLogic?.Invoke(runThis, onThis);
        }

        /// <summary> Publish to topic using external SignalR app client in App Framework. </summary>
        /// <param name="topic">Topic to publish</param>
        /// <param name="eventType">Event type</param>
        /// <param name="data">Payload for topic</param>
        /// <param name="timeoutInMs">Timeout in ms</param>
        public Boolean Publish(SignalRTopic topic, String eventType, IAppEvent data, Int32 timeoutInMs)
        {
            // A null topic becomes a null list, so PublishMultiple throws the same
            // ArgumentException as for an empty list.
            List<SignalRTopic> topics = topic == null ? null : new List<SignalRTopic> { topic };
            return PublishMultiple(topics, eventType, data, timeoutInMs);
        }

        /// <summary>
        /// Publish to multiple topics using external SignalR app client in App Framework.
        /// Use this for sending the same event and data to multiple SignalR topics.
        /// </summary>
        /// <param name="topics">Topics to publish</param>
        /// <param name="eventType">Event type</param>
        /// <param name="data">Payload for topic</param>
        /// <param name="timeoutInMs">Timeout in ms</param>
        public Boolean PublishMultiple(List<SignalRTopic> topics, String eventType, IAppEvent data, Int32 timeoutInMs)
        {
            // Argument checks throw before the connection check. Bad input is an exception, while
            // a disconnected client is a false return.
            if (topics == null || topics.Count == 0)
            {
                throw new ArgumentException("Must provide a list of topics to publish using SignalR");
            }

            if (eventType == null)
            {
                throw new ArgumentException("Must provide an event type to publish using SignalR");
            }

            if (data == null)
            {
                throw new ArgumentException("Must provide a data object to publish using SignalR");
            }

            // Publishes are never cached. A caller that gets false here has to retry on its own,
            // unlike subscribe and unsubscribe, which are held and replayed.
            if (!ConnectionReady)
            {
                SignalRLogging.LogError(nameof(PublishMultiple), "External SignalR app client is not ready, so publish fails");
                return false;
            }

            SignalRWorkUnit workUnit = new SignalRWorkUnit(this)
            {
                ActionType = SignalRWorkUnit.Type.Publish,
                Topics = topics,
                EventType = eventType,
                Data = data,
                TimeoutInMs = timeoutInMs,
                AsynchronousLogic = PublishHandler,
                SynchronousCallbackLogic = RemovePublishWorkUnit,
                SynchronousCancellationLogic = RemovePublishWorkUnit
            };
            // The unit is recorded as pending before it is queued, so IsPublishPending reports
            // true as soon as this method returns true. RemovePublishWorkUnit clears it on
            // callback or cancellation.
            AddPublishWorkUnit(workUnit);

            // True means only that the publish was queued, not that it was delivered.
            return true;
        }

        /// <summary> Perform publish using External SignalR app client object. </summary>
        /// <param name="signalRWorkUnit">Work unit to execute</param>
        private Object PublishHandler(SignalRWorkUnit signalRWorkUnit)
        {
            Boolean publishSucceeded = false;
            if (_externalSignalRAppClientInstance != null)
            {
                // Topics are converted to client topics once for the whole batch, so all topics go
                // out in a single Publish call.
                List<Topic> topics = SignalRTopic.GetClientTopics(signalRWorkUnit.Topics);
                try
                {
                    var publishTask = _externalSignalRAppClientInstance.Publish(topics, signalRWorkUnit.EventType, signalRWorkUnit.Data.AppData);
                    // A Wait with a timeout returns without throwing when time runs out;
                    // IsCompleted then tells a timeout apart from a result. If the task faults,
                    // Wait throws, and the catch below logs the error.
                    publishTask.Wait(signalRWorkUnit.TimeoutInMs);

                    // This could mean that SignalR is down, or it could mean that the web server still hasn't authenticated this connection.
                    // In either case, we still want to cache the work unit, so we can try later when connection is re-established.
                    if (publishTask.IsCompleted)
                    {
                        // A false result, a timeout and an exception all give false. None of them
                        // caches the unit or raises MessageFailed.
                        if (publishTask.Result)
                        {
                            publishSucceeded = true;
                            SignalRLogging.LogEvent(nameof(PublishHandler), "External SignalR app client publish call succeeded");
                        }
                        else
                        {
                            SignalRLogging.LogError(nameof(PublishHandler), "External SignalR app client publish call failed for topic");
                        }
                    }
                    else
                    {
                        SignalRLogging.LogError(nameof(PublishHandler), "External SignalR app client publish call timed out");
                    }
                }
                catch (Exception e)
                {
                    SignalRLogging.LogError(nameof(PublishHandler), "External SignalR app client publish call threw an error: " + e.Message);
                }
            }
            else
            {
                SignalRLogging.LogError(nameof(PublishHandler), "External SignalR app client SignalR client doesn't exist, so Monitor can't publish topics");
            }

            return publishSucceeded;
        }

        /// <summary> Subscribe to topic using External SignalR app client object in App Framework. </summary>
        /// <param name="topic">Topic to subscribe</param>
        /// <param name="consumer">The consumer subscribing to this topic</param>
        public Boolean Subscribe(SignalRTopic topic, SignalRConsumer consumer, Int32 timeoutInMs)
        {
            List<SignalRTopic> topics = topic == null ? null : new List<SignalRTopic> { topic };
            return SubscribeMultiple(topics, consumer, timeoutInMs);
        }

        /// <summary>
        /// Subscribe to multiple topics using External SignalR app client object.
        /// Use this for sending the same consumer using the same event handler using to multiple SignalR topics.
        /// </summary>
        /// <param name="topics">Topics to subscribe</param>
        /// <param name="consumer">The consumer subscribing to these topics</param>
        public Boolean SubscribeMultiple(List<SignalRTopic> topics, SignalRConsumer consumer, Int32 timeoutInMs)
        {
            if (topics == null || topics.Count == 0)
            {
                throw new ArgumentException("Must provide a list of topics to subscribe using SignalR");
            }

            if (consumer == null)
            {
                throw new ArgumentException("Must provide a consumer to subscribe using SignalR");
            }

            // The SYNC workflow covers only the local bookkeeping. The external call is logged
            // under the ASYNC workflow in SubscribeHandler.
            SignalRLogging.LogWorkflowStart(SignalRLogging.WORKFLOW_SUBSCRIBE_SYNC);

            SignalRWorkUnit localWorkUnit = new SignalRWorkUnit(this)
            {
                ActionType = SignalRWorkUnit.Type.Subscribe,
                Topics = topics,
                Consumer = consumer,
            };
            // Local bookkeeping decides which topics need a server call. For example, if consumer
            // A already holds topic T and consumer B subscribes to T and U, T is recorded locally
            // only and just U goes to the server.
            Boolean localSubscriptionsSucceeded = SubscribeTopicsLocallyAndGetTopicsToSubscribeExternally(localWorkUnit, out List<SignalRTopic> topicsToSubscribeExternally);

            SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_SUBSCRIBE_SYNC);

            // With nothing to send externally, the result is the local one. It is false if any
            // topic was already subscribed for this consumer.
            if (topicsToSubscribeExternally.Count == 0)
            {
                return localSubscriptionsSucceeded;
            }

            SignalRWorkUnit externalWorkUnit = new SignalRWorkUnit(this)
            {
                ActionType = SignalRWorkUnit.Type.Subscribe,
                Topics = topicsToSubscribeExternally,
                Consumer = consumer,
                TimeoutInMs = timeoutInMs,
                AsynchronousLogic = SubscribeHandler,
                SynchronousCallbackLogic = RemoveSubscribeWorkUnit,
                SynchronousCancellationLogic = RemoveSubscribeWorkUnit
            };
            // The external unit holds only the topics that had no subscriber before, with the
            // caller's timeout.
            AddSubscribeWorkUnit(externalWorkUnit);

            // True is returned once the external work is queued, even if some topics were already
            // subscribed for this consumer.
            return true;
        }

        /// <summary> Subscribe topics locally and collect the topics that still need an external subscription. </summary>
        /// <param name="signalRWorkUnit">Work unit to execute</param>
        private Boolean SubscribeTopicsLocallyAndGetTopicsToSubscribeExternally(SignalRWorkUnit signalRWorkUnit, out List<SignalRTopic> topicsToSubscribeExternally)
        {
            Boolean subscribeSucceeded = true;
            topicsToSubscribeExternally = new List<SignalRTopic>();
            foreach (SignalRTopic topic in signalRWorkUnit.Topics)
            {
                // Passing false compares the full consumer, not just its identifier. The
                // identifier-only check is for removing closed browser consumers.
                if (_subscriptionManagerInstance.IsConsumerSubscribedForGivenTopic(signalRWorkUnit.Consumer, topic, false))
                {
                    subscribeSucceeded = false;
                    SignalRLogging.LogEvent(nameof(SubscribeTopicsLocallyAndGetTopicsToSubscribeExternally), $"Topic {topic} is already subscribed for consumer {signalRWorkUnit.Consumer}");
                }
                else if (_subscriptionManagerInstance.IsTopicSubscribedForAnyConsumer(topic))
                {
                    // Another consumer already holds this topic on the server, so recording the
                    // local subscription is enough.
                    _subscriptionManagerInstance.AddSubscription(topic, signalRWorkUnit.Consumer);
                    SignalRLogging.LogEvent(nameof(SubscribeTopicsLocallyAndGetTopicsToSubscribeExternally), $"Topic {topic} for consumer {signalRWorkUnit.Consumer} subscribed locally");
                }
                else
                {
                    topicsToSubscribeExternally.Add(topic);
                    // The subscription is recorded locally before the server call succeeds. A
                    // second consumer subscribing meanwhile then takes the local-only branch
                    // instead of issuing a duplicate external subscribe.
                    _subscriptionManagerInstance.AddSubscription(topic, signalRWorkUnit.Consumer);
                    SignalRLogging.LogEvent(nameof(SubscribeTopicsLocallyAndGetTopicsToSubscribeExternally), $"Topic {topic} for consumer {signalRWorkUnit.Consumer} subscribed locally and added to topics to subscribe with external SignalR app client");
                }
            }

            return subscribeSucceeded;
        }

        /// <summary> Handle calling the subscribe method using External SignalR app client object. </summary>
        /// <param name="signalRWorkUnit">Work unit to execute</param>
        private Object SubscribeHandler(SignalRWorkUnit signalRWorkUnit)
        {
            SignalRLogging.LogWorkflowStart(SignalRLogging.WORKFLOW_SUBSCRIBE_ASYNC);
            // Each failure path that leaves the connection usable caches the unit for replay and
            // closes the ASYNC workflow before returning.
            if (!ConnectionReady)
            {
                CacheWorkUnit(signalRWorkUnit);
                SignalRLogging.LogError(nameof(SubscribeHandler), "External SignalR app client is not ready, so subscribe operation was cached until reconnect");
                SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_SUBSCRIBE_ASYNC);
                return false;
            }

            // Topics must be authorized for this dynamic client ID before the external subscribe.
            // A refusal is treated like a lost connection and the unit waits for replay.
            if (!_signalRServiceProviderInstance.AuthorizeEventTopics(_dynamicClientID, signalRWorkUnit.Topics))
            {
                CacheWorkUnit(signalRWorkUnit);
                SignalRLogging.LogError(nameof(SubscribeHandler), "AuthorizeEventTopics failed, so subscribe operation was cached until reconnect");
                SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_SUBSCRIBE_ASYNC);
                return false;
            }

            SignalRLogging.LogEvent(nameof(SubscribeHandler), "AuthorizeEventTopics succeeded");
            try
            {
                // False here comes from a timeout or a dropped connection on any topic. The whole
                // unit is cached, including topics that already went through.
                if (!SubscribeTopicsExternally(signalRWorkUnit))
                {
                    CacheWorkUnit(signalRWorkUnit);
                    SignalRLogging.LogError(nameof(SubscribeHandler), "External subscribe operation failed, so subscribe operation was cached until reconnect");
                    SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_SUBSCRIBE_ASYNC);
                    return false;
                }
    
                SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_SUBSCRIBE_ASYNC);
                return true;
            }
            catch
            {
                // An exception means OnMessageFailed has already run and cleared the cache. The
                // unit is therefore not cached again; it is only abandoned.
                SignalRLogging.LogError(nameof(SubscribeHandler), "External subscribe operation failed and SignalR is restarting, subscribe operation canceled");
                SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_SUBSCRIBE_ASYNC);
                return false;
            }
        }

        /// <summary> Handle calling the subscribe method using External SignalR app client object. </summary>
        /// <param name="signalRWorkUnit">Work unit to execute</param>
        private Boolean SubscribeTopicsExternally(SignalRWorkUnit signalRWorkUnit)
        {
            Boolean subscribeSucceeded = true;
            //UnityJumpTo: SubscribeTopicsExternally
            foreach (SignalRTopic topic in signalRWorkUnit.Topics)
            {
                // The connection is checked for each topic because OnMessageFailed or Reset can
                // replace the client partway through the loop.
                if (ConnectionReady)
                {
                    Topic serviceTopic = topic.GetExternalTopic();

                    try
                    {
                        var subscribeTask = _externalSignalRAppClientInstance.Subscribe(serviceTopic);
                        // A Wait with a timeout returns without throwing when time runs out. A
                        // subscribe that finishes later is not observed.
                        subscribeTask.Wait(signalRWorkUnit.TimeoutInMs);

                        // This could mean that SignalR is down, or it could mean that the web server still hasn't authenticated this connection.
                        // If there is an actual failure, retrying a limited number of times isn't the right thing to do (SignalR would be down, so this will probably continue to fail),
                        // so we'll wait until SignalR is restarted and retry everything that we were still waiting on.
                        if (subscribeTask.IsCompleted)
                        {
                            // An empty result is logged but does not set the return value to
                            // false, so the topic is not retried on replay.
                            if (!String.IsNullOrWhiteSpace(subscribeTask.Result))
                            {
                                SignalRLogging.LogEvent(nameof(SubscribeTopicsExternally), $"Successfully subscribed topic {topic} to consumer {signalRWorkUnit.Consumer}");
                            }
                            else
                            {
                                SignalRLogging.LogError(nameof(SubscribeTopicsExternally), $"External SignalR app client subscribe call returned false for topic {topic} and will not be attempted later");
                            }
                        }
                        else
                        {
                            // Only a timeout or a missing connection marks the unit as failed and
                            // triggers caching in SubscribeHandler.
                            subscribeSucceeded = false;
                            SignalRLogging.LogError(nameof(SubscribeTopicsExternally), $"External SignalR app client subscribe call timed out for topic {topic}");
                        }
                    }
                    catch (Exception e)
                    {
                        SignalRLogging.LogError(nameof(SubscribeTopicsExternally), $"External SignalR app client subscribe call threw an error for topic {topic}: {e.Message}");
                        // The failure event is raised before rethrowing, so the restart begins
                        // even though SubscribeHandler swallows the exception.
                        OnMessageFailed();
                        throw e;
                    }
                }
                else
                {
                    subscribeSucceeded = false;
                    SignalRLogging.LogError(nameof(SubscribeTopicsExternally), $"External SignalR app client doesn't exist, so Monitor can't subscribe topic {topic}");
                }
            }

            return subscribeSucceeded;
        }

        /// <summary> Call Subscribe locally and to External SignalR app clients </summary>
        /// <param name="signalRWorkUnit">Work unit to execute</param>
        private Object SubscribeLocalAndExternalHandler(SignalRWorkUnit signalRWorkUnit)
        {
            // This is used only by units from CacheSubscriptions. It repeats the full flow, local
            // step included, so the local state is rebuilt when the unit is replayed.
            return SubscribeMultiple(signalRWorkUnit.Topics, signalRWorkUnit.Consumer, signalRWorkUnit.TimeoutInMs);
        }

        /// <summary> Unsubscribe from topic using SignalR app client object for App Framework. </summary>
        /// <param name="topic">Topic to unsubscribe</param>
        /// <param name="consumer">The consumer unsubscribing from this topic</param>
        public Boolean Unsubscribe(SignalRTopic topic, SignalRConsumer consumer, Int32 timeoutInMs)
        {
            // A null topic becomes a null list, so UnsubscribeMultiple throws an
            // ArgumentException.
            List<SignalRTopic> topics = topic == null ? null : new List<SignalRTopic> { topic };
            return UnsubscribeMultiple(topics, consumer, timeoutInMs);
        }

        /// <summary>
        /// Unsubscribe from multiple topics using SignalR app client object for App Framework.
        /// Use this for unsubscribing the same consumer to multiple topics.
        /// </summary>
        /// <param name="topics">Topics to unsubscribe</param>
        /// <param name="consumer">The consumer unsubscribing from these topics</param>
        public Boolean UnsubscribeMultiple(List<SignalRTopic> topics, SignalRConsumer consumer, Int32 timeoutInMs)
        {
            if (topics == null || topics.Count == 0)
            {
                throw new ArgumentException("Must provide a list of topics to unsusbcribe using SignalR");
            }

            if (consumer == null)
            {
                throw new ArgumentException("Must provide a consumer to unsubscribe using SignalR");
            }

            SignalRLogging.LogWorkflowStart(SignalRLogging.WORKFLOW_UNSUBSCRIBE_SYNC);

            SignalRWorkUnit localWorkUnit = new SignalRWorkUnit(this)
            {
                ActionType = SignalRWorkUnit.Type.Unsubscribe,
                Topics = topics,
                Consumer = consumer,
            };
            // Local removal runs first and decides which topics still need a server call. The last
            // consumer leaving a topic is the trigger.
            Boolean localUnsubscribesSucceeded = UnsubscribeTopicsLocallyAndGetTopicsToUnsubscribeExternally(localWorkUnit, out List<SignalRTopic> topicsToUnsubscribeExternally);
            
            SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_UNSUBSCRIBE_SYNC);

            if (topicsToUnsubscribeExternally.Count == 0)
            {
                // Returns false if any topic was not subscribed for this consumer, even when
                // others were removed.
                return localUnsubscribesSucceeded;
            }

            SignalRWorkUnit externalWorkUnit = new SignalRWorkUnit(this)
            {
                ActionType = SignalRWorkUnit.Type.Unsubscribe,
                Topics = topicsToUnsubscribeExternally,
                Consumer = consumer,
                TimeoutInMs = timeoutInMs,
                AsynchronousLogic = UnsubscribeHandler,
                SynchronousCallbackLogic = RemoveUnsubscribeWorkUnit,
                SynchronousCancellationLogic = RemoveUnsubscribeWorkUnit
            };
            AddUnsubscribeWorkUnit(externalWorkUnit);

            // True means only that the external work was queued.
            return true;
        }

        /// <summary> Unsubscribe topics locally and collect the topics that still need an external unsubscribe. </summary>
        /// <param name="signalRWorkUnit">Work unit to execute</param>
        private Boolean UnsubscribeTopicsLocallyAndGetTopicsToUnsubscribeExternally(SignalRWorkUnit signalRWorkUnit, out List<SignalRTopic> topicsToUnsubscribeExternally)
        {
            Boolean unsubscribeSucceeded = true;
            topicsToUnsubscribeExternally = new List<SignalRTopic>();
            foreach (SignalRTopic topic in signalRWorkUnit.Topics)
            {
                // This checks whether the consumer has any subscriptions at all. It does not
                // depend on the topic, so for an unknown consumer every topic fails the same way.
                if (!_subscriptionManagerInstance.IsConsumerSubscribedForAnyTopic(signalRWorkUnit.Consumer))
                {
                    unsubscribeSucceeded = false;
                    SignalRLogging.LogError(nameof(UnsubscribeTopicsLocallyAndGetTopicsToUnsubscribeExternally), $"Consumer {signalRWorkUnit.Consumer} has no subscriptions, so unsubscribe fails");
                }
                else if (!_subscriptionManagerInstance.IsConsumerSubscribedForGivenTopic(signalRWorkUnit.Consumer, topic, false))
                {
                    unsubscribeSucceeded = false;
                    SignalRLogging.LogError(nameof(UnsubscribeTopicsLocallyAndGetTopicsToUnsubscribeExternally), $"Topic {topic} has not been subscribed yet for consumer {signalRWorkUnit.Consumer}, so unsubscribe fails");
                }
                else if (_subscriptionManagerInstance.GetSubscribedConsumersForGivenTopic(topic).Count == 1)
                {
                    topicsToUnsubscribeExternally.Add(topic);
                    _subscriptionManagerInstance.RemoveSubscription(topic, signalRWorkUnit.Consumer);
                    SignalRLogging.LogEvent(nameof(UnsubscribeTopicsLocallyAndGetTopicsToUnsubscribeExternally), $"Topic {topic} unsubscribed from consumer {signalRWorkUnit.Consumer} locally and added to topics to unsubscribe with external SignalR app client");
                }
                else
                {
                    // Other consumers still hold the topic, so only the local record is removed
                    // and the server subscription stays.
                    _subscriptionManagerInstance.RemoveSubscription(topic, signalRWorkUnit.Consumer);
                    SignalRLogging.LogEvent(nameof(UnsubscribeTopicsLocallyAndGetTopicsToUnsubscribeExternally), $"Topic {topic} unsubscribed from consumer {signalRWorkUnit.Consumer} locally");
                }
            }
            
            return unsubscribeSucceeded;
        }

        /// <summary> Handle calling the unsubscribe method using SignalR app client object. </summary>
        /// <param name="signalRWorkUnit">Work unit to execute</param>
        private Object UnsubscribeHandler(SignalRWorkUnit signalRWorkUnit)
        {
            Boolean restartSignalR = false;
            Boolean deauthorizeSucceeded = true;

            SignalRLogging.LogWorkflowStart(SignalRLogging.WORKFLOW_UNSUBSCRIBE_ASYNC);
            // Local subscriptions were already removed in UnsubscribeMultiple. A replay of this
            // unit repeats only the external and deauthorize steps.
            if (!ConnectionReady)
            {
                CacheWorkUnit(signalRWorkUnit);
                SignalRLogging.LogError(nameof(UnsubscribeHandler), "External SignalR app client is not ready, so unsubscribe operation was cached until reconnect");
                SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_UNSUBSCRIBE_ASYNC);
                return false;
            }

            try
            {
                // False caches the unit and skips deauthorize, so replay repeats the external
                // unsubscribe before deauthorizing.
                if (!UnsubscribeTopicsExternally(signalRWorkUnit))
                {
                    CacheWorkUnit(signalRWorkUnit);
                    SignalRLogging.LogError(nameof(UnsubscribeHandler), "External unsubscribe operation failed, so unsubscribe operation was cached until reconnect");
                    SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_UNSUBSCRIBE_ASYNC);
                    return false;
                }
            }
            catch
            {
                SignalRLogging.LogError(nameof(UnsubscribeHandler), "External unsubscribe failed and SignalR is restarting, unsubscribe operation canceled");
                SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_UNSUBSCRIBE_ASYNC);
                // After an exception, the flow still goes on to deauthorize the topics so the
                // client ID releases them before the restart.
                restartSignalR = true;
            }

            // Deauthorize runs after both a successful external unsubscribe and an exception. If
            // it fails, the unit is cached, and replay repeats the external unsubscribe as well.
            if (!_signalRServiceProviderInstance.DeauthorizeEventTopics(_dynamicClientID, signalRWorkUnit.Topics))
            {
                CacheWorkUnit(signalRWorkUnit);
                SignalRLogging.LogError(nameof(UnsubscribeHandler), "DeauthorizeEventTopics failed, so unsubscribe operation was cached until reconnect");
                deauthorizeSucceeded = false;
            }
            else
            {
                SignalRLogging.LogEvent(nameof(UnsubscribeHandler), "DeauthorizeEventTopics succeeded");
            }

            // The restart is raised only after deauthorize has run. The ASYNC workflow end was
            // already logged in the catch block.
            if (restartSignalR)
            {
                OnMessageFailed();
                return false;
            }

            SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_UNSUBSCRIBE_ASYNC);
            // The result reflects deauthorize only. A caught exception returns false through the
            // restart path above.
            return deauthorizeSucceeded;
        }

        /// <summary> Handle calling the unsubscribe method using External SignalR app client object. </summary>
        /// <param name="signalRWorkUnit">Work unit to execute</param>
        private Boolean UnsubscribeTopicsExternally(SignalRWorkUnit signalRWorkUnit)
        {
            Boolean unsubscribeExternalSucceeded = true;
            //UnityJumpTo: UnsubscribeTopicsExternally
            foreach (SignalRTopic topic in signalRWorkUnit.Topics)
            {
                // The connection is checked for each topic because OnMessageFailed or Reset can
                // replace the client mid-loop.
                if (ConnectionReady)
                {
                    Topic serviceTopic = topic.GetExternalTopic();

                    try
                    {
                        var unsubscribeTask = _externalSignalRAppClientInstance.Unsubscribe(serviceTopic);
                        unsubscribeTask.Wait(signalRWorkUnit.TimeoutInMs);

                        // This could mean that SignalR is down, or it could mean that the web server still hasn't authenticated this connection.
                        // If there is an actual failure, retrying a limited number of times isn't the right thing to do (SignalR would be down, so this will probably continue to fail),
                        // so we'll wait until SignalR is restarted and retry everything that we were still waiting on.
                        if (unsubscribeTask.IsCompleted)
                        {
                            // An empty result is logged but does not count as a failure, so the
                            // topic is not retried.
                            if (!String.IsNullOrWhiteSpace(unsubscribeTask.Result))
                            {
                                SignalRLogging.LogEvent(nameof(UnsubscribeTopicsExternally), $"Successfully unsubscribed topic {topic} from consumer {signalRWorkUnit.Consumer} in Epic Monitor");
                            }
                            else
                            {
                                SignalRLogging.LogError(nameof(UnsubscribeTopicsExternally), $"External SignalR app client unsubscribe call returned false for topic {topic} and will not be attempted later");
                            }
                        }
                        else
                        {
                            unsubscribeExternalSucceeded = false;
                            SignalRLogging.LogError(nameof(UnsubscribeTopicsExternally), $"External SignalR app client unsubscribe call timed out for topic {topic}");
                        }
                    }
                    catch (Exception e)
                    {
                        SignalRLogging.LogError(nameof(UnsubscribeTopicsExternally), $"External SignalR app client unsubscribe call threw an error for topic {topic}: {e.Message}");
                        // Unlike subscribe, this does not raise OnMessageFailed itself.
                        // UnsubscribeHandler raises it after deauthorizing.
                        throw e;
                    }
                }
                else
                {
                    unsubscribeExternalSucceeded = false;
                    SignalRLogging.LogError(nameof(UnsubscribeTopicsExternally), $"External SignalR app client doesn't exist, so Monitor can't unsubscribe topic {topic}");
                }
            }

            return unsubscribeExternalSucceeded;
        }

        /// <summary> Gets whether a publish operation is pending for the given topic and event type. </summary>
        /// <param name="topic">Topic to check</param>
        /// <param name="eventType">Event type to check</param>
        public Boolean IsPublishPending(SignalRTopic topic, String eventType)
        {
            Boolean isPending = false;
            // After Destroy, nothing is reported as pending.
            if (_pendingPublishOperations == null)
            {
                return isPending;
            }

            // if the topic and event type are already pending, just return
            foreach (SignalRWorkUnit unit in _pendingPublishOperations)
            {
                // Topic matching uses the list's Contains, and event types must match exactly as
                // strings.
                if (unit.Topics.Contains(topic) && unit.EventType == eventType)
                {
                    isPending = true;
                    break;
                }
            }

            return isPending;
        }

        /// <summary> Gets the pending publish operations </summary>
        public List<SignalRWorkUnit> GetPendingPublishOperations()
        {
            // This returns the live pending list, not a copy; after Destroy it returns a new empty
            // list.
            return _pendingPublishOperations ?? new List<SignalRWorkUnit>();
        }

        /// <summary> Add SignalR work unit to actions </summary>
        /// <param name="workUnit">Work unit to execute</param>
        private void AddPublishWorkUnit(Object workUnit)
        {
            if (_pendingPublishOperations != null)
            {
                SignalRWorkUnit unit = workUnit as SignalRWorkUnit;
                _pendingPublishOperations.Add(unit);
                // The unit is added to the pending list before it is queued, so the pending check
                // is true before processing starts.
                _workQueueProcessorInstance.Enqueue(SIGNALR_QUEUE_IDENTIFIER, unit);
                SignalRLogging.LogEvent(nameof(AddPublishWorkUnit), "Publish work unit added");
            }
        }

        /// <summary> Remove SignalR work unit from actions </summary>
        /// <param name="workUnit">Work unit to execute</param>
        private void RemovePublishWorkUnit(Object workUnit)
        {
            if (_pendingPublishOperations != null)
            {
                SignalRWorkUnit unit = workUnit as SignalRWorkUnit;
                // Remove drops only the first matching entry, so a unit added twice stays pending
                // once.
                _pendingPublishOperations.Remove(unit);
                SignalRLogging.LogEvent(nameof(RemovePublishWorkUnit), "Publish work unit removed");
            }
        }

        /// <summary> Gets whether a subscribe operation is pending for the given topic and consumer. </summary>
        /// <param name="topic">Topic to check</param>
        /// <param name="consumer">Consumer to check</param>
        public Boolean IsSubscribePending(SignalRTopic topic, SignalRConsumer consumer)
        {
            Boolean isPending = false;
            if (_pendingSubscribeOperations == null)
            {
                return isPending;
            }

            // if the topic and consumer are already pending, just return
            foreach (SignalRWorkUnit unit in _pendingSubscribeOperations)
            {
                // A unit is pending if its topic list contains the topic and its consumer matches
                // by ==.
                if (unit.Topics.Contains(topic) && unit.Consumer == consumer)
                {
                    isPending = true;
                    break;
                }
            }

            return isPending;
        }

        /// <summary> Gets the pending subscribe operations </summary>
        public List<SignalRWorkUnit> GetPendingSubscribeOperations()
        {
            return _pendingSubscribeOperations ?? new List<SignalRWorkUnit>();
        }

        /// <summary> Add SignalR subscribe work unit to actions </summary>
        /// <param name="workUnit">Work unit to execute</param>
        private void AddSubscribeWorkUnit(Object workUnit)
        {
            if (_pendingSubscribeOperations != null)
            {
                SignalRWorkUnit unit = workUnit as SignalRWorkUnit;
                // Replayed units are added here again. Their original entry was removed by the
                // callback or cancellation logic, so this does not leave a duplicate.
                _pendingSubscribeOperations.Add(unit);
                _workQueueProcessorInstance.Enqueue(SIGNALR_QUEUE_IDENTIFIER, unit);
                SignalRLogging.LogEvent(nameof(AddSubscribeWorkUnit), "Subscribe work unit added");
            }
        }

        /// <summary> Remove SignalR subscribe work unit from actions </summary>
        /// <param name="workUnit">Work unit to execute</param>
        private void RemoveSubscribeWorkUnit(Object workUnit)
        {
            if (_pendingSubscribeOperations != null)
            {
                SignalRWorkUnit unit = workUnit as SignalRWorkUnit;
                _pendingSubscribeOperations.Remove(unit);
                SignalRLogging.LogEvent(nameof(RemoveSubscribeWorkUnit), "Subscribe work unit removed");
            }
        }

        /// <summary> Gets whether an unsubscribe operation is pending for the given topic and consumer. </summary>
        /// <param name="topic">Topic to check</param>
        /// <param name="consumer">Consumer to check</param>
        public Boolean IsUnsubscribePending(SignalRTopic topic, SignalRConsumer consumer)
        {
            Boolean isPending = false;
            if (_pendingUnsubscribeOperations == null)
            {
                return isPending;
            }

            // if the topic and consumer are already pending, just return
            foreach (SignalRWorkUnit unit in _pendingUnsubscribeOperations)
            {
                // A unit is pending if its topic list contains the topic and its consumer matches
                // by ==.
                if (unit.Topics.Contains(topic) && unit.Consumer == consumer)
                {
                    isPending = true;
                    break;
                }
            }

            return isPending;
        }

        /// <summary> Gets the pending unsubscribe operations </summary>
        public List<SignalRWorkUnit> GetPendingUnsubscribeOperations()
        {
            return _pendingUnsubscribeOperations ?? new List<SignalRWorkUnit>();
        }

        /// <summary> Add SignalR unsubscribe work unit to actions </summary>
        /// <param name="workUnit">Work unit to execute</param>
        private void AddUnsubscribeWorkUnit(Object workUnit)
        {
            if (_pendingUnsubscribeOperations != null)
            {
                SignalRWorkUnit unit = workUnit as SignalRWorkUnit;
                _pendingUnsubscribeOperations.Add(unit);
                _workQueueProcessorInstance.Enqueue(SIGNALR_QUEUE_IDENTIFIER, unit);
                SignalRLogging.LogEvent(nameof(AddUnsubscribeWorkUnit), "Unsubscribe work unit added");
            }
        }

        /// <summary> Remove SignalR unsubscribe work unit from actions </summary>
        /// <param name="workUnit">Work unit to execute</param>
        private void RemoveUnsubscribeWorkUnit(Object workUnit)
        {
            if (_pendingUnsubscribeOperations != null)
            {
                SignalRWorkUnit unit = workUnit as SignalRWorkUnit;
                _pendingUnsubscribeOperations.Remove(unit);
                SignalRLogging.LogEvent(nameof(RemoveUnsubscribeWorkUnit), "Unsubscribe work unit removed");
            }
        }
        #endregion //Publish/Subscribe/Unsubscribe calls

        #region Get by topic/consumer

        /// <summary>
        /// Check if a consumer is subscribed for a given topic.
        /// </summary>
        /// <remarks>
        /// NOTE: The onlyCheckConsumerIdentifier boolean should only be true when removing browser consumers that have been closed or died during subscribe.
        /// </remarks>
        /// <param name="consumer">Consumer</param>
        /// <param name="topic">Topic</param>
        /// <param name="onlyCheckConsumerIdentifier">Only check consumer identifier</param>
        public Boolean IsConsumerSubscribedForGivenTopic(SignalRConsumer consumer, SignalRTopic topic, Boolean onlyCheckConsumerIdentifier)
        {
            // These lookups return false or an empty list after Destroy instead of throwing.
            return _subscriptionManagerInstance?.IsConsumerSubscribedForGivenTopic(consumer, topic, onlyCheckConsumerIdentifier) ?? false;
        }

        /// <summary>
        /// Gets all consumers that are subscribed for any topic.
        /// </summary>
        /// <returns>List of subscribed consumers</returns>
        public List<SignalRConsumer> GetSubscribedConsumersForAnyTopic()
        {
            return _subscriptionManagerInstance?.GetSubscribedConsumersForAnyTopic() ?? new List<SignalRConsumer>();
        }

        /// <summary>
        /// Gets the consumers that are subscribed for a given topic.
        /// </summary>
        /// <param name="topic">Topic</param>
        /// <returns>List of subscribed consumers</returns>
        public List<SignalRConsumer> GetSubscribedConsumersForGivenTopic(SignalRTopic topic)
        {
            return _subscriptionManagerInstance?.GetSubscribedConsumersForGivenTopic(topic) ?? new List<SignalRConsumer>();
        }
        
        /// <summary>
        /// Gets all topics that are subscribed for any consumer.
        /// </summary>
        /// <returns>List of subscribed topics</returns>
        public List<SignalRTopic> GetSubscribedTopicsForAnyConsumer()
        {
            return _subscriptionManagerInstance?.GetSubscribedTopicsForAnyConsumer() ?? new List<SignalRTopic>();
        }

        /// <summary>
        /// Gets the topics that are subscribed for a given consumer.
        /// </summary>
        /// <param name="consumer">Consumer</param>
        /// <returns>List of subscribed topics</returns>
        public List<SignalRTopic> GetSubscribedTopicsForGivenConsumer(SignalRConsumer consumer)
        {
            return _subscriptionManagerInstance?.GetSubscribedTopicsForGivenConsumer(consumer) ?? new List<SignalRTopic>();
        }
        #endregion //Get by topic

        #endregion //Public

        #endregion //Methods
    }
}
