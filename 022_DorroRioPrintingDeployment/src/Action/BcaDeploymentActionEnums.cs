/*
 * Enums for the outcome of BCA registration and of getting the encryption key. Members take
 * implicit values from zero, in declaration order.
 */
namespace DorroRio.Printing.Deployment.Action
{
    public enum RegistrationResult
    {
        RegistrationOk,
        RegistrationFailedNoRetry,
        RegistrationFailedAllowRetry
    }
    public enum GetEncryptionKeyResult
    {
        Disconnected,
        VersionNotSupported,
        Failed,
        Success
    }
}
