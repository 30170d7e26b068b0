namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    using System;
    using Epic.Clinical.ICU.ICUMonitor.Logging;
    using Epic.Clinical.ICU.ICUMonitor.Utilities;

    /// <summary>
    /// Description of ClientErrorTypes
    /// </summary>
    public enum ClientErrorTypes
    {
        /// <summary>
        /// Error to be popup as modal dialog
        /// </summary>
        ModalPopup = 0,

        /// <summary>
        /// Unhandled error
        /// </summary>
        Unhandled = 1,

        /// <summary>
        /// Subscription failure
        /// </summary>
        SubscriptionFailed = 2,

        /// <summary>
        /// Hyperdrive failed to acquire an authentication token.
        /// </summary>
        FailedToAcquireAuthToken = 100,

        /// <summary>
        /// Hyperdrive has invalidated the last patient open request.
        /// </summary>
        FailedPatientOpenRequest = 101
    }

    /// <summary>
    /// Type of supported integration clients
    /// </summary>
    public enum ClientType
    {
        /// <summary>
        /// NoIntegration
        /// </summary>
        NoClientIntegration,

        /// <summary>
        /// Hyperspace client
        /// </summary>
        HyperspaceClient,

        /// <summary>
        /// Hyperspace via WarpDrive
        /// </summary>
        HyperspaceViaWarpDriveClient,

        /// <summary>
        /// Hyperdrive client integration
        /// </summary>
        HyperdriveClient,
        Unknown
    }

    /// <summary>
    /// Description of HyperspaceMessageTypeEnum.
    /// </summary>
    public enum HyperspaceMessageTypeEnum
    {
        /// <summary>
        /// Workspace changed.
        /// </summary>
        WorkspaceChanged,

        /// <summary>
        /// Errors.
        /// </summary>
        ErrorGenerated,

        /// <summary>
        /// Launch activity response of the UI.
        /// </summary>
        LaunchActivityResponse,

        /// <summary>
        /// Close workspace for the UI.
        /// </summary>
        CloseWorkspaceResponse,

        /// <summary>
        /// Patient chart response of the UI.
        /// </summary>
        LaunchPatientChartResponse,

        /// <summary>
        /// Move to open chart response of the UI.
        /// </summary>
        MoveToOpenChartResponse,

        /// <summary>
        /// Patient record closed.
        /// </summary>
        PatientRecordClosed,

        /// <summary>
        /// Patient reviewed.
        /// </summary>
        PatientReviewed,

        /// <summary>
        /// Launch the UI/EAndM
        /// </summary>
        LaunchPatientChart,

        /// <summary>
        /// Close the UI/EAndM
        /// </summary>
        ClosePatientChart,

        /// <summary>
        /// Initializecommunications.
        /// </summary>
        InitializeMonitor,

        /// <summary>
        /// Hyperspace is secured.
        /// </summary>
        HyperspaceSecured,

        /// <summary>
        /// Hyperspace is logged out.
        /// </summary>
        HyperspaceLoggedOut,

        /// <summary>
        /// Hyperspace application closed.
        /// </summary>
        AppUnloaded,

        /// <summary>
        /// Hyperspace application user updated.
        /// </summary>
        UserUpdated,

        /// <summary>
        /// Launch from hyperspace event.
        /// </summary>
        HyperspaceLaunchActivity,

        /// <summary>
        /// Terminate hyperspace routines.
        /// </summary>
        TerminateHyperspaceConnection,

        /// <summary>
        /// VerifyValidWorkSpace
        /// </summary>
        VerifyValidWorkspace,

        /// <summary>
        /// HeartbeatMissed
        /// </summary>
        HeartbeatMissed,

        /// <summary>
        /// Request monitor to do the mini-pm or launch request.
        /// </summary>
        DoMonitorAction,

        /// <summary>
        /// Used to send a log to the debug logger.
        /// </summary>
        Log
    }

    /// <summary>
    /// Modes for discovering a session.
    /// </summary>
    enum SessionDiscoverMode
    {
        /// <summary>
        /// None is zero and is the value of an unset SessionDiscoverMode.
        /// </summary>
        None = 0,
        FindOnly = 1,
        LaunchOnly = 2
    }

    /// <summary>
    /// The various patient open states by the client.
    /// </summary>
    public enum PatientOpenState
    {
        /// <summary>
        /// No state.
        /// </summary>
        None,

        /// <summary>
        /// No request has been made to the Hyperdrive.
        /// </summary>
        NoRequest,

        /// <summary>
        /// Request has been made and awaiting response.
        /// </summary>
        RequestSent,

        /// <summary>
        /// Request to go to specific screen is success.
        /// </summary>
        PatientOpenSucceed,

        /// <summary>
        /// Request to go to specific screen failed.
        /// </summary>
        PatientOpenFailed,
    }

    /// <summary>
    /// Type of events to be handled in Hyperdrive.
    /// </summary>
    public enum HyperdriveEvent
    {
        /// <summary>
        /// Indicates no event at this point.
        /// </summary>
        None = 0,

        /// <summary>
        /// Log out request from application.
        /// </summary>
        Logout = 100,

        /// <summary>
        /// Sends when the application achieve secured state.
        /// </summary>
        Secured = 101,

        /// <summary>
        /// To Shutdown the Hyperdrive.
        /// </summary>
        Shutdown = 102,

        /// <summary>
        /// To Reset the inactivity timer of the Hyperdrive.
        /// </summary>
        InactivityTimerReset = 103,

        /// <summary>
        /// To move window to specific location.
        /// </summary>
        MoveHyperdriveWindow = 104,

        /// <summary>
        /// Login to hyperspace.
        /// </summary>
        Login = 105,

        /// <summary>
        /// Login with token to hyperspace.
        /// </summary>
        LoginWithToken = 106,

        /// <summary>
        /// To mark as reviewed
        /// </summary>
        MarkAsReviewed = 107,

        /// <summary>
        /// When sync is heard by Hyperspace
        /// </summary>
        UserContextChanged = 108,

        /// <summary>
        /// Patient open request.
        /// </summary>
        PatientOpen = 200,

        /// <summary>
        /// Patient open request.
        /// </summary>
        PatientOpenInternal = 201,

        /// <summary>
        /// Patient close request.
        /// </summary>
        PatientClose = 202,

        /// <summary>
        /// Timeout request.
        /// </summary>
        Timeout = 800,

        /// <summary>
        /// Subscription failure request.
        /// </summary>
        SubscriptionFailure = 801,

        /// <summary>
        /// Sync error request.
        /// </summary>
        SyncError = 900,
    }

    /// <summary>
    /// Status of the socket connection with Hyperdrive.
    /// </summary>
    enum SocketStatus
    {
        /// <summary>
        /// Default state
        /// </summary>
        None,

        /// <summary>
        /// Socket has sent out a bootstrap request an waiting for hearing back from
        /// hyperdrive with port number
        /// </summary>
        Initialized,

        /// <summary>
        /// Connected with Hyperdrive.
        /// </summary>
        Connected,

        /// <summary>
        /// Disconnected with Hyperdrive.
        /// </summary>
        Disconnected,

        /// <summary>
        /// Socket has been disposed.
        /// </summary>
        Disposed,

        /// <summary>
        /// Socket connection failure.
        /// </summary>
        Failure
    }

    /// <summary>
    /// Subscription property names.
    /// </summary>
    enum SubscriptionRequestPropertyNames
    {
        /// <summary>
        /// Mode of subscription, freeform or structured, for the RTLS Arrival the mode will always be 'freeform'
        /// </summary>
        Mode = 1,

        /// <summary>
        /// Topic of the subscription, this would be the "arrival" for the RTLS case
        /// </summary>
        Topic = 2,

        /// <summary>
        /// Events being subscribed to, IcuOpen, IcuCompleteData and (maybe IcuClose) for the RTLS case
        /// </summary>
        Events = 3,

        /// <summary>
        /// Property that will have "socket" for the RTLS case.
        /// </summary>
        CommunicationType = 4,

        /// <summary>
        /// This is the name of the msagent (msagent:MonitorNamedPipe for RTLS)
        /// </summary>
        CommunicationEndpoint = 5
    }
}
