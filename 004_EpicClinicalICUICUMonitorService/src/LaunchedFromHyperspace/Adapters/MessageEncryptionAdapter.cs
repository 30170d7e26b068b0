using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters
{
    /// <summary>
    /// Provides methods to encrypt and decrypt a message between Hyperspace and Epic Monitor.
    /// </summary>
    public class MessageEncryptionAdapter : IMessageEncryptionAdapter
    {
        /// <summary>
        /// Take a message, perhaps from Hyperspace, decrypt it.
        /// </summary>
        /// <param name="message">Message to decrypt</param>
        /// <returns>Decrypted message</returns>
        public string DecryptMessage(string message)
        {
            // The service command expects its input in "name=value" form, so the message is
            // prefixed with the field name the command reads.
            var decryptMessage = "EncryptedMessage=" + message;
            var decryptResult = (DecryptMessageResponse)ServiceLayer.Instance.ExecuteCommand("DecryptMessage", decryptMessage, "", null, -1, "");

            return decryptResult.ActualMessage;
        }

        /// <summary>
        /// Take a message, perhaps from Hyperspace, and encrypt it.
        /// </summary>
        /// <param name="message">Message to encrypt</param>
        /// <returns>Encrypted message</returns>
        public string EncryptMessage(string message)
        {
            // Uses the same "name=value" convention as decryption, with the field name the encrypt
            // command expects.
            var encryptMessage = "ActualMessage=" + message;
            var encryptResult = (EncryptMessageResponse)ServiceLayer.Instance.ExecuteCommand("EncryptMessage", encryptMessage, "", null, -1, "");

            return encryptResult.EncryptedMessage;
        }
    }
}
