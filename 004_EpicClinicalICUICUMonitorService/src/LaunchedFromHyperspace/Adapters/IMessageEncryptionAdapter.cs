/*
 * Contract for converting message text to an encrypted form and back.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters
{
    public interface IMessageEncryptionAdapter
    {
        string DecryptMessage(string encryptedMessage);
        string EncryptMessage(string actualMessage);
    }
}
