/*
 * Builds ErrorData records for two failures during registry configuration. Each method wraps a
 * message in an Exception that is never thrown and passes it to
 * KnowledgebaseProviderBase.CreateErrorData, together with an identifier, a short key, a data type
 * and the SetRegistryConfiguration target.
 */
namespace DorroRio.PoolManager.Distributed
{
    using System;
    using DorroRio.PoolManager.Distributed.Actions;
    using Epic.Release.Diagnostics;

    public static class Knowledgebase
    {
        internal static ErrorData GetEncryptPasswordError(SetRegistryConfiguration target)
        {
            Exception exception = new Exception("Unable to encrypt password for the registry.");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44631", "EncryptPasswordError", ErrorDataType.HardcodedKnowledge, target);
        }

        internal static ErrorData GetStoreBrowseNotFoundForReceiver(string expectedStoreBrowsePath, SetRegistryConfiguration target)
        {
            // The expected path is placed in double quotes so that any spaces in it stay readable
            // in the message.
            Exception exception = new Exception($"Unable to find the StoreBrowse executable for Citrix Receiver, which will prevent Warp Drive from functioning with the current configuration. The expected path is \"{expectedStoreBrowsePath}\"");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44632", "StoreBrowseNotFound", ErrorDataType.DiagnosticsLog, target);
        }
    }
}
