/*
 * Declares the shared enumerations and two event-handler delegate types for the monitor services
 * namespace. Most members carry explicit numbers, so any code that casts these enums to or from
 * integers depends on those exact values. Renumbering a member changes its meaning there.
 * MonitorEventTypes is the largest set: it mixes small codes below 1000000 with codes from 1000000
 * upward, and several of its members reuse another member's value. IntentCodes takes its only
 * value from MonitorEventTypes, so the two enums stay tied together.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    using System;

    /// <summary>
    /// Context in which a manager is used.
    /// </summary>
    public enum ManagerContext
    {
        /// <summary>
        /// Zero makes NurseStation the default value of an uninitialized ManagerContext.
        /// </summary>
        NurseStation = 0,
        WatchList = 1
    }

    /// <summary>
    /// Intents carried by monitor events, valued as the MonitorEventTypes that announce them.
    /// </summary>
    public enum IntentCodes
    {
        /// <summary>
        /// ApplicationEnding equals AppClosing, which is 1000001, so casting either one to int
        /// gives the same number and allows an integer comparison between the two enums.
        /// </summary>
        ApplicationEnding = MonitorEventTypes.AppClosing
    }

    /// <summary>
    /// Types of events raised within the monitor.
    /// </summary>
    public enum MonitorEventTypes
    {
        /// <summary>
        /// Null is 0 and is therefore default(MonitorEventTypes). The separate None member further
        /// down is 1000088, so an unset field compares equal to Null, not to None.
        /// </summary>
        Null = 0,
        NotificationTest = 1,
        ProviderArrive = 10,
        ProviderLeave = 11,
        VideoConnecting = 20,
        VideoParticipantChanged = 21,
        RemoteRoomAlarmStatusChanged = 22,
        CodeStatusChange = 30,
        CodeFlowsheetData = 31,
        CodeMedAdmin = 32,
        CodeLabResult = 33,
        DeleteCode = 39,
        Timeout = 55,
        PLNotificationStart = 60,
        UserNotification = 65,
        UserNotificationUpdate = 70,
        WorkstationNotification = 75,
        NotificationsNeedUpdate = 80,
        /// <summary>
        /// From here on, values start at 1000000 and sit apart from the small codes above. Values
        /// 1000073, 1000089, 1000090 and 1000092 are skipped, because the members at those spots
        /// reuse earlier values.
        /// </summary>
        ThemeChange = 1000000,
        AppClosing = 1000001,
        OpenPatientSpecificViews = 1000002,
        ActivePatientChanged = 1000003,
        NotificationCenter_UpdateGroups = 1000004,
        Hyperspace_UserStateChange = 1000005,
        Hyperspace_LaunchPatientChart = 1000006,
        Hyperspace_ClosePatientChart = 1000007,
        Hyperspace_FinishedOpenActivity = 1000008,
        Hyperspace_ActivePatientChangeCancel = 1000009,
        ActivePatientChangeCancel = 1000010,
        AfterPatientReview = 1000011,
        BeforeUserSwitch = 1000012,
        BeforePatientSwitch = 1000013,
        ZoomWidget = 1000014,
        UnZoomWidget = 1000015,
        AfterLayoutChange = 1000016,
        Device = 1000017,
        FontSizeChange = 1000018,
        SpotlightResized = 1000019,
        TimeoutDataUpdated = 1000020,
        LaunchedFromHyperspace_SendActivityMessage = 1000021,
        LaunchedFromHyperspace_SendMessageToHyperspace = 1000022,
        LaunchedFromHyperspace_SendMessageToClient = 1000023,
        CodeStart = 1000030,
        EnvironmentUnavailable = 1000054,
        ViewBoxChanged = 1000055,
        Hyperspace_VerifyValidWorkspace = 1000056,
        Hyperspace_HeartbeatMissed = 1000057,
        Hyperdrive_UserStateChange = 1000058,
        Hyperdrive_PatientOpen = 1000059,
        Hyperdrive_PatientOpenRequestIssued = 1000060,
        Hyperdrive_PatientOpenRequestCompleted = 1000061,
        CloseAlert = 1000062,
        CodeFlowsheet = 1000063,
        CodeLabs = 1000064,
        CodeStatus = 1000065,
        CodeStatusChanged = 1000066,
        CodeStatusChangedComplete = 1000067,
        CodeStatusProcessingComplete = 1000068,
        DocClosed = 1000069,
        EMRNotificationMessage = 1000070,
        EncounterChanged = 1000071,
        EncounterInvalidated = 1000072,
        /// <summary>
        /// Event and Notification_PatientList both equal PLNotificationStart (60).
        /// Notification_UserNotification equals UserNotification (65), and PreNewPatient equals
        /// BeforePatientSwitch (1000013). A switch cannot list two names with the same value as
        /// separate cases, since C# rejects duplicate case labels. ToString on such a value may
        /// return any of its names.
        /// </summary>
        Event = PLNotificationStart,
        ForcedRefreshData = 1000074,
        GeneralCodeStatus = 1000075,
        Integration_NewCsn = 1000076,
        Integration_NewPatient = 1000077,
        Integration_NoCsnAvailable = 1000078,
        Integration_PatientChanged = 1000079,
        Integration_PatientNotAccessible = 1000080,
        Integration_PatientNotFound = 1000081,
        LabOrder = 1000082,
        LongServiceMessageClear = 1000083,
        LongServiceMessageRed = 1000084,
        LongServiceMessageYellow = 1000085,
        MedicationAdministration = 1000086,
        NewPatientBTGOverride = 1000087,
        /// <summary>
        /// None is 1000088 and is not the default value; see Null.
        /// </summary>
        None = 1000088,
        Notification_PatientList = PLNotificationStart,
        Notification_UserNotification = UserNotification,
        PatientRefreshFail = 1000091,
        PreNewPatient = BeforePatientSwitch,
        RTLSProviderLogin = 1000093,
        RTLSProviderLogout = 1000094,
        RefreshDataOnce = 1000095,
        RefreshDataPeriodic = 1000096,
        Reloaded_Jconn_Server = 1000097,
        TouchLessRefreshData = 1000098,
        UnZoomRequested = 1000099,
        Unknown = 1000100,
        VerifiedLabOrders = 1000101,
        VisuallyRefreshData = 1000102,
        WidgetLayoutChanged = 1000103,
        ZoomRequested = 1000104,
        ChangeFontSize = 1000105,
        NotificationRequestMessage = 1000106,
        NotificationResponseMessage = 1000107,
        SpotlightWorkflow = 1000108,
        EndSpotlightWorkflow = 1000109,
        PatientChanged = 1000110
    }

    /// <summary>
    /// Source of a patient change in the monitor.
    /// </summary>
    public enum MonitorPatientChangeSource
    {
        /// <summary>
        /// None, the zero member, is a change from neither EpicMonitor nor Hyperspace.
        /// </summary>
        None = 0,
        EpicMonitor = 1,
        Hyperspace = 2
    }

    /// <summary>
    /// Method used to deliver notifications.
    /// </summary>
    public enum NotificationMethod
    {
        /// <summary>
        /// Numbering starts at 1, so default(NotificationMethod) is 0, which matches no named
        /// member.
        /// </summary>
        EpicMonitorNotificationService = 1,
        InterconnectEventNotification = 2,
        ActiveConnection = 3,
        Interconnect = 4
    }

    /// <summary>
    /// Status of a packet.
    /// </summary>
    public enum PacketStatus
    {
        /// <summary>
        /// The members are numbered 0 to 6 in the order listed. Created is the default, and numeric
        /// comparisons follow this listed order.
        /// </summary>
        Created = 0,
        RequestingPatientInfo = 1,
        PatientInfoRecieved = 2,
        AwaitingHyperspace = 3,
        ApprovedByHyperspace = 4,
        Accepted = 5,
        Stale = 6
    }

    /// <summary>
    /// Context in which a patient is shown.
    /// </summary>
    public enum PatientContextEnum
    {
        Null = 0,
        EpicMonitor = 1,
        PatientList = 2,
        EpicMonitorBedside = 3,
        RemoteMonitoring = 4,
        ORFlightboard = 5,
        /// <summary>
        /// No member has the value 6, so casting 6 gives an unnamed value and Enum.IsDefined
        /// returns false for it.
        /// </summary>
        IndexCard = 7,
        NotRequired = 8,
        Bedside = 9,
        NextPatientProcedureCloser = 10
    }

    /// <summary>
    /// Handler signature for an event that passes SvgObjectCollectedEventArgs.
    /// </summary>
    public delegate void RaiseSvgObjectCollectedEventHandler(object sender, SvgObjectCollectedEventArgs args);

    /// <summary>
    /// Unlike the collected handler, this signature passes only a Guid instead of an event-args
    /// object.
    /// </summary>
    public delegate void RaiseSvgObjectRemovedEventHandler(object sender, Guid guid);

    /// <summary>
    /// Source of a subscription.
    /// </summary>
    public enum SubscriptionSource
    {
        /// <summary>
        /// None is 0 and is therefore the default SubscriptionSource.
        /// </summary>
        None = 0,
        Monitor = 1,
        NurseStation = 2,
        WatchList = 3,
        RTLS = 4,
        UnitMap = 5,
        WatchStation = 6,
        PatientSpecificView = 7
    }

    /// <summary>
    /// Types of events routed to toasts.
    /// </summary>
    public enum ToastRouterEventType
    {
        /// <summary>
        /// PatientHasActiveCode is 1 and the other members start at 100.
        /// default(ToastRouterEventType) is 0, which has no name, so the member named Default (100)
        /// is not the language default.
        /// </summary>
        PatientHasActiveCode = 1,
        Default = 100,
        RTLSArrival = 101,
        ClearScreen = 102,
        NotificationPopup = 103,
        RTLS = 104,
        RTLSLogin = 105,
        Unspecified = 106
    }
}
