using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters;
using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Factories;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
    /// <summary>
    /// Class to process messages sent from Hyperspace to the Monitor.
    /// </summary>
    class MessageProcessor : IMessageProcessor
    {
        /// <summary>
        /// Fixed at construction; the client handler, messaging adapter and timer are set later as
        /// properties and must be assigned before use.
        /// </summary>
        private readonly IMessageHandler _hyperspaceMessageHandler;
        private readonly IServicesAdapter _servicesAdapter;

        /// <summary>
        /// Gets or sets the object that handles client messages.
        /// </summary>
        public IMessageHandler ClientComponentMessageHandler { get; set; }

        /// <summary>
        /// Gets or sets the object that handles all incoming and outgoing Windows messages.
        /// </summary>
        public IWindowsMessagingAdapter WindowsMessagingAdapter { get; set; }

        /// <summary>
        /// Gets or sets the object that sends a pulse of activity to Epic.
        /// </summary>
        public IActivityMessageTimer ActivityMessageTimer { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="hyperspaceMessageHandler">Handles incoming, decrypted messages from Hyperspace</param>
        /// <param name="servicesAdapter"></param>
        public MessageProcessor(IMessageHandler hyperspaceMessageHandler, IServicesAdapter servicesAdapter)
        {
            if (hyperspaceMessageHandler == null)
            {
                throw new ArgumentNullException("hyperspaceMessageHandler");
            }

            if (servicesAdapter == null)
            {
                throw new ArgumentNullException("servicesAdapter");
            }

            _hyperspaceMessageHandler = hyperspaceMessageHandler;
            _servicesAdapter = servicesAdapter;
        }

        /// <summary>
        /// Runs on a thread-pool thread that blocks for the whole wait. The returned task is not
        /// awaited by the caller, so an exception in it is not observed.
        /// </summary>
        public Task StartTimeout(int milliseconds)
        {
            return Task.Run(() =>
            {
                Thread.Sleep(milliseconds);
                // WindowsMessagingAdapter must be assigned before the wait ends, or this throws on
                // the pool thread and shutdown is skipped.
                if (!WindowsMessagingAdapter.IsInitializedForSending)
                {
                    HyperspaceMessagingManager.Log(TraceEventType.Critical, LogEntryType.Warning, "Could not establish communication with client. Forcing Epic Monitor to shut down.");
                    // Called from a pool thread, not the dispatcher; the services adapter must
                    // cope with that.
                    _servicesAdapter.ShutDownEpicMonitor();
                }
            });
        }

        public void SendActivityMessage()
        {
            ActivityMessageTimer.Send();
        }

        public void SendMessageWithIDToClient(HyperspaceMessagingManager.MessageIDs messageID, string message)
        {
            WindowsMessagingAdapter.SendMessageWithIDToClient(messageID, message);
        }

        public void SendMessageWithIDToHyperspace(HyperspaceMessagingManager.MessageIDs messageID, string message)
        {
            WindowsMessagingAdapter.SendMessageWithIDToHyperspace(messageID, message);
        }

        /// <summary>
        /// Processes an event message based on its ID, and any other relevant data. Event messages are sent from Hyperspace.
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="message"></param>
        public void ProcessMessageWithID(HyperspaceMessagingManager.MessageIDs messageID, string message)
        {
            // Routing depends on the ID alone, not on which window sent the message.
            switch (messageID)
            {
                // messages from Hyperspace
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_WORKSPACE_ACTIVATED:
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_USER_CHANGED:
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_DESKTOP_LOCKED:
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_DESKTOP_UNLOCKED:
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_INITIALIZE_AFTER_LAUNCH:
                    ProcessHyperspaceMessage(messageID, message);
                    break;

                // messages from Banner Controller
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_SEND_CLIENT_HANDLE:
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_SHUT_DOWN_MONITOR:
                    ProcessClientMessage(messageID, message);
                    break;

                default:
                    // Unknown IDs are logged with their raw payload and otherwise dropped.
                    HyperspaceMessagingManager.Log(TraceEventType.Verbose, LogEntryType.Information, string.Format("Received unsupported message: {0} - {1}", messageID, message));
                    break;
            }
        }

        /// <summary>
        /// ClientComponentMessageHandler must be set before any client message arrives, or this
        /// throws.
        /// </summary>
        private void ProcessClientMessage(HyperspaceMessagingManager.MessageIDs messageID, string message)
        {
            // Client and Hyperspace messages are parsed by separate factory methods, so each set
            // of IDs uses its own payload format.
            IMessage hsMessage = LaunchedFromHyperspaceFactory.Instance.GetClientMessage(messageID, message);
            HyperspaceMessagingManager.LogReceivedMessage(hsMessage);

            // handle the message
            ClientComponentMessageHandler.HandleMessage(hsMessage);
        }

        private void ProcessHyperspaceMessage(HyperspaceMessagingManager.MessageIDs messageID, string message)
        {
            // Parsing happens before logging, so a malformed payload throws before anything is
            // logged.
            IMessage hsMessage = LaunchedFromHyperspaceFactory.Instance.GetHyperspaceMessage(messageID, message);
            HyperspaceMessagingManager.LogReceivedMessage(hsMessage);

            _hyperspaceMessageHandler.HandleMessage(hsMessage);
        }
    }
}
