/*
 * Puts IMessageEncryption in front of an IMessageEncryptionAdapter and passes each encrypt or
 * decrypt call straight to it, returning the adapter's string as is.
 */
using System;
using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
    public class MessageEncryption : IMessageEncryption
    {
        private readonly IMessageEncryptionAdapter _messageEncryptionAdapter;

        public MessageEncryption(IMessageEncryptionAdapter messageEncryptionAdapter)
        {
            // A null adapter fails here, at construction, rather than later at the first encrypt
            // or decrypt call.
            if (messageEncryptionAdapter == null)
            {
                throw new ArgumentNullException("messageEncryptionAdapter");
            }

            _messageEncryptionAdapter = messageEncryptionAdapter;
        }

        public string DecryptMessage(string encryptedMessage)
        {
            // Any exception the adapter throws reaches the caller.
            return _messageEncryptionAdapter.DecryptMessage(encryptedMessage);
        }

        public string EncryptMessage(string actualMessage)
        {
            return _messageEncryptionAdapter.EncryptMessage(actualMessage);
        }
    }
}
