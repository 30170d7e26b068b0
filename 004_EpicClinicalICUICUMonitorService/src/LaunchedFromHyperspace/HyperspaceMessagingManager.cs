using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters;
using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Factories;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
    /// <summary>
    /// A class to processes messages sent from Hyperspace.
    /// </summary>
    public class HyperspaceMessagingManager
    {
        // Note: These message IDs cannot be given new values. The client persists these ID values in layout trees, requiring the IDs to stay the same.
        public enum MessageIDs
        {
            /// <summary>
            /// Requests that the Epic Monitor send back a launch success message for failed initialization attempts (i.e. no available layouts found)
            /// Required data:
            ///     - UserID
            ///     - Layouts - (~ delimited)
            /// </summary>
            IPICU_MONITOR_INITIALIZE_AFTER_LAUNCH = 1004,
            /// <summary>
            /// Hyperspace needs the client component (controller) handle for supporting messages between the host and the client
            /// Required data:
            ///     - ClientComponentHandle
            /// </summary>
            IPICU_MONITOR_SEND_CLIENT_HANDLE = 2000,
            /// <summary>
            /// Hyperspace is shutting down, request monitor shut down
            /// Required data:
            ///     - Patient (viewed patient)
            /// </summary>
            IPICU_MONITOR_SHUT_DOWN_MONITOR = 2001,
            /// <summary>
            /// Monitor launched successfully, client might update state
            /// Required data:
            ///     - None
            /// </summary>
            IPICU_MONITOR_LAUNCH_COMPLETE = 3000,
            /// <summary>
            /// Monitor needs to shut down for some reason
            /// Required data:
            ///     - None
            /// </summary>
            IPICU_MONITOR_SHUT_DOWN_CLIENT = 3001,
            /// <summary>
            /// Monitor has activity (at a frequency respective to the interval at which the Hyperspace CSV timeout timer is reset)
            /// Required data:
            ///     - Patient (currently viewed patient)
            /// </summary>
            IPICU_MONITOR_MONITOR_HAS_ACTIVITY = 3002,
            /// <summary>
            /// Monitor connected with Hyperspace
            /// Required data:
            ///     - UserID - (necessary so that the client can link the listener with the Hyperspace layout)
            /// </summary>
            IPICU_MONITOR_CONNECTION_SUCCESS = 3500,
            /// <summary>
            /// Monitor could not connect with Hyperspace, failure could be for many reasons
            /// Required data:
            ///     - UserID
            /// </summary>
            IPICU_MONITOR_CONNECTION_FAIL = 3501,

            // BEGIN NEW MESSAGES

            /// <summary>
            /// The application is on top and active, or has been clicked on by the user, or a banner patient has changed
            /// Required data:
            ///     - Patient (serialized PatientIdentitity object or empty if patient is not active)
            ///     - UserID
            ///     - UserToken (serialized UserToken object)
            ///     - DepartmentID
            /// </summary>
            IPICU_MONITOR_WORKSPACE_ACTIVATED = 1000,
            /// <summary>
            /// A user or department has changed
            /// Required data:
            ///     - UserID
            ///     - DepartmentID
            /// </summary>
            IPICU_MONITOR_USER_CHANGED= 1001,
            /// <summary>
            /// Hyperspace has locked down and the screens may be compromised
            /// Required data:
            ///     - None
            /// </summary>
            IPICU_MONITOR_DESKTOP_LOCKED = 1002,
            /// <summary>
            /// Hyperspace has unlocked and the screens may now be in good order
            /// Required data:
            ///     - UserID
            /// </summary>
            IPICU_MONITOR_DESKTOP_UNLOCKED = 1003,
            /// <summary>
            /// Hyperspace has sent a success or error response for the initial launch request
            /// Required data:
            ///     - Patient (serialized PatientIdentitity object or empty if patient is not active)
            ///     - UserID
            ///     - UserToken (serialized UserToken object)
            ///     - DepartmentID
            ///     - Layouts (~ delimited)
            /// </summary>
            IPICU_MONITOR_LAUNCH = 4001
        }

        // these timeouts are arbitrarily chosen
        const int _timeoutSeconds = 10;

        /// <summary>
        /// Set exactly once in Initialize; every public send method depends on it.
        /// </summary>
        private IMessageProcessor _messageProcessor;

        /// <summary>
        /// Only one instance may be built per process, because it initializes the shared
        /// LaunchedFromHyperspaceFactory singleton.
        /// </summary>
        public HyperspaceMessagingManager(IAppFunctions appFunctions, Adapters.IMessageEncryptionAdapter messageEncryptionManager)
        {
            if (appFunctions == null)
            {
                throw new ArgumentNullException("appFunctions");
            }

            if (messageEncryptionManager == null)
            {
                throw new ArgumentNullException("messageEncryptionManager");
            }

            // A second construction throws here, before the factory is changed, so the first
            // instance stays intact.
            if (LaunchedFromHyperspaceFactory.Instance.IsInitialized)
            {
                throw new InvalidOperationException("HyperspaceMessagingManager was initialized multiple times.");
            }

            // The factory must be initialized before GetMessageProcessor, since the processor is
            // built from the adapters passed here.
            LaunchedFromHyperspaceFactory.Instance.Initialize(appFunctions, messageEncryptionManager);
            IMessageProcessor messageProcessor = LaunchedFromHyperspaceFactory.Instance.GetMessageProcessor();

            // A configuration error is only logged as critical; construction still goes on and the
            // shutdown timeout is still armed.
            if (!string.IsNullOrEmpty(appFunctions.ConfigurationErrorMessage))
            {
                Log(TraceEventType.Critical, LogEntryType.Error, appFunctions.ConfigurationErrorMessage);
            }

            Initialize(messageProcessor);
        }

        /// <summary>
        /// For testing only. Used for mocking/faking.
        /// </summary>
        /// <param name="messageProcessor"></param>
        internal HyperspaceMessagingManager(IMessageProcessor messageProcessor)
        {
            // Skips the factory entirely, so tests can build several instances with fakes.
            Initialize(messageProcessor);
        }

        private void Initialize(IMessageProcessor messageProcessor)
        {
            // The timeout starts as soon as construction ends; if the processor's sending channel
            // is not ready within 10 seconds (10 * 1000 ms), the monitor shuts down.
            _messageProcessor = messageProcessor;

            // Start a timeout that will cause the Monitor to shut down if comm with the client or Hyperspace cannot happen
            _messageProcessor.StartTimeout(_timeoutSeconds * 1000);
        }

        /// <summary>
        /// Informs Hyperspace that Epic Monitor has activity
        /// </summary>
        public void SendActivityMessage()
        {
            // Queues the activity; the actual message is sent on the activity timer's next tick.
            _messageProcessor.SendActivityMessage();
        }

        /// <summary>
        /// Sends a message to the client with the communication ID, and optional data can be included
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="message"></param>
        public void SendMessageWithIDToClient(MessageIDs messageID, string message)
        {
            // The message text is passed as given; any encryption is left to the processor's
            // windows messaging adapter.
            _messageProcessor.SendMessageWithIDToClient(messageID, message);
        }

        /// <summary>
        /// Sends a message to the Hyperspace with the communication ID, and optional data can be included
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="message"></param>
        public void SendMessageWithIDToHyperspace(MessageIDs messageID, string message)
        {
            _messageProcessor.SendMessageWithIDToHyperspace(messageID, message);
        }

        #region Helper Functions

        /// <summary>
        /// Public mutable static; every log line from this feature is tagged with it.
        /// </summary>
        public static string LOGGING_SUBTYPE = "LaunchMonFromHS";
        public static void Log(TraceEventType severity, LogEntryType type, string message)
        {
            // The final false argument is passed as it stands to MessageLogging.
            MessageLogging.Log(message, severity, type, LOGGING_SUBTYPE, false);
        }

        internal static void LogSendingMessageToClient(MessageIDs messageID, string message)
        {
            LogSendingMessage("client", messageID, message);
        }

        internal static void LogSendingMessageToHyperspace(MessageIDs messageID, string message)
        {
            LogSendingMessage("Hyperspace", messageID, message);
        }

        private static void LogSendingMessage(string destination, MessageIDs messageID, string message)
        {
            StringBuilder builder = new StringBuilder();
            // Enum.GetName returns null for an undefined ID, so the line then ends with an empty
            // name and does not throw.
            builder.Append(string.Format("Send message to {0}: {1}", destination, Enum.GetName(typeof(MessageIDs), messageID)));

            // Null and empty messages both omit the data suffix, e.g. activity messages, which
            // carry string.Empty.
            if (!string.IsNullOrEmpty(message))
            {
                // the message could be a encrypted message, so it would be (on the one hand) more complete, but would probably be unrecognizable to an engineer
                // if not decrypted. So the original, non-encrypted copy is used wheer possible.
                builder.Append(string.Format(" - {0}", message));

            }

            Log(TraceEventType.Verbose, LogEntryType.Information, builder.ToString());
        }

        /// <summary>
        /// The log shows the data as it was parsed by the factory, not the raw encrypted string.
        /// </summary>
        internal static void LogReceivedMessage(IMessage message)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(string.Format("Received message: {0}", Enum.GetName(typeof(MessageIDs), message.MessageID)));
            // Data must not be null; only an empty dictionary leaves out the field list.
            if (message.Data.Count > 0)
            {
                builder.Append(" -");
                foreach (KeyValuePair<string, string> key in message.Data)
                {
                    // May have personally identifiable data, so ensure we don't log it.
                    if (key.Key == IMessage.DataFields.UserToken)
                    {
                        continue;
                    }

                    // KeyValuePair.ToString renders each field as "[key, value]".
                    builder.Append(string.Format(" {0}", key.ToString()));
                }
            }
            Log(TraceEventType.Verbose, LogEntryType.Information, builder.ToString());
        }

        /// <summary>
        /// The list must not be null; an empty list is logged as "no layouts provided".
        /// </summary>
        internal static void LogPotentialLayoutsFromHyperspace(List<string> layoutIDs)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Potential layouts from Hyperspace:");
            if (layoutIDs.Count > 0)
            {
                foreach (string layoutID in layoutIDs)
                {
                    // Each ID is followed by a comma, so the line ends with a trailing comma, e.g.
                    // " A, B,".
                    builder.Append(string.Format(" {0},", layoutID));
                }
            }
            else
            {
                builder.Append(" no layouts provided");
            }

            Log(TraceEventType.Verbose, LogEntryType.Information, builder.ToString());
        }

        /// <summary>
        /// Logs the subset the services adapter accepted, which can be smaller than the potential
        /// list logged before it.
        /// </summary>
        internal static void LogSetLayoutsFromHyperspace(AvailableLayouts[] layouts)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Set layouts from Hyperspace:");
            if (layouts.Length > 0)
            {
                foreach (AvailableLayouts layout in layouts)
                {
                    builder.Append(" " + layout.LayoutName + " [" + layout.LayoutID + "],");
                }
            }
            else
            {
                builder.Append(" no valid layouts provided");
            }

            Log(TraceEventType.Verbose, LogEntryType.Information, builder.ToString());
        }

        #endregion Helper Functions
    }
}
