/*
 * Enums describing video state for the widgets: layout position, pause and privacy status, patient
 * context, run mode, connection level, video context, ID type and encryption. Most start at 0 with
 * a neutral or invalid member, so a default value reads as TopLeft, Play, InvalidContext,
 * mrpsPlay, NotConnected or NoEncryption.
 */
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils;
using System.Web;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    #region MessageEnums
    public enum PositionEnum
    {
        TopLeft,
        TopRight,
        Center,
        BottomLeft,
        BottomRight
    }

    /// <summary>
    /// Inside this namespace the simple name ZoomDirection binds to this signed enum, not to the
    /// internal Utils ZoomDirection brought in by the using directive.
    /// </summary>
    public enum ZoomDirection
    {
        ZoomIn = 1,
        ZoomOut = -1
    }

    public enum PauseAction
    {
        Play,
        Both,
        Audio,
        Video,
        Privacy
    }

    public enum PatientContext
    {
        InvalidContext = 0,
        InPatientChart,
        ClinicalWorkspace,
        NonClinicalWorkspace,
        PatientConflict
    }

    /// <summary>
    /// Each pause kind comes as an Originator member followed by a plain one, so the Originator
    /// values are the odd numbers 1, 3 and 5.
    /// </summary>
    public enum PauseStatusEnum
    {
        mrpsPlay,
        mrpsPauseBothOriginator,
        mrpsPauseBoth,
        mrpsPauseVideoOriginator,
        mrpsPauseVideo,
        mrpsPauseAudioOriginator,
        mrpsPauseAudio,
        mrpsPrivacy,
        mrpsPrivacyAndMute
    }

    public enum SizingDirection
    {
        Default,
        Left,
        Right,
        Top,
        Bottom
    }

    public enum FixedDimension
    {
        /// <summary>
        /// FixedDimension starts at 1, so its default value 0 matches no member.
        /// </summary>
        Width = 1,
        Height = 2,
        None = 3
    }

    /// <summary>
    /// Gaps follow PauseStatusEnum: NoVideo 3 matches mrpsPauseVideoOriginator, NoAudio 5 matches
    /// mrpsPauseAudioOriginator, Privacy 7 and PrivacyMute 8 match the privacy members; PrivacyNoAudio
    /// (privacy with the sound off, which CalcPauseAction reads) follows them.
    /// </summary>
    public enum PauseStatus
    {
        Play,
        Pause,
        NoVideo = 3,
        NoAudio = 5,
        Privacy = 7,
        PrivacyMute = 8,
        PrivacyNoAudio = 9
    }

    public enum RunMode
    {
        WithoutPatient,
        WithPatient,
        RemoteUser,
        BedsideUser,
        MyChart,
        MyChartMobile,
        BatchJob,
        EpicCareLink,
        PhysicianMobile,
        ExternalUser
    }

    public enum WatchListToolbarMode
    {
        Hide = 0,
        Show,
        ShowForDCAL
    }

    /// <summary>
    /// Implicit values 0 to 3 rise as each level adds a stream: video, then room audio, then
    /// transmit.
    /// </summary>
    public enum VideoConnectionStatus
    {
        NotConnected = 0,
        VideoOnly,
        VideoAndAudioFromRoom,
        VideoAudioAndTransmit
    }

    public enum VideoContext
    {
        RemoteMonitoring = 0,
        VideoVisit
    }

    public enum VideoIDType
    {
        EMP = 0,
        EPT
    }

    public enum EncryptionTypeEnum
    {
        NoEncryption = 0,
        SSL
    }

    #endregion MessageEnums
}
