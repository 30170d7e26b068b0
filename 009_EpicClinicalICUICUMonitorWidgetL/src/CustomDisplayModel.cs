using System.Collections.Generic;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Telemedicine;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// The device lists start empty, not null, so bindings can use them straight away.
    /// </summary>
    public class CameraTypeHardware
    {
        public CameraTypeHardware()
        {
            Webcams = new SelectionList();
            Mics = new SelectionList();
            Speakers = new SelectionList();
        }

        public SelectionList Webcams { get; set; }
        public string WebcamKey { get; set; }
        public string Webcam { get; set; }
        public SelectionList Mics { get; set; }
        public string MicKey { get; set; }
        public string Mic { get; set; }
        public SelectionList Speakers { get; set; }
        public string SpeakerKey { get; set; }
        public string Speaker { get; set; }

    }

    public class HardwareInfo
    {
        public HardwareInfo()
        { }

        /// <summary>
        /// Expects "key:name,key:name,key:name" for webcam, mic and speaker, for example
        /// "w1:Cam,m1:Mic,s1:Spk". With fewer than three entries every field stays null. An entry
        /// without a colon leaves only that device unset, and any text after a second colon is
        /// dropped.
        /// </summary>
        public HardwareInfo(string deviceInfo)
        {
            // Throws on a null string.
            var info = deviceInfo.Split(',');
            if (info.Length < 3)
            {
                return;
            }

            var webcamInfo = info[0].Split(':');
            if (webcamInfo.Length > 1)
            {
                WebcamKey = webcamInfo[0];
                Webcam = webcamInfo[1];
            }
            var micInfo = info[1].Split(':');
            if (micInfo.Length > 1)
            {
                MicKey = micInfo[0];
                Mic = micInfo[1];
            }

            var speakerInfo = info[2].Split(':');
            if (speakerInfo.Length > 1)
            {
                SpeakerKey = speakerInfo[0];
                Speaker = speakerInfo[1];
            }
        }
        public override string ToString()
        {
            // Produces the format the parsing constructor reads; null fields become empty, giving
            // ":,:,:".
            return WebcamKey + ":" + Webcam + "," + MicKey + ":" + Mic + "," + SpeakerKey + ":" + Speaker;
        }

        public string Webcam { get; set; }

        public string WebcamKey { get; set; }

        public string Mic { get; set; }

        public string MicKey { get; set; }

        public string Speaker { get; set; }

        public string SpeakerKey { get; set; }

    }


    /// <summary>
    /// A struct, so an unset value still has a null message and the enum's default role, never null
    /// itself.
    /// </summary>
    public struct AuthTicketData
    {
        public string Message;
        public FlashVideoDisplay.RoleType Role;
        public AuthTicketData(string message, FlashVideoDisplay.RoleType role)
        {
            Message = message;
            Role = role;
        }
    }

    public struct WindowSizeData

    {
        public int Left;
        public int Top;
        public int Width;
        public int Height;
	    public System.Windows.WindowState WindowState;
        public WindowSizeData(int left, int top, int width, int height, System.Windows.WindowState windowState)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
            WindowState = windowState;
        }

    }

    /// <summary>
    /// StoresPositionData is set only when a non-null position is assigned. Setting the position to
    /// null later does not clear it.
    /// </summary>
    public class Preset
    {
        private CamPosition _cameraPos;
        public string PresetName { get; set; }
        public CamPosition CameraPosition
        {
            get
            {
                return _cameraPos;
            }
            set
            {
                _cameraPos = value;
                if (_cameraPos != null)
                {
                    StoresPositionData = true;
                }
            }
        }

        //DEFAULT PRESETS DO NOT STORE position data since they don't respect camera prio. Though we need a Preset object they shouldn't call this field.
        //If they do something very wrong has happened
        public bool StoresPositionData { get; set; }
        
        //Setting a preset as removable from the list.
        public bool IsRemovable { get; set; }

        public Preset() { }

        /// <summary>
        /// A name-only preset holds no position and StoresPositionData stays false.
        /// </summary>
        public Preset(string name)
        {
            PresetName = name;
            StoresPositionData = false;
            IsRemovable = false;
        }

        /// <summary>
        /// The position is set through the property so StoresPositionData turns true.
        /// </summary>
        public Preset(string name, string pan, string tilt, string zoom)
        {
            PresetName = name;
            CameraPosition = new CamPosition(pan, tilt, zoom);
            IsRemovable = false;

        }

        public Preset(string name, CamPosition camerapos)
        {
            PresetName = name;
            CameraPosition = camerapos;
            IsRemovable = false;

        }

    }

    /// <summary>
    /// Pan, tilt and zoom are kept as strings exactly as given, with no parsing or range check.
    /// </summary>
    public class CamPosition
    {
        public string Pan;
        public string Tilt;
        public string Zoom;

        public CamPosition() { }

        public CamPosition(string pan, string tilt, string zoom)
        {
            Pan = pan;
            Tilt = tilt;
            Zoom = zoom;
        }
    }

    /// <summary>
    /// Video Data Model that is shared between the VideoHost Control and the CS Client.
    /// This model gets serialized whenever something about the video session changes so that the client can update.
    ///
    /// We should serialize or deserialize this whenever something small in the video session has changed in the context of the widget.
    ///
    /// If you're looking to store larger objects (full session reboot), define a new datamodel to store that, but all aspects of the display and the session should
    /// be able to be represented in a set amount of small properties / strings.
    ///
    /// </summary>
    public class VideoDataModel
    {
        /// <summary>
        /// The defaults assume a patient that is not yet coupled, an editable session and no
        /// webcam, until the sender sets them.
        /// </summary>
        public VideoDataModel()
        {
            IsWSNull = true;
            IsReadOnly = false;
            HasWebcam = false;
        }

        /// <summary>
        ///   Passed over the widget data to determine if this is a watchlist cameraOn.
        /// </summary>
        public bool IsWatchList { get; set; }

        /// <summary>
        ///   If we are in browser, and didn't couple the patient correctly, this is true.
        /// </summary>
        public bool IsWSNull { get; set; }

        /// <summary>
        /// There are various modalities that the control can open in, this is communicated between the serve-client, veronoiandcamera client, veronoiandmerc client, and camera only client. Each mode has 
        /// different amounts of resizing and controls.
        /// </summary>
        public bool HasWebcam { get; set; }

        /// <summary>
        /// If we are connecting to a remote patient as clinician, this is true
        /// </summary>
        public bool HasRemotePatient { get; set; }

        /// <summary>
        /// If this connection has security, that means it allows presets controls for PTZ.
        /// </summary>
        public bool HasPresetSecurity { get; set; }

        /// <summary>
        ///   When wearing camera prio, the clinician has an uninteractive video viewing experience.
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        ///   When clinician is wearing camera prio for a more interactive, responsive videocall
        /// </summary>
        public bool IsAutoPTZEnabled { get; set; }

        /// <summary>
        /// Indiciates if preset sidebar will be visible or not 
        /// </summary>
        public bool IsPresetSidebarEnabled { get; set; }

        /// <summary>
        ///   In remote visits (or any camera that supports it) we should be able to invoke privacy.
        /// </summary>
        public bool IsPrivacyEnabled { get; set; }

        /// <summary>
        /// When we open a video from a chart that has no mrn, and didn't enter one correctly, then this flag is raised for the video control to display 
        /// why it kicked us out.
        /// </summary>
        public bool IsWrongPatientChart { get; set; }

        /// <summary>
        /// Whether the capture image isallowed for this camera when in camera only mode. This is quite probably useless
        /// since capture image button is in the toolbar, when we get into camera only mode we disable all toolbar buttons.
        /// but this was phrased as useful early in development, and I'm keeping it here just in case.
        /// </summary>
        public bool IsCaptureImageAllowed { get; set; }

        /// <summary>
        /// used to communicate that we have entered or left a multiparty session, so that the widget can
        /// update its toolbar capture image button accordingly.
        /// </summary>
        public bool MultiPartyImageCaptureAllowedChanged { get; set; }

        /// <summary>
        /// Indicates that the video control is in a multiparty session, as in more than 4 people, not including us / the patient
        /// in the conversation
        /// </summary>
        public bool IsMultiParty { get; set; }

        /// <summary>
        /// This feature only applies to cameras that are also desktop clients, such as eBase and videocapability.
        /// When virtual, we have the issue that the camera is hyperspace, and it is locked to remote patients about to be on camera.
        /// So to avoid the issue of unlocking hyperspace and hoping
        /// to God the clinician doesn't close the widget prematurely (since remote we'd have no way of knowing) we don't let us unlock chart
        /// once hyperspace has become locked.
        /// </summary>
        public bool IsHyperspaceLocked { get; set; }

        /// <summary>
        /// Allow clinicians in remote visits to back out of a video call without it counting against actually being able to leave the widget.
        /// not to be confused with Reset(), because this allows us to see the video screen without getting in line to reconnect.
        /// </summary>
        public bool ForceQuit { get; set; }

        /// <summary>
        ///   Due to closing issues, if we end the widget while in the closing event, we should be allowed to cancel the close so that we can close it when the server lets us
        /// </summary>
        public bool CancelClose { get; set; }

        /// <summary>
        /// When switching between inline vs windowed display, load the video on show in the new control, so we can prevent having multiple instances of flashvideodisplay loaded at the same time.
        /// Loading 2 widget is not supported.
        /// </summary>
        public bool ReconnectAfterLoad { get; set; }

        /// <summary>
        /// indicates if the remote can talk, that means that we would either have a microphone plugged in, or have an external 
        /// microphone disabled.
        /// </summary>
        public bool AllowTalk { get; set; }

        /// <summary>
        /// when talking, make sure that we send audio to the microphone that we can select
        /// </summary>
        public bool UseMicrophone {get; set; }

        /// <summary>
        /// Indicates if the doorbell button is visible to remote users and locals.
        /// </summary>
        public bool IsDoorbellEnabled { get; set; }

        /// <summary>
        /// Indicates if the remote can use their keyboards and pan tilt zoom the camera.
        /// </summary>
        public bool AllowPTZ { get; set; }

        /// <summary>
        ///  Allow remote sounds to be sent
        /// </summary>
        public bool AllowPrerecordedSounds { get; set; }

        /// <summary>
        ///  Used as a check against our WatchList to display the correct camera list in a WL if we avioud a decouple.
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        ///  Used as a check against our WatchList to display the correct camera list in a WL if we avioud a decouple.
        /// </summary>
        public string PatientRoom { get; set; }

        /// <summary>
        ///  Used as a check against our WatchList to display the correct camera list in a WL if we avioud a decouple.
        /// </summary>
        public string PatientBed { get; set; }

        /// <summary>
        /// Path where to place log files for Hlogserver based cams
        /// </summary>
        public string DebugPath { get; set; }

        /// <summary>
        /// Primary device identification we are working with, each server has its own context id, since it runs a new instance of hyperspace.
        /// </summary>
        public string EnvironmentID { get; set; }

        /// <summary>
        /// The member id of the hyperspace instance the control is related to.
        /// </summary>
        public string MemberID { get; set; }

        /// <summary>
        /// The starting point devices for the control to use default s
        /// </summary>
        public string DefaultDeviceID { get; set; }

        /// <summary>
        /// "devicepath1, devicepath2, devicepath3 and so on."
        ///
        /// Parseable set of device ids and their paths, for each webcam, microphone and speaker. Sent only once, so not very efficient, but 
        /// is not likely to become a performance issue.
        /// </summary>
        public string DeviceIDs { get; set; }

        /// <summary>
        /// Indicates a double click on a remote device, and is later reset after that device is connected.
        /// </summary>
        public string ConnectWithDevice { get; set; }

        /// <summary>
        /// Any message that we want to show that is client specific, like why the control is disabled.
        /// </summary>
        public string AuditMessage { get; set; }

        /// <summary>
        /// URL of a service ins Hyperspace that will set the orgination is valid into the interconnect cookie.
        /// </summary>
        public string InterconnectURL { get; set; }
        
        /// <summary>
        /// The IsProd value. True if this is live Telehealth and false if it is the training env.
        /// This is passed to TRT apps for reporting purposes. 
        /// </summary>
        public string EnvironmentType { get; set; }

        public VideoContext VideoContext { get; set; }
        public PatientContext PatientContext { get; set; }

        public RunMode RunMode { get; set; }
        public BTGStatus BTGStatus { get; set; }

        public FlashVideoDisplay.RoleType Role { get; set; }

        public enum AudioStatus
        {
            UnMute,
            Mute
        }

        public AudioStatus RemoteAudio { get; set; }

        public PauseStatus RemotePauseStatus { get; set; }

        /// <summary>
        /// Nullable in case we don't have a remote device, or there's no audits to pass back.
        /// </summary>
        public AuthTicketData AuthTicketData { get; set; }

        /// <summary>
        /// If we have a non null value, resize the window to match to currently set values.
        /// </summary>
        public WindowSizeData? WindowSizeData { get; set; }

        /// <summary>
        /// Currently used to pass overly loaded arguments to clients, but support 
        /// </summary>
        public AdditionalVideoData AdditionalVideoData { get; set; }

        /// <summary>
        /// Returning list of local cameras passed over from the server to clients that simply deliver them to the control
        /// to display
        /// </summary>
        public List<VDCamera> LocalDevicesFromServer { get; set; }

        /// <summary>
        /// actually set and maintained local camera list
        /// </summary>
        public List<VDCamera> LocalDevices { get; set; }

        /// <summary>
        /// Passed around methods that handle updating sessions and statuses to set the camera that we are going to be using.
        /// In later refactoring passed from for each request, since 1.5 years after the writing of this comment that is now the case.
        /// 
        /// </summary>
        public VDCamera LocalDevice { get; set; }

        /// <summary>
        /// Returning list of remote cameras passed over from the server to clients that simply deliver them to the control
        /// to display
        /// </summary>
        public List<VDCamera> RemoteDevicesFromServer { get; set; }

        /// <summary>
        /// Actually set and maintained remote camera list
        /// </summary>
        public List<VDCamera> RemoteDevices { get; set; }

        /// <summary>
        /// Actually set and maintained remote list
        /// </summary>
        public List<Speaker> RemoteSpeakers { get; set; }

        /// <summary>
        /// Passed around methods that handle updating sessions and statuses to set the camera that we are going to be using.
        /// In later refactoring passed from for each request, since 1.5 years after the writing of this comment that is now the case.
        /// 
        /// </summary>
        public VDCamera RemoteDevice { get; set; }

        public PatientIdentification PatientIdentification {get; set; }

        /// <summary>
        /// Defaults to true unless the sender turns it off.
        /// </summary>
        public bool IsSecureEnabled { get; set; } = true;

        /// <summary>
        /// Sound goes to the speaker unless the sender chooses otherwise.
        /// </summary>
        public VideoSoundDeviceType PreferredSoundDestination { get; set; } = VideoSoundDeviceType.Speaker;
    }

    /// <summary>
    ///   This model is sent from the server to the client to communicate states about features of the control. It 
    ///   is parsed in the client, and then models in different client have their datacontext set.
    /// </summary>
    public class FeatureEnableModel
    {
        /// <summary>
        /// All flags default to false, so a feature stays off unless the sender turns it on.
        /// </summary>
        public bool EnableScreenshot { get; set; }
        public bool EnableRemotePTZ { get; set; }
        public bool EnableLocalPTZ { get; set; }
        public bool EnablePresets { get; set; }
        public bool EnablePresetSidebar { get; set; }
        public bool EnablePresetEdit { get; set; }
        public bool EnableAudio { get; set; }
        public bool EnableDuplex { get; set; }
        public bool EnableMicrophone { get; set; }
        public bool EnablePrivacy { get; set; }
        public bool EnableReconnect { get; set; }
        public bool EnableTalk { get; set; }
        public bool ShowTalkWhenNoRemoteVideo { get; set; }
        public bool EnableReposition { get; set; }
        public bool EnableConferenceConnect { get; set; }
        public bool EnableVideoPause { get; set; }
        public bool EnableMicPause { get; set; }
        public bool EnableCameraSelection { get; set; }
        public bool EnableAutoPTZ { get; set; }
        public bool EnableLock { get; set; }
        public bool EnablePipSwap { get; set; }
        public bool EnableDoorbell { get; set; }
        public bool EnablePreRecordedSounds { get; set; }
        public bool EnableLocalUI { get; set; }

        public bool EnableVideoChild { get; set; }
    }
}
