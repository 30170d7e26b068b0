/*
 * Names the integer codes that requests and responses carry as plain ints: camera types,
 * connection states, device kinds, client contexts, ID types, user roles and media control
 * signals.
 */
namespace Epic.Telemedicine
{
    /// <summary>
    /// The values skip 4, 6 and 7, so only 1, 2, 3, 5 and 8 are named.
    /// </summary>
    public enum CameraType
    {
        AxisComm = 1,
        Polycom = 2,
        FlashVideo = 3,
        Vidyo = 5,
        VidyoEndpoint = 8
    }
    
    public enum ConnectionStatus
    {
        Other = 0,
        Join,
        Hangup,
        JoinWaitRoom
    }

    public enum SpecialType
    {
        RegularDevice = 0,
        Pump,
        Camera,
        PCA,
        ContextLink
    }

    /// <summary>
    /// Starts at 1, so an unset int Context of 0 matches no member; MyChartMobile is 3 and
    /// HaikuOrCanto is 4, the values the requests branch on.
    /// </summary>
    public enum ClientContext
    {
        Hyperspace = 1,
        MyChart,
        MyChartMobile,
        HaikuOrCanto
    }

    public enum IDTypes
    {
        Internal = 0,
        External,
        CID
    }

    public enum UserIDType
    {
        EMP = 0,
        WPR,
        Monitor
    }

    public enum ControlSignals
    {
        Play = 0,
        PauseBothOriginator,
        PauseBoth,
        PauseVideoOriginator,
        PauseVideo,
        PauseAudioOriginator,
        PauseAudio,
        Privacy,
        PrivacyAndMute        
    }

    public enum UserRole
    {
        WithoutPatient = 0,
        WithoutProvider,
        RemoteProvider,
        Bedside,
        MyChart,
        MyChartMobile,
        BatchJob,
        EpicCareLink,
        PhysicianMobile
    }            
}
