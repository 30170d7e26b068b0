using System;
using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
    /// <summary>
    /// Handles incoming, decrypted messages from the client (Banner Controller)
    /// </summary>
    internal class ClientComponentMessageHandler : IMessageHandler
    {
        /// <summary>
        /// Receives the parsed handle; after this call the processor can send messages to the
        /// client.
        /// </summary>
        private readonly Action<int> _setClientComponentHandle;
        private readonly IServicesAdapter _servicesAdapter;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="setClientComponentHandle">Action to set the client component window handle, for writing messages to the client.</param>
        public ClientComponentMessageHandler(Action<int> setClientComponentHandle, IServicesAdapter servicesAdapter)
        {
            if (setClientComponentHandle == null)
            {
                throw new ArgumentNullException("setClientComponentHandle");
            }

            if (servicesAdapter == null)
            {
                throw new ArgumentNullException("servicesAdapter");
            }

            _setClientComponentHandle = setClientComponentHandle;
            _servicesAdapter = servicesAdapter;
        }

        /// <summary>
        /// IDs other than these two are ignored without any message.
        /// </summary>
        public void HandleMessage(IMessage message)
        {
            switch (message.MessageID)
            {
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_SEND_CLIENT_HANDLE:
                    ProcessSendHandleMessage(message);
                    break;
                case HyperspaceMessagingManager.MessageIDs.IPICU_MONITOR_SHUT_DOWN_MONITOR:
                    ProcessShutDownMessage();
                    break;
            }
        }

        /// <summary>
        /// Processes the message of type IPICU_MONITOR_SHUT_DOWN_MONITOR that's sent from the client (host) to the monitor (client of the client).
        /// </summary>
        private void ProcessShutDownMessage()
        {
            // Shuts down at once, without telling Hyperspace or the client first.
            _servicesAdapter.ShutDownEpicMonitor();
        }

        /// <summary>
        /// Process the message of type IPICU_MONITOR_SEND_CLIENT_HANDLE that's sent from Hyperspace to communication between the Monitor and client.
        /// </summary>
        /// <param name="message">The message data.</param>
        private void ProcessSendHandleMessage(IMessage message)
        {
            // int.Parse throws on a missing, non-numeric or out-of-range value, and the dictionary
            // indexer throws if the field is absent; neither is caught here.
            int clientComponentHandle = int.Parse(message.Data[IMessage.DataFields.ClientComponentHandle]);
            _setClientComponentHandle(clientComponentHandle);
        }
    }
}
