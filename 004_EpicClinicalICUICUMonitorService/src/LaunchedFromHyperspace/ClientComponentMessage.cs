using Epic.Clinical.ICU.ICUMonitor.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using static Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.HyperspaceMessagingManager;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
    /// <summary>
    /// Represents a message received from the Client Components (initialization and contextInfo messages.)
    /// </summary>
    internal class ClientComponentMessage : IMessage
    {
        /// <summary>
        /// Identifies the type of message by Message ID as defined in <see cref="HyperspaceMessagingManager.MessageIDs"/>
        /// </summary>
        public MessageIDs MessageID { get; }
        /// <summary>
        /// Key - value pair of message data
        /// </summary>
        public Dictionary<string, string> Data { get; }

        /// <summary>
        /// Create a message that the Client Components sent to Epic Monitor.
        /// </summary>
        /// <exception cref="ArgumentException">Unknown MessageID</exception>
        /// <exception cref="ArgumentNullException">Message is null</exception>
        /// <exception cref="ArgumentNullException">Message parser is null</exception>
        /// <param name="messageID">Identifies the type of message as defined in <see cref="HyperspaceMessagingManager.MessageIDs"/>.</param>
        /// <param name="message">ContextInfo message</param>
        /// <param name="messageParser">Used to parse the message into a key-value pair</param>
        public ClientComponentMessage(MessageIDs messageID, string message, IMessageParser messageParser)
        {
            // Enum.IsDefined rejects integer values cast to MessageIDs that have no named member,
            // not just bad strings.
            if (!Enum.IsDefined(typeof(MessageIDs), messageID))
            {
                throw new ArgumentException(nameof(messageID));
            }
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            if (messageParser == null)
            {
                throw new ArgumentNullException(nameof(messageParser));
            }

            MessageID = messageID;
            // Parsing happens here with no decryption, unlike HyperspaceMessage; a malformed field
            // throws ArgumentException out of the constructor.
            Data = messageParser.GetData(message);
        }
    }
}
