/*
 * Numbers the video commands exchanged with the display, grouped in numeric bands: getters from 1,
 * setters from 7, commands to the display from 101, messages from it at 201 and 301 upward, and
 * logging from 901. Every member has an explicit value, so a new member needs a free number inside
 * its own band.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    #region VideoExecutableCommand
    /// <summary>
    /// Identifies surrogate video commands that execute JavaScript in lieu of
    /// Flash commands.
    /// </summary>
    public enum VideoExecutableCommand
    {
        /*******************/
        /*Information Getters. Auto Execution Value >= 1*/
        GetAspectRatio = 1,
        GetStoresPresets = 2,
        GetCurrentPosition = 3,
        GetSupportsPresets = 4,
        GetSupportsZoom = 5,

        /*******************/
        /* Setters Auto Execution Value >= 6 */
        // No NoAutoExecution commands in our visual
        SetVolume = 7,
        /// <summary>
        /// Setters run from 7 to 16, and no member takes 6.
        /// </summary>
        SetMute = 8,
        SetIsTransmitAudio = 9,
        SetIsDraggable = 10,
        SetIsWatchList = 11,
        SetIsShownInView = 12,
        SetTransmitVolume = 13,
        SetRendererForAxis = 14,
        SetIsMovingToAnotherParent = 15,
        SetLowBandwidthMode = 16,

        /*******************/
        /*Command to flash. Auto Execution Value == 101*/
        StartupData = 101,
        /// <summary>
        /// Values 101 to 125 run without gaps; GetFDICameraFromServer at 123 shares its name with a
        /// CommunicationMessage member but belongs to this separate enum.
        /// </summary>
        ResetVideo = 102,
        Pause = 103, //pause w3c-hardware
        InitPTZ = 104,
        AudioTransmit = 105,
        ToggleAudio = 106,
        StartPrivacyMode = 107,
        EndPrivacyMode = 108,
        SendDoorbell = 109,
        EndControlInit = 110,
        Zoom = 111,
        GoToPreset = 112,
        DeletePreset = 113,
        AddNewPreset = 114,
        PauseVideo = 115, //pause duocam
        Disconnect = 116,
        PartialDispose = 117,
        PatCamera = 118,
        LocalCamera = 119,
        SelectWebcam = 120,
        SelectMic = 121,
        SelectSpeaker = 122,
        GetFDICameraFromServer = 123,
        SendFDICameraToProcess = 124,
        KeyboardPTZControl = 125,

        /******************/
        /*Commands from Flash. Auto Execution Value >= 201 */
        GetPresets = 201,
        /// <summary>
        /// The band from 201 holds only GetPresets and this member; the remaining messages start at
        /// 301.
        /// </summary>
        CaptureImage = 202,
        /// <summary>
        /// Values 301 to 322 run without gaps, although the band comment only says 201 and up.
        /// </summary>
        ConfigError = 301,
        StreamFailed = 302,
        VideoLoadFailed = 303,
        DisplayLoaded = 304,
        CameraRequested = 305,
        VideoDisconnected = 306,
        AudioError = 307,
        DoorbellError = 308,
        MouseMove = 309,
        AspectRatioChanged = 310,
        PartyDisconnected = 311,
        PresetAdded = 312,
        PresetRemoved = 313,
        PTZUpdated = 314,
        WebcamsUpdated = 315,
        MicsUpdated = 316,
        SpeakersUpdated = 317,
        UnableInviteConference = 318,
        DoorbellFinished = 319,
        MousePTZControlUpdated = 320,
        SupportsZoomUpdated = 321,
        CouldNotReachCamera = 322,

        /*******************/
        /* Log Command. Auto Execution Value >= 901*/
        ReceivedKeystrokeScan = 901,
        /// <summary>
        /// The log band holds only 901 and this member, 902.
        /// </summary>
        LogMessages = 902,
    }
    #endregion VideoExecutableCommand
}
