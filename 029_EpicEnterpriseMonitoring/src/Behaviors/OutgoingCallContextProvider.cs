using System.Runtime.Remoting.Messaging;

namespace Epic.EnterpriseMonitoring.Behaviors
{
    /// <summary>
    /// Class that provides a mechanism to store and retrieve the hash object that is used when calling the server.
    /// </summary>
    /// <remarks>
    /// The intended usage is thus: Before sending a web request, a parameter inspector
    /// will call <see cref="SetInCallContext"/> to pass the hash in a manner that is transparent to the generated
    /// client code. Then, a message inspector will call <see cref="GetFromCallContext"/> to retrieve that
    /// information and send the headers.
    /// </remarks>
    internal class OutgoingCallContextProvider
    {
        private const string StorageKey = "Epic.SystemPulse.OutgoingHmac";

        /// <summary>
        /// Stores the specified hash.
        /// </summary>
        public static void SetInCallContext(byte[] hash)
        {
            // LogicalSetData flows to work started from this context. The value stays until
            // replaced, because nothing here clears it.
            CallContext.LogicalSetData(StorageKey, hash);
        }

        public static byte[] GetFromCallContext()
        {
            // Returns null when nothing was stored or the stored value is not a byte array.
            return CallContext.LogicalGetData(StorageKey) as byte[];
        }
    }
}
