using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    #region MessageEnums
    /// <summary>
    /// Values travel as integers between this widget and its host, so each member's number must
    /// stay fixed; inserting a member shifts every later implicit value.
    /// </summary>
    public enum CommunicationMessage
    {
        /// <summary>
        /// Sentinel for no message; ContextInfo therefore starts at 0.
        /// </summary>
        NULL = -1,

        /* Connection messages */
        ContextInfo,
        LocalCameraInfo,
        CaptureImageAvailability,
        ConnectResponse,

        /* Timer message */
        RemoteCameraInfo,
        RemoteCameraInfoResponse,

        /* Communication messages */
        RequestAuthTicket,
        Disconnect,
        CheckConnection,
        CaptureImageData,
        DocumentTypes,
        BackgroundColor,
        SetPauseStatus,
        SetPrivacy,
        SetFocus,
        PatientInfoChange,
        AdditionalVideoData,
        ShowWrongPatientMessage,

        /* Modal Dialog messages - only used with HTML visual */
        DesktopBeforeModal,
        DesktopAfterModal,

        /* Two-way messages */
        Caption,
        WriteAudit,
        PatientContextChange,
        SaveMediaToken,
        MediaSaved,
        
        /* Exit commmand */
        Quit = 30,

        //Flash messages.       
        HyperspaceLocking,  // Hyperspace is locking.
        HyperspaceLocked, // Hyperspace is locked
        /// <summary>
        /// Pinned at 40 so the next members run 41 to 47 regardless of the entries above.
        /// </summary>
        StoreDefaultCamera = 40,
        StoreSizeAndPosition, 
        PartyDisconnected, // Party indicates any external party, so local user should receive this with the party is external, someone that is not the local user
        Reconnect,
        WriteBedsideConnect, // write an audit when initially connecting and pausing a patient
        WriteBedsideDisconnect,
        BedsideDisconnect, // disconnect from a patient
        RemoteSideNotConnected, // remote user has not connected yet
        /// <summary>
        /// Pinned at 50; the remaining members count up from here in order.
        /// </summary>
        AddPreset = 50,
        RemovePreset,
        UpdateVideoScale,
        Secure,
        Cleanup,
        ClearVisuals,
        UpdatePausedStatus,
        UpdateVisuals,
        UpdateSuppressVideo,
        UpdateIsTwoWayConversationOpen,
        UpdateIsAttemptingToShowVideo,
        FeatureTracking,
        GetFDICameraFromServer,
        GetCachedVolume,
        GetCachedTransmissionVolume,
        SaveCachedVolume,
        SaveCachedTransmissionVolume,
        UpdateConnectionStatus,
        UpdateConnectionStatusResponse,
        UpdateParticipants,
        GetShowPeoplePaneOnHover,
        UpdateIsShownInView,
        GetPatientRuleResults,
        UpdateRuleResults,
        FileEvent
    }

    public enum PresetMessageType
    {
        ConfirmRemove,
        ConfirmOverwrite,
        ReservedError
    }
    #endregion MessageEnums
}
