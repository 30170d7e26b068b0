using System;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    /// <summary>
    /// A static class that provides access to initialize the IntegrationAgent and the ClientAgent it provides.
    /// </summary>
    public class IntegrationAgent
    {
        /// <summary>
        /// The SlingShot customer ID - allows special processing for SlingShot customers.
        /// </summary>
        public const string SLINGSHOT_CUSTOMER_ID = "665";

        /// <summary>
        /// Provides a place to keep the IntegrationInterface instance.
        /// </summary>
        static IntegrationInterface _ClientAgent = null;

        /// <summary>
        /// Returns whether there is an active agent other than the default one created at start. An active agent refers to the state of active integration with the non-default integration types.
        /// </summary>
        public static bool HasActiveIntegration
        {
            // Reads through ClientAgent, so before Initialize, or after it picked no agent, this
            // asks the placeholder agent.
            get { return ClientAgent.IntegrationType != ClientType.NoClientIntegration; }
        }

        /// <summary>
        /// Returns an IntegrationInterface instance that does the work of initializing the current client type, if 
        /// there is one - otherwise, returns a PlaceholderAgent which is a "do-nothing" agent.
        /// </summary>
        public static IntegrationInterface ClientAgent
        {
            get
            {
                // Falls back to the placeholder whenever _ClientAgent is null, so callers never
                // receive null from this property.
                return _ClientAgent ?? _defaultAgent;
            }
            private set
            {
                // Only Initialize assigns this, and only after the chosen agent's own Initialize
                // has returned.
                _ClientAgent = value;
            }
        }

        /// <summary>
        /// Provides a PlaceholderAgent to use until initialization has occurred.  Once _ClientAgent is
        /// non-null, the placeholder agent won't be used.
        /// </summary>
        private static PlaceholderAgent _defaultAgent = new PlaceholderAgent();

        /// <summary>
        /// A structure to pass all of the information into the static Initialize method.
        /// This structure provides a way to set these values first, then initialize
        /// in a second step (with the current call, there are no default values being set
        /// and it would be too easy to miss something that has not been called).
        /// </summary>
        public class InitializationArgs
        {
            /// <summary>
            /// Provides a callback to determine if there are currently events running - as those
            /// should prevent a timeout from occurring.
            /// </summary>
            public Func<bool> PreventTimeout { get; set; }

            /// <summary>
            /// Callback to determine if we should do the hyperdrive setup code or launch code and replace the process.
            /// </summary>
            public Func<bool> PerformLaunchFromHyperdriveSetup { get; set; }

            /// <summary>
            /// Callback function that will be invoked when the IntegrationAgent detects a problem.
            /// </summary>
            public ErrorGeneratedDelegate ErrorGenerated { get; set; }

            /// <summary>
            /// Called after the initialization has been performed.
            /// </summary>
            public Action<InitializationArgs> AfterInitialize { get; set; }

            /// <summary>
            /// Provides the initial window size and position for the client.
            /// </summary>
            public Rectangle WindowSizeAndPosition { get; set; }

            /// <summary>
            /// Specifies whether WarpDrive should be used even if another client like Hyperspace or Citrix is running.
            /// </summary>
            public bool OnlyUseWarpDrive { get; set; }

            /// <summary>
            /// Specifies the name of the app to WarpDrive.
            /// </summary>
            public string WarpDriveApplicationName { get; set; }

            /// <summary>
            /// Set to any valid ClientType to force the client type to be something other than the automatically-detected client type
            /// that would happen with ClientType == ClientType.Unknown.
            /// </summary>
            public ClientType TargetClient { get; set; }

            /// <summary>
            /// Specifies the main SlingShot client for which MonitorICU was built and is being run, OR
            /// pass null or an empty string to indicate that there is no client ID and that normal integration
            /// should be performed - or to register for the HyperspaceAgent.
            /// </summary>
            public string CustomerID { get; set; }

            /// <summary>
            /// Defines whether Hyperspace was running and detected at start - used to determine whether the
            /// WarpDrive/hyperdrive launch-after-setup logic should be executed.
            /// </summary>
            public bool LaunchedFromHyperdrive { get; set; }

            /// <summary>
            /// After the initialization processing has been performed, if there is a problem (mainly a timeout waiting
            /// on Hyperspace to start), defines the reason for failure.
            /// </summary>
            public string InitializationError { get; internal set; }
        }

        /// <summary>
        /// Initializes the Client Agent (either IntegrationAgent to establish communication, or no-op agents).
        /// </summary>
        /// <param name="args">The information needed to set up the integration.</param>
        public static void Initialize(InitializationArgs args)
        {
            // Compares against the placeholder, so a second call throws only once a Hyperspace or
            // Hyperdrive agent has been stored. NoClientIntegration and unlisted client types
            // leave _ClientAgent null, so Initialize can still be called again after those.
            if (ClientAgent != _defaultAgent)
            {
                throw new InvalidOperationException("Cannot initialize the IntegrationAgent multiple times.");
            }

            switch (args.TargetClient)
            {
                case ClientType.HyperspaceClient:
                case ClientType.HyperspaceViaWarpDriveClient:
                    var agent = new HyperspaceAgent();
                    // Handlers are attached before agent.Initialize so that events raised during
                    // initialization already reach the caller.
                    agent.AfterInitialized += args.AfterInitialize;
                    agent.ErrorGenerated += args.ErrorGenerated;
                    agent.PreventHyperspaceTimeout = args.PreventTimeout;

                    agent.Initialize(args.WindowSizeAndPosition.Left, args.WindowSizeAndPosition.Top, args.WindowSizeAndPosition.Width, args.WindowSizeAndPosition.Height,
                                     args.OnlyUseWarpDrive, args.WarpDriveApplicationName);
                    // Stored only after Initialize returns. If it throws, ClientAgent stays the
                    // placeholder and a later Initialize is not blocked.
                    ClientAgent = agent;
                    break;

                case ClientType.HyperdriveClient:
                    var hdAgent = new HyperdriveAgent();
                    hdAgent.AfterInitialized += args.AfterInitialize;
                    hdAgent.ErrorGenerated += args.ErrorGenerated;
                    hdAgent.PreventHyperspaceTimeout = args.PreventTimeout;
                    // Unlike the Hyperspace agent, this agent also gets the setup-or-launch
                    // callback.
                    hdAgent.PerformLaunchFromHyperdriveSetup = args.PerformLaunchFromHyperdriveSetup;

                    // The whole args object is passed here, which lets this agent fill in
                    // InitializationError.
                    hdAgent.Initialize(args);

                    ClientAgent = hdAgent;
                    break;

                case ClientType.NoClientIntegration:
                    // leave _ClientAgent null to avoid any integration at all - some installations may want/need to avoid integration
                    break;

                // Any other client type keeps the placeholder agent, the same as
                // NoClientIntegration.
                default:
                    break;
            }
        }
    }
}
