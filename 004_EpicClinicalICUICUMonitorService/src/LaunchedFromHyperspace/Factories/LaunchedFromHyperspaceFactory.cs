using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters;
using System;
using static Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.HyperspaceMessagingManager;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Factories
{
    /// <summary>
    /// Factory class that provides a clean way to get instances of objects in the Processes object.
    /// </summary>
    internal class LaunchedFromHyperspaceFactory : ILaunchedFromHyperspaceFactory
    {
        /// <summary>
        /// Backing field for the implementation of the singleton pattern.
        /// </summary>
        private static ILaunchedFromHyperspaceFactory _launchedFromHyperspaceFactory;

        /// <summary>
        /// Provides a static methods to get a common adapter used to interact with Epic Monitor methods.
        /// </summary>
        private IAppFunctions _appFunctions;

        /// <summary>
        /// Provides access to MessageEncryption methods.
        /// </summary>
        private IMessageEncryptionAdapter _messageEncryptionAdapter;

        /// <summary>
        /// Property for implementation of the singlton pattern.
        /// </summary>
        public static ILaunchedFromHyperspaceFactory Instance
        {
            get
            {
                // Lazily creates the default instance on first read; this is not guarded by a
                // lock, so first use from two threads could create two instances.
                if (_launchedFromHyperspaceFactory == null)
                {
                    _launchedFromHyperspaceFactory = new LaunchedFromHyperspaceFactory();
                }
                return _launchedFromHyperspaceFactory;
            }
            set
            {
                // The setter only works before the getter has ever run, because reading Instance
                // creates an instance and any later set throws.
                if (_launchedFromHyperspaceFactory != null)
                {
                    throw new InvalidOperationException($"{nameof(LaunchedFromHyperspaceFactory)}.{nameof(Instance)} was set more than once.");
                }
                _launchedFromHyperspaceFactory = value;
            }
        }

        /// <summary>
        /// Indicates if the factory has been initialized.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                // Only the app functions are checked, so a factory initialized with a null
                // encryption adapter still reports itself as initialized.
                return _appFunctions != null;
            }
        }

        /// <summary>
        /// Sets up the factory and the LaunchedFromHyperspace Facade. Should be called as early as possible when Monitor is launched from Hyperspace.
        /// </summary>
        /// <param name="appFunctions">Used to call Monitor to do work that Hyperspace-related code can know it needs to be done at the moment.</param>
        /// <param name="messageEncryptionAdapter">Used to encrypt and decrypt messages.</param>
        public void Initialize(IAppFunctions appFunctions, IMessageEncryptionAdapter messageEncryptionAdapter)
        {
            _appFunctions = appFunctions;
            _messageEncryptionAdapter = messageEncryptionAdapter;
        }

        /// <summary>
        /// Provides a way to access methods that relate to Windows messaging. 
        /// </summary>
        /// <param name="processMessage">Required. Called when a message is received from Hyperspace via Windows message.</param>
        /// <returns>WindowsMessagingAdapter</returns>
        public IWindowsMessagingAdapter GetWindowsMessagingAdapter(Action<MessageIDs, string> processMessage)
        {
            return new WindowsMessagingAdapter(processMessage, this.GetMessageEncryption());
        }

        /// <summary>
        /// Provides a way to access a grab bag of common methods used by LaunchedFromHyperspace.
        /// </summary>
        /// <returns>ServicesAdapter</returns>
        public IServicesAdapter GetServicesAdapter()
        {
            // Each call returns a new ServicesAdapter, so the stored user token is not shared
            // between adapters obtained from separate calls.
            return new ServicesAdapter(_appFunctions, _messageEncryptionAdapter);
        }

        /// <summary>
        /// Provides a way to access methods that handle messages from the Client Components.
        /// </summary>
        /// <param name="initializeForSending">Required. All messages to the Client Components are blocked until the Window Messaging Adapter can send messages.</param>
        /// <returns>ClientComponentMessageHandler</returns>
        public IMessageHandler GetClientComponentMessageHandler(Action<int> initializeForSending)
        {
            return new ClientComponentMessageHandler(initializeForSending, this.GetServicesAdapter());
        }

        /// <summary>
        /// Provides a way to access methods that handle messages from Hyperspace.
        /// </summary>
        /// <returns>HyperspaceMessageHandler</returns>
        public IMessageHandler GetHyperspaceMessageHandler()
        {
            return new HyperspaceMessageHandler(this.GetServicesAdapter());
        }

        /// <summary>
        /// Provides a way to access methods that encrypt and decrypt message sent between Hyperspace and Epic Monitor.
        /// </summary>
        /// <returns>MessageEncryption</returns>
        public IMessageEncryption GetMessageEncryption()
        {
            return new MessageEncryption(this.GetServicesAdapter());
        }

        /// <summary>
        /// Provides a mechanism to access methods that parse a message sent between Hyperspace and Epic Monitor.
        /// </summary>
        /// <returns>MessageParser</returns>
        public IMessageParser GetMessageParser()
        {
            return new MessageParser();
        }

        /// <summary>
        /// Creates and initializes the LaunchedFromHyperspace Facade which provides all accessible methods
        /// for communicating in the LaunchedFromHyperspace directory. This is intended to only be called
        /// from LaunchedFromHyperspaceManager.
        /// </summary>
        /// <returns>MessageProcessor</returns>
        public IMessageProcessor GetMessageProcessor()
        {
            var messageProcessor = new MessageProcessor(
                this.GetHyperspaceMessageHandler(),
                this.GetServicesAdapter());

            // The processor has to exist first because its ProcessMessageWithID method is the
            // receive callback the Windows messaging adapter is built with.
            var windowsMessagingAdapter = this.GetWindowsMessagingAdapter(messageProcessor.ProcessMessageWithID);
            // When a configuration error message is present, the first client handshake reports a
            // launch failure instead of completing initialization.
            var clientComponentMessageHandler = this.GetClientComponentMessageHandler(
                    string.IsNullOrEmpty(_appFunctions.ConfigurationErrorMessage)
                        ? (Action<int>)windowsMessagingAdapter.InitializeForSending
                        : (Action<int>)windowsMessagingAdapter.SendLaunchFailure);

            // Dependency on out of order initialization of these objects
            messageProcessor.WindowsMessagingAdapter = windowsMessagingAdapter;
            // These adapters are assigned after construction because the processor and the
            // messaging adapter each need the other, so the processor cannot take them in its
            // constructor.
            messageProcessor.ClientComponentMessageHandler = clientComponentMessageHandler;
            messageProcessor.ActivityMessageTimer = new ActivityMessageTimer(
                windowsMessagingAdapter.SendMessageWithIDToHyperspace,
                windowsMessagingAdapter.SendMessageWithIDToClient
                );

            return messageProcessor;
        }

        /// <summary>
        /// Creates an object that represents the raw data the Client Components send to Epic Monitor.
        /// </summary>
        /// <param name="messageID">Identifies message type</param>
        /// <param name="message">Unparsed message</param>
        /// <returns>ClientComponentMessage</returns>
        public IMessage GetClientMessage(MessageIDs messageID, string message)
        {
            return new ClientComponentMessage(messageID, message, this.GetMessageParser());
        }

        /// <summary>
        /// Creates an object that represents the raw data Hyperspace sends to Epic Monitor.
        /// </summary>
        /// <param name="messageID">Identifies message type</param>
        /// <param name="message">Unparsed message</param>
        /// <returns>HyperspaceMessage</returns>
        public IMessage GetHyperspaceMessage(MessageIDs messageID, string message)
        {
            return new HyperspaceMessage(messageID, message, GetMessageParser(), this.GetMessageEncryption());
        }
    }
}
