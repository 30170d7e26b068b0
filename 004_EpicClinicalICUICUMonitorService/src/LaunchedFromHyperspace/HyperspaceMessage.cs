using Epic.Clinical.ICU.ICUMonitor.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using static Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.HyperspaceMessagingManager;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
    /// <summary>
    /// Represents a message received from Hyperspace.
    /// </summary>
    public class HyperspaceMessage : IMessage
    {
        /// <summary>
        /// Identifies the type of message by Message ID as defined in <see cref="HyperspaceMessagingManager.MessageIDs"/>.
        /// </summary>
        public MessageIDs MessageID { get; }
        /// <summary>
        /// Key - value pair of decrypted message data
        /// </summary>
        public Dictionary<string, string> Data { get; }

        /// <summary>
        /// Create a message that Hyperspace sent to Epic Monitor.
        /// </summary>
        /// <exception cref="ArgumentException">Unknown MessageID / Message is blank</exception>
        /// <exception cref="ArgumentNullException">Encrypted message is null</exception>
        /// <exception cref="ArgumentNullException">Message parser is null</exception>
        /// <exception cref="ArgumentNullException">Message encryptor is null</exception>
        /// <param name="messageID">Identifies the type of message as defined in <see cref="HyperspaceMessagingManager.MessageIDs"/>.</param>
        /// <param name="encryptedMessage">Message in raw data format</param>
        /// <param name="messageParser">Parses the decrypted message into key-value pairs</param>
        /// <param name="messageEncryption">Decrypts the message from Hyperspace</param>
        public HyperspaceMessage(MessageIDs messageID, string encryptedMessage, IMessageParser messageParser, IMessageEncryption messageEncryption)
        {
            if (!Enum.IsDefined(typeof(MessageIDs), messageID))
            {
                throw new ArgumentException(nameof(messageID));
            }
            if (encryptedMessage == null)
            {
                throw new ArgumentNullException(nameof(encryptedMessage));
            }
            if (messageParser == null)
            {
                throw new ArgumentNullException(nameof(messageParser));
            }
            if (messageEncryption == null)
            {
                throw new ArgumentNullException(nameof(messageEncryption));
            }

            // Decryption must come before validation and parsing, since the parser only
            // understands the plain "field=value^..." form.
            var message = messageEncryption.DecryptMessage(encryptedMessage);
            // An empty decrypted result is rejected here, whereas the parser alone would have
            // returned an empty dictionary and let the message through silently.
            ValidateMessage(message);

            MessageID = messageID;
            Data = messageParser.GetData(message);
        }

        private void ValidateMessage(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                throw new ArgumentException("Unable to process a message from Hyperspace. This is likely because Epic Monitor is connected to a different environment than Hyperspace.");
            }
        }
    }
}
