/*
 * Hosts a camera stream in a WPF MediaElement, while a zero-sized Axis media control inside a
 * WindowsFormsHost handles audio transmit and doorbell playback. _patCamServiceProvider sends the
 * HTTP commands for properties, PTZ and presets. A camera constructor pings the device, and a
 * successful reply queries its properties, chooses resolutions or stream profiles, decides zoom
 * and preset support and raises DisplayLoadedEvent. Main_Loaded builds the controls through
 * CreateVideoDisplay and VideoSetup, then ResetVideo plays or holds the stream according to
 * privacy mode. While playing, _playTimer samples the stream position to detect stalls and white
 * screens and restarts the stream in stages, and each layout pass picks a resolution that fits the
 * arranged size. _audioTxControllerMutex serializes setup, disposal and doorbell transmission.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using AxAXISMEDIACONTROLLib;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.MonitorView;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils;
using Epic.Clinical.ICU.ServiceObjects;
using Microsoft.Win32;
using WinFormsIntegration = System.Windows.Forms.Integration;
using Drawing = System.Drawing;
using Application = System.Windows.Application;
using MouseEventHandler = System.Windows.Input.MouseEventHandler;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Displays Axis media element in addition to a relevant control for Axis-operated functions.
    /// </summary>
    public class AxisMediaElementDisplay : VideoDisplay
    {
        /// <summary>
        /// Error codes reported by the Axis control's OnError event; _video_OnError masks the
        /// reported code to its low 16 bits before comparing it with these values, and uses the
        /// member names in its log text.
        /// </summary>
        enum AxisErrors
        {
            AMC_E_NET_PROBLEMS = 0x200,
            AMC_E_NO_MORE_STREAM = 0x201,
            AMC_E_NO_UDP_VIDEO_STREAM_STARTED = 0x202,
            AMC_E_HTTP_NOT_FOUND = 0x203,
            AMC_E_CONNECT_SOURCE = 0x204,
            AMC_E_CONNECT_SOURCE_ALL = 0x205,
            AMC_E_DECODER_MISSING = 0x208,
            AXIS_E_MEDIA_FAIL = 0x210,
            AXIS_E_NO_AUDIO_HW = 0x211,
            AXIS_E_MEDIA_ABORT = 0x212,
            AMC_E_NO_PTZ_CONTROL_URL = 0x230,
            AMC_E_PTZ_FAIL = 0x231,
            AMC_E_AACDMO_NOT_FOUND = 0x232,
            AXIS_E_UNTRUSTED_CA = 0x241,
            AMC_E_INIT_UNEXPECTED = 0x300,
            AMC_E_INIT_ACCESSDENIED = 0x301,
            AMC_E_INIT_COMPONENT_MISSING = 0x302,
            AMC_E_INIT_COMPONENT_OLD = 0x303,
            AMC_E_MISSING_SNAPSHOT_FOLDER = 0x305,
            AMC_E_MISSING_RECORDING_FOLDER = 0x308,
            AMC_E_WRONG_MEDIA_TYPE = 0x309,
            AMC_E_NO_PROTOCOL = 0x30A,
            AMC_E_DIRECTX_VERSION = 0x30B,
            AXIS_E_SNAPSHOT = 0x30C,
            AMC_E_AUDIO_NET_PROBLEMS = 0x400,
            AMC_E_AUDIO_MAX_CLIENTS = 0x401,
            AMC_E_AUDIO_CLOSE_RECEIVE = 0x402,
            AMC_E_AUDIO_CLOSE_TRANSMIT = 0x403,
            AMC_E_AUDIO_CLIENT = 0x404,
            AMC_E_AUDIO_PROXY = 0x405,
            AMC_E_AUDIO_MAX_REC_CLIENTS = 0x406,
            AMC_E_AUDIO_TRANSMIT = 0x407,
            AMC_E_AUDIO_FILE = 0x408,
            AMC_E_AUDIO_NO_MORE_STREAM = 0x450,
            AMC_E_RECORDING_COMPONENT_MISSING = 0x460,
            AMC_E_RECORDING_NO_STREAM = 0x461,
            AFW_E_WMF_MISSING = 0x501,
            AFW_E_ACCESS_DENIED = 0x502,
            AFW_E_WRITER_FAILED = 0x506,
            AFW_E_OLD_VERSION = 0x507,
            AXIS_N_VIDEO_RENDER_CHANGED = 0x602,
            AMC_E_LOGIN_ERROR = 0x909
        };

        // Mirrors Axis Media Control enum
        enum AxisStatus
        {
            // Control internal status
            AMC_STATUS_INITIALIZED = 1 << 0,              // Control is initialized

            // Media flags
            AMC_STATUS_FLAG_PLAYING = 1 << 1,             // The media is playing
            AMC_STATUS_FLAG_PAUSED = 1 << 2,              // The media is paused
            AMC_STATUS_FLAG_RECORDING = 1 << 3,           // The media is recording
            AMC_STATUS_FLAG_OPENING = 1 << 4,             // The media is opening
            AMC_STATUS_FLAG_RECONNECTING = 1 << 5,        // The media is reconnecting

            AMC_STATUS_FLAG_ISSUING_PTZ_COMMAND = 1 << 9,  // A PTZ command is being sent
            AMC_STATUS_FLAG_EXTENDED_TEXT = 1 << 10,       // There is extra information available 
            AMC_STATUS_FLAG_PTZ_UIMODE_ABS = 1 << 11,      // Using absolute style UIHelper
            AMC_STATUS_FLAG_PTZ_UIMODE_REL = 1 << 12,      // Using relative style UIHelper

            AMC_STATUS_FLAG_OPENING_RECEIVE_AUDIO = 1 << 16, // Audio stream is being opened
            AMC_STATUS_FLAG_OPENING_TRANSMIT_AUDIO = 1 << 17, // Audio stream is being opened
            AMC_STATUS_FLAG_RECEIVE_AUDIO = 1 << 18,          // Audio stream is being received
            AMC_STATUS_FLAG_TRANSMIT_AUDIO = 1 << 19,         // Audio stream is being transmitted
            AMC_STATUS_FLAG_TRANSMIT_AUDIO_FILE = 1 << 20,    // An audio file is being transmitted
            AMC_STATUS_FLAG_RECORDING_AUDIO = 1 << 21,        // Audio stream is being recorded

            AMC_STATUS_HW_DECODING = 1 << 22
        };
        /// <summary>
        /// Axis control kept only for audio: it is hosted at zero size, receives the camera
        /// credentials and audio URLs, transmits microphone audio and plays the doorbell file, and
        /// raises the error and status events that drive the doorbell gate. It is null until
        /// VideoSetup and again after DisposeDisplay, and many methods return early while it is
        /// null.
        /// </summary>
        AxAxisMediaControl _audioTxController = null;
        WinFormsIntegration.WindowsFormsHost _audioTxControllerHost = null;
        /// <summary>
        /// Renders the camera stream and the received audio; _playTimer samples its Position to
        /// detect stalls, its Source is set only by PlayAxisVideo, and StopAxisVideo and
        /// InitializeAxisControl clear it.
        /// </summary>
        MediaElement _audioVisualDisplay = null;
        /// <summary>
        /// Pointer position at the last left press, in MediaElement coordinates; drag distance,
        /// pan/tilt speed and the tap tolerance are all measured from this point.
        /// </summary>
        double _startX;
        double _startY;
        /// <summary>
        /// Set once CreateVideoDisplay completes and cleared by DisposeDisplay; the mouse and wheel
        /// handlers ignore input until it is true, and CreateVideoDisplay returns early while it is
        /// set.
        /// </summary>
        bool _fullyLoaded;
        /// <summary>
        /// _storeTransmit and _storeReceive keep the last ToggleAudio arguments so the request can
        /// be replayed once the control exists.
        /// </summary>
        bool _storeTransmit;
        bool _storeReceive;
        /// <summary>
        /// Guards creation, disposal and doorbell transmission of the Axis control; a doorbell
        /// keeps it owned from SendDoorbell until _video_OnStatusChange sees the file transmit
        /// finish.
        /// </summary>
        Mutex _audioTxControllerMutex = new Mutex();
        /// <summary>
        /// Set when ToggleAudio ran before the control existed; CreateVideoDisplay and Main_Loaded
        /// replay the stored request and clear it through ToggleAudio.
        /// </summary>
        bool _toggleAudioMissed;
        /// <summary>
        /// Starts true and is set back to true whenever playback restarts; TryCheckWhiteScreen
        /// clears it after three negative checks, and HandleNotStreaming only waits out stalled
        /// ticks while it is still true.
        /// </summary>
        bool _hasWhiteScreen = true;
        /// <summary>
        /// _notStreamingIterations counts stalled ticks since the last recovery attempt and
        /// _notStreamingRetryAttempts counts attempts made; HandleStreaming returns both to zero as
        /// soon as the position moves again.
        /// </summary>
        int _notStreamingIterations;
        int _notStreamingRetryAttempts;
        /// <summary>
        /// Overlay window shown over the video while paused; it is created only when local UI is
        /// enabled, so every use checks it for null.
        /// </summary>
        PopupWindow _pauseText;
        /// <summary>
        /// Cleared only around the privacy-mode refresh in TryCheckWhiteScreen, so that the replay
        /// it causes keeps the white-screen counters and the refresh runs once per streak instead
        /// of restarting the count.
        /// </summary>
        bool _resetChecksCounter = true;
        /// <summary>
        /// Counts of white and non-white samples in the current playback run; ResetPlayingVariables
        /// zeroes them unless _resetChecksCounter is false.
        /// </summary>
        int _positiveWhiteScreenChecks;
        int _negativeWhiteScreenChecks;
        /// <summary>
        /// True between PlayAxisVideo assigning a source and StopAxisVideo clearing it;
        /// ForceReevaluateResolution restarts the stream only while this is set.
        /// </summary>
        bool _isVideoPlaying = false;
        /// <summary>
        /// Set when SendDoorbell could not play yet; AttemptToPlayHeldDoorbell clears it and sends
        /// the doorbell once the gate becomes Allow or the display loads.
        /// </summary>
        bool _heldDoorbell = false;
        bool _didRetryOpening;

        /// <summary>
        /// Doorbell gate driven by the control's status flags: Allow sends at once, Hold defers the
        /// request through _heldDoorbell, and Ignore drops requests while a doorbell is already
        /// being transmitted.
        /// </summary>
        private enum AllowDoorbellEnum
        {
            Allow,
            Hold,
            Ignore
        }
        // Last observed position in the video stream
        private TimeSpan _currentFrameTime = TimeSpan.Zero;

        /// <summary>
        /// Also used as a plain 100 ms delay in _restartTimer_Tick and MovePauseText, so changing
        /// it changes those delays too.
        /// </summary>
        private const int DEFAULT_TRANSMIT_VOLUME = 100;

        /// <summary>
        /// Builds and sends HTTP commands to the camera; only the camera constructors create it, so
        /// the PTZ, preset, ping and URL paths need one of those constructors.
        /// </summary>
        VideoControls.Utils.VAPIXServiceProvider _patCamServiceProvider;

        /// <summary>
        /// _panspeed and _tiltspeed hold the last continuous pan/tilt speeds sent, letting
        /// PanTiltContinous skip repeats; both start at zero, so an initial stop command is not
        /// sent.
        /// </summary>
        int _panspeed;
        int _tiltspeed;
        AllowDoorbellEnum _AllowDoorbell;
        /// <summary>
        /// Setting Allow immediately tries to send a held doorbell, so assignments in
        /// _video_OnStatusChange and _video_OnError can start a transmission.
        /// </summary>
        private AllowDoorbellEnum AllowDoorbell
        {
            get
            {
                return this._AllowDoorbell;
            }
            set
            {
                this._AllowDoorbell = value;
                if (value == AllowDoorbellEnum.Allow)
                {
                    AttemptToPlayHeldDoorbell();
                }
            }
        }

        /// <summary>
        /// Registers this type in the shared HasExtVideo table with false, creating the table if no
        /// other display type has done so; the ContainsKey check keeps the Add from throwing on a
        /// duplicate key.
        /// </summary>
        static AxisMediaElementDisplay()
        {
            if (VideoDisplay.HasExtVideo == null)
                VideoDisplay.HasExtVideo = new Dictionary<Type, bool>();
            if (!VideoDisplay.HasExtVideo.ContainsKey(typeof(AxisMediaElementDisplay)))
                VideoDisplay.HasExtVideo.Add(typeof(AxisMediaElementDisplay), false);
        }

        const float TAP_DEVIATION = 15.0f; //Amount we'll let the user move their mouse down and back
                                           // to still keep our tap/hold functionality.
        const int ZOOM_SPEED = 200;
        const int ZOOM_CLICK_MULTIPLIER = 10; // Multiply the camera's MaxZoomSpeed by this to determine
                                              // the ZOOM_SPEED to use when zooming in and out with the scroll wheel
        int _zoomSpeed;

        const int SCROLL_TIME = 250; //How much time in milliseconds we'll interpolate on mouse scroll.
        /// <summary>
        /// Coalesces wheel input: the first click starts it, later clicks only adjust _wheelClicks,
        /// and its tick sends one zoom command for the net count.
        /// </summary>
        System.Windows.Threading.DispatcherTimer _scrollTimer;
        int _wheelClicks;

        /// <summary>
        /// _playTimer is the stream health check, ticking every PingTimeout milliseconds (at least
        /// 1000) and started only when a ping timeout was configured; _restartTimer is a one-shot
        /// 500 ms delay between stopping and replaying a stalled stream.
        /// </summary>
        System.Windows.Threading.DispatcherTimer _playTimer;
        System.Windows.Threading.DispatcherTimer _restartTimer;
        /// <summary>
        /// _pingSet is true when the camera had a positive PingTimeout; _audioTransmitStatus
        /// records whether audio was transmitting at a stall so the restart can resume it.
        /// </summary>
        bool _pingSet;
        bool _audioTransmitStatus;

        /// <summary>
        /// Once this many positive checks are counted, TryCheckWhiteScreen stops sampling for the
        /// rest of the playback run.
        /// </summary>
        private const int MAX_WHITE_SCREEN_CHECKS = 4;

        /// <summary>
        /// A press released within 400 ms counts as a click that can center the camera; a longer
        /// hold does not.
        /// </summary>
        private static readonly TimeSpan CLICK_BECOMES_DRAG_THRESHOLD = TimeSpan.FromMilliseconds(400);

        bool _isMouseDrag;      // We can count a transition between a single click/hold event and a drag event
            // by comparing the coordinates of a click to those where it was released, but only
            // while the mouse is still down; if, during a drag, the mouse exits the screen
            // before releasing the click, as long as that process cannot be repeated, this flag
            // is a reliable way to determine if dragging has taken place.
            // It will be cleared when we left-click on the video widget
        bool _mouseLeftDuringDrag; //We'll use this flag to determine mouse drag rather than click behavior when
            // the transition between the first and second criteria happens near the stream boundary.
        const int DRAG_THRESHOLD = 20; //How much the mouse can move while pressed before we call it a drag event, not a click event

        #region Client Load Resolution/HW Tap and Hold Zoom Features
        /// <summary>
        /// True while paused or in privacy mode; PauseBoth writes its final value, _playTimer_Tick
        /// skips stall checks and PingFailed stays silent while it is set.
        /// </summary>
        private bool _privacyON = false;
        /// <summary>
        /// _currentResolution is what the stream URL requests and _desiredResolution is the best
        /// fit for the last arranged size; both are compared with Resolution's own operators.
        /// </summary>
        private Resolution _currentResolution = null;
        private Resolution _desiredResolution = null;
        /// <summary>
        /// Candidate resolutions filtered and ordered by ResolutionProcessingHelpers; empty until a
        /// successful ping reply has been processed.
        /// </summary>
        private List<Resolution> _availableResolutions = new List<Resolution>();

        /// <summary>
        /// Forces the next TryUpdateResolution to switch even to a smaller resolution; set
        /// initially, by ArrangeOverride and by ProcessResolutions, and cleared after a successful
        /// switch.
        /// </summary>
        private bool _needResolutionChange = true;
        /// <summary>
        /// The _using flags mean a profile name is configured; the matching resolutions are read
        /// from the camera and only drive the aspect ratio.
        /// </summary>
        private bool _usingHighStreamProfile = false;
        private Resolution _highBandwidthProfileResolution = null;
        private bool _usingLowStreamProfile = false;
        private Resolution _lowBandwidthProfileResolution = null;
        #endregion

        /// <summary>
        /// Whether preset support is queried; true only from the constructor that takes a screen
        /// identifier.
        /// </summary>
        private bool _getPresets;

        public override double AspectRatio { get { return _aspectRatio; } }
        /// <summary>
        /// Width over height used for layout; starts at 4/3 and is replaced by the chosen
        /// resolution or the active stream profile.
        /// </summary>
        private double _aspectRatio = (double)4 / 3;

        private int _volume;
        /// <summary>
        /// Stored on a 0 to 100 scale and applied to the MediaElement as a fraction, e.g. 75
        /// becomes 0.75. For local, muted or not yet built displays it is only stored, and the Mute
        /// setter applies it on unmute.
        /// </summary>
        public override int Volume
        {
            get
            {
                return _volume;
            }
            set
            {
                _volume = value;
                if (IsRemote && _audioVisualDisplay != null && !Mute)
                {
                    _audioVisualDisplay.Volume = _volume / 100d;
                    LogMessage("Volume set to: " + _volume.ToString(), TraceEventType.Information);
                }
            }
        }

        private int _transmitVolume = DEFAULT_TRANSMIT_VOLUME;
        /// <summary>
        /// Always stored, but pushed to the Axis control only for remote displays whose control
        /// already exists; VideoSetup does not apply it later.
        /// </summary>
        public override int TransmitVolume
        {
            get
            {
                return _transmitVolume;
            }
            set
            {
                _transmitVolume = value;
                if (IsRemote && _audioTxController != null)
                {
                    _audioTxController.AudioTransmitVolume = _transmitVolume;
                }
            }
        }

        private bool _mute;
        /// <summary>
        /// Takes effect only once the MediaElement exists. A local display is forced to muted and
        /// _mute is reset to true, so only remote displays play received audio; unmuting a remote
        /// display also reapplies the stored Volume.
        /// </summary>
        public override bool Mute
        {
            get
            {
                return _mute;
            }
            set
            {
                _mute = value;
                if (_audioVisualDisplay != null)
                {
                    try
                    {
                        if (IsRemote)
                        {
                            _audioVisualDisplay.IsMuted = _mute;
                            if (!_mute)
                            {
                                _audioVisualDisplay.Volume = Volume / 100d;
                            }
                        }
                        else
                        {
                            _audioVisualDisplay.IsMuted = true;
                            _mute = true;
                        }
                    }
                    catch (Exception)
                    {
                        LogMessage("Invalid ActiveX state exception while attempting to change Mute status", TraceEventType.Verbose);
                    }
                }
            }
        }

        private bool _transmitAudio;
        /// <summary>
        /// The value is stored even when the control is missing, and any failure from AudioTransmit
        /// is discarded so setting the property never throws.
        /// </summary>
        public override bool IsTransmitAudio
        {
            get
            {
                return _transmitAudio;
            }
            set
            {
                _transmitAudio = value;
                if (_audioTxController != null)
                {
                    try
                    {
                        AudioTransmit(_transmitAudio);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Changing it invalidates arrange, and ArrangeOverride then treats watch-list displays as
        /// always needing a resolution change, so they may also switch to smaller streams.
        /// </summary>
        public override bool IsWatchList
        {
            get
            {
                return base.IsWatchList;
            }
            set
            {
                if (base.IsWatchList != value)
                {
                    base.IsWatchList = value;
                    InvalidateArrange();
                }
            }
        }

        /// <summary>
        /// Profiles apply by mode: the high one only outside low-bandwidth mode, the low one only
        /// inside it. With only one profile configured and the other mode active, both are false
        /// and the resolution-based URL is used.
        /// </summary>
        private bool ShouldBeUsingHighStreamingProfile
        {
            get { return _usingHighStreamProfile && !LowBandwidthMode; }
        }

        private bool ShouldBeUsingLowStreamingProfile
        {
            get { return _usingLowStreamProfile && LowBandwidthMode; }
        }

        /// <summary>
        /// Switching mode updates the aspect ratio at once; the stream URL follows on the next
        /// TryUpdateResolution, from a streaming tick or an arrange pass.
        /// </summary>
        public override bool LowBandwidthMode
        {
            get
            {
                return base.LowBandwidthMode;
            }
            set
            {
                base.LowBandwidthMode = value;
                SetAspectRatioIfUsingStreamingProfiles();
            }
        }

        /// <summary>
        /// Builds a display without a camera: InitVariables skips the timer interval and logging,
        /// and no ping or property query runs.
        /// </summary>
        public AxisMediaElementDisplay()
        {
            InitializeComponent();
            InitVariables();
        }

        /// <summary>
        /// The camera and service provider are set before InitVariables because it reads _patCamera
        /// for the play timer interval; InitSetup then pings. This constructor never queries
        /// presets.
        /// </summary>
        public AxisMediaElementDisplay(VDCamera cam)
        {
            InitializeComponent();

            _patCamera = cam;
            _patCamServiceProvider = new VAPIXServiceProvider(new VAPIXServiceProvider.VAPIXInitializationArgs() { InfoProvider = _patCamera });
            _patCamServiceProvider.Log = LogMessage;

            InitVariables();
            InitSetup(false);
        }
        /// <summary>
        /// Same as the single-camera constructor, but records the screen identifier and enables the
        /// preset query.
        /// </summary>
        public AxisMediaElementDisplay(VDCamera cam, string screenIdentifier)
        {
            InitializeComponent();

            _patCamera = cam;
            _patCamServiceProvider = new VAPIXServiceProvider(new VAPIXServiceProvider.VAPIXInitializationArgs() { InfoProvider = _patCamera });
            _patCamServiceProvider.Log = LogMessage;
            _screenIdentifier = screenIdentifier;

            InitVariables();
            InitSetup(true);
        }

        /// <summary>
        /// Zoom step per wheel click is MaxZoomSpeed times 10 when the camera reports one, e.g. 30
        /// gives 300, otherwise the fixed 200. A nonempty profile name enables that profile. The
        /// ping is started last because its reply handling reads all of these.
        /// </summary>
        private void InitSetup(bool getPresets)
        {
            if (_patCamera.MaxZoomSpeed > 0)
            {
                _zoomSpeed = _patCamera.MaxZoomSpeed * ZOOM_CLICK_MULTIPLIER;
            }
            else
            {
                _zoomSpeed = ZOOM_SPEED;
            }
            _getPresets = getPresets;

            if (!String.IsNullOrEmpty(_patCamera.HighBandwidthProfile))
            {
                _usingHighStreamProfile = true;
            }
            if (!String.IsNullOrEmpty(_patCamera.LowBandwidthProfile))
            {
                _usingLowStreamProfile = true;
            }
            PingCamera();
        }

        #region Axis Control
        /// <summary>
        /// Starts an asynchronous ICMP echo with a 32-byte payload, TTL 64 and no fragmentation,
        /// timing out after PingTimeout milliseconds; the result arrives in PingCompleted, and
        /// errors thrown while starting the send go straight to PingFailed.
        /// </summary>
        void PingCamera()
        {
            try
            {
                String host = _patCamera.IpAddress;

                var pingEvent = new AutoResetEvent(false);
                var pingSender = new Ping();

                pingSender.PingCompleted += PingCompleted;

                // Create a buffer of 32 bytes of data to be transmitted. 
                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                byte[] buffer = Encoding.ASCII.GetBytes(data);

                // Don't fragment the packet and set the number of times
                // the packet can go through network routers to 64. 
                PingOptions options = new PingOptions(64, true);

                // Send the ping asynchronously 
                pingSender.SendAsync(host, _patCamera.PingTimeout, buffer, options, pingEvent);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                LogMessage("Video encountered an error. Camera is unreachable at this address: " + this._patCamera.IpAddress + "\nError message: " + ex.Message, TraceEventType.Error);
                PingFailed();
            }
            catch (Exception ex)
            {
                LogMessage("Video encountered an error. Unexpected exception message: " + ex.Message, TraceEventType.Error);
                PingFailed();
            }
        }

        /// <summary>
        /// A null reply or any status other than Success counts as unreachable.
        /// </summary>
        void PingCompleted(object sender, PingCompletedEventArgs e)
        {
            PingReply result = e.Reply;

            if (result == null || result.Status != IPStatus.Success)
            {
                PingFailed();
                return;
            }

            PingSuccessful();
        }

        /// <summary>
        /// Runs the camera setup after a reachable ping: one request fetches PTZ and resolution
        /// properties, an empty or markup reply stops with a config error, and resolutions are
        /// built unless both stream profiles are set. It then reads profile resolutions, fixes the
        /// aspect ratio, decides preset and zoom support and raises DisplayLoadedEvent; any early
        /// return leaves that event unraised.
        /// </summary>
        void PingSuccessful()
        {
            // _unsafeEnabled is static, so the reflection change is attempted until it succeeds
            // once and then skipped for every later display.
            if (!_unsafeEnabled)
            {
                _unsafeEnabled = UnsafeHandling();
            }

            List<String> cameraResponse;
            String properties = "Properties.PTZ.PTZ";

            // Example: with zero-based camera number 1 the request becomes
            // Properties.PTZ.PTZ,Image.I1.Appearance.Resolution,Properties.Image.I1.Resolution,Properties.Image.Resolution.
            if (_patCamera.HasCameraNumber)
            {
                properties = properties + ","
                    + string.Format("Image.I{0}.Appearance.Resolution", _patCamera.ZeroBasedCameraNumber) + ","
                    + String.Format("Properties.Image.I{0}.Resolution", _patCamera.ZeroBasedCameraNumber);
            }
            properties += ",Properties.Image.Resolution";

            string rawResponse = GetPropertiesFromCamera(properties);
            if (!IsValidCameraResponse(rawResponse))
                return;
            if (!IsAxisCamera(rawResponse))
                return;

            LogMessage("Camera returned a valid response.", TraceEventType.Verbose);
            // The reply is key=value text with one property per line, which the later lookups
            // search by key.
            cameraResponse = rawResponse.Split('\n').ToList();

            if (!_usingHighStreamProfile || !_usingLowStreamProfile) //Only process these resolutions if we aren't using both stream profiles.
            {
                bool ResolutionsProcessedSuccessfully = ProcessResolutions(cameraResponse);
                if (!ResolutionsProcessedSuccessfully)
                {
                    LogMessage("No resolutions were configured or returned by the camera. This camera model likely needs them set in DEV.", TraceEventType.Error);
                    RaiseEvent(new RoutedEventArgs(ConfigErrorEvent, this));
                    return;
                }
            }

            GetResolutionsForStreamProfiles();

            SetAspectRatioIfUsingStreamingProfiles();
            RaiseEvent(new RoutedEventArgs(AspectRatioChangedEvent, this));

            // Presets count as supported when the camera reports the named-preset command, and
            // always when a home or standby preset is configured; without _getPresets they are
            // off.
            if (_getPresets)
            {
                bool presetsSupported = CameraSupportsPresets();
                if (!presetsSupported)
                    LogMessage("Camera does not support presets", TraceEventType.Information);
                if (String.IsNullOrEmpty(_patCamera.Home) && string.IsNullOrEmpty(_patCamera.Standby))
                    SupportsPresets = presetsSupported;
                else
                    SupportsPresets = true;
            }
            else
                SupportsPresets = false;

            // Zoom and dragging are enabled only when the PTZ property reads exactly yes; mouse
            // pan, click-to-center and wheel zoom all check IsDraggable or SupportsZoom.
            this.SupportsZoom = ResolutionProcessingHelpers.GetMatchingValueFromResponse(cameraResponse, "Properties.PTZ.PTZ").Equals("yes");
            this.IsDraggable = SupportsZoom;
            if (!this.SupportsZoom)
                LogMessage("Camera does not support PTZ commands", TraceEventType.Information);
            base.RaiseEvent(new DisplayLoadedArgs(DisplayLoadedEvent, this));
        }

        /// <summary>
        /// Sends one properties request for the comma-separated group list and returns the raw
        /// reply text.
        /// </summary>
        private string GetPropertiesFromCamera(string properties)
        {
            LogMessage("Sending properties request to camera.", TraceEventType.Verbose);
            return _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.GET_CAMERA_PROPERTIES,
                new List<VideoControls.Utils.VAPIXCommandParameter>() {
                    new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.PROPERTY_GROUP_NAME, ParameterValue = properties }
                }, false);
        }

        /// <summary>
        /// Logs the failure but raises ConfigErrorEvent only outside privacy mode.
        /// </summary>
        void PingFailed()
        {
            LogMessage("Video encountered an error. Could not reach the camera.", TraceEventType.Error);
            if (!_privacyON)
                RaiseEvent(new RoutedEventArgs(ConfigErrorEvent, this));
        }

        /// <summary>
        /// A null, empty or whitespace reply raises a config error with EventCode set and returns
        /// false, and callers stop setup on false.
        /// </summary>
        bool IsValidCameraResponse(string response)
        {
            if (string.IsNullOrWhiteSpace(response))
            {
                LogMessage("Camera did not respond to an initialization query. Make sure that the camera is reachable in the network and its certificate is valid and up-to-date.", TraceEventType.Error);
                VideoEventArgs err = new VideoEventArgs(ConfigErrorEvent, this);
                err.EventCode = ErrorEvent.ConfigError;
                RaiseEvent(err);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A reply starting with '&lt;' is markup rather than the plain key=value list, so the
        /// device is treated as something other than an Axis camera and setup stops.
        /// </summary>
        private bool IsAxisCamera(string cameraResponse)
        {
            if (cameraResponse.StartsWith("<"))
            {
                LogMessage("IP does not appear to be an Axis camera, it returned the following: " + cameraResponse, TraceEventType.Error);
                RaiseEvent(new RoutedEventArgs(ConfigErrorEvent, this));
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Compares the stream position with the previous tick: zero movement counts as a stall,
        /// any movement as healthy streaming. With no control or during privacy mode it only resets
        /// the white-screen state.
        /// </summary>
        void _playTimer_Tick(object sender, EventArgs e)
        {
            if (_audioTxController == null || _privacyON)
            {
                ResetPlayingVariables();
                return;
            }

            TimeSpan frameDifference = _audioVisualDisplay.Position - _currentFrameTime;
            _currentFrameTime = _audioVisualDisplay.Position;

            // Stream check for maintain video feed
            if (frameDifference == TimeSpan.FromSeconds(0))
            {
                HandleNotStreaming();
            }
            else
            {
                HandleStreaming();
            }
        }

        /// <summary>
        /// Escalates recovery for a stalled stream. While a white screen is assumed it waits
        /// AllowedStreamChecksBeforeRetrying stalled ticks before each attempt; otherwise every
        /// stalled tick is an attempt. Attempts 1 to 4 stop the stream and let _restartTimer replay
        /// it after 500 ms, attempts 5 to 9 rerun ResetVideo, and from attempt 10 each further
        /// stall raises VideoLoadFailedEvent.
        /// </summary>
        private void HandleNotStreaming()
        {
            _notStreamingIterations++;
            int allowedChecksBeforeRetrying = VideoChildHelpers.AllowedStreamChecksBeforeRetrying;

            // Wait for a set number of checks in an unrecoverable state before trying to retry
            if (_notStreamingIterations <= allowedChecksBeforeRetrying && _hasWhiteScreen) //We should only have handled unmoving positions while showing a white screen
            {
                LogMessage
                (
                    $"Position in stream not changing, waiting for next check ({allowedChecksBeforeRetrying - _notStreamingIterations} checks remaining before reconnect attempt is made)",
                    TraceEventType.Error
                );
                return;
            }

            //To get here, we've hit the number of checks where the feed holds still AND we're showing a white screen.
            _notStreamingRetryAttempts++;
            _notStreamingIterations = 0;

            LogMessage("Position in stream not changing, recovery attempt " + _notStreamingRetryAttempts + " of " + ZOOM_CLICK_MULTIPLIER,
                TraceEventType.Error);

            if (_notStreamingRetryAttempts < 5)
            {
                // Remembers whether audio was transmitting so _restartTimer_Tick can restart it
                // after the replay.
                _audioTransmitStatus = ((_audioTxController.Status & (int)AxisStatus.AMC_STATUS_FLAG_TRANSMIT_AUDIO) > 0);
                StopAxisVideo();
                _restartTimer.Start();
                // A restarted stream starts white-screen monitoring from scratch.
                _hasWhiteScreen = true;
                _positiveWhiteScreenChecks = 0;
                _negativeWhiteScreenChecks = 0;
                return;
            }

            // ZOOM_CLICK_MULTIPLIER is 10, so attempts 5 through 9 take this path.
            if (_notStreamingRetryAttempts < ZOOM_CLICK_MULTIPLIER)
            {
                ResetVideo();
                return;
            }

            // Failed too many times, report error
            LogMessage("Stream position remains unmoving after 10 attempts, throwing video failed event.", TraceEventType.Error);

            RaiseEvent(new RoutedEventArgs(VideoLoadFailedEvent, this));
        }

        /// <summary>
        /// Clears all stall bookkeeping once the position moves, then runs the white-screen check
        /// and a possible resolution or profile change, both of which happen only while the stream
        /// is advancing.
        /// </summary>
        private void HandleStreaming()
        {
            //If we were trying to recover in any fashion, we succeeded
            if (_didRetryOpening)
            {
                _didRetryOpening = false; //Stop retrying
                LogMessage("Recovered from opening status.", TraceEventType.Error);
            }
            if (_notStreamingIterations > 0 || _notStreamingRetryAttempts > 0)
            {
                _notStreamingIterations = 0;
                _notStreamingRetryAttempts = 0;
                LogMessage("Recovered from stream not changing position.", TraceEventType.Error);
            }

            // Stream check TRACE use only
            LogMessage("Frame time changed to " + _currentFrameTime, TraceEventType.Verbose);

            TryCheckWhiteScreen();
            TryUpdateResolution();
        }

        /// <summary>
        /// Samples the screen on healthy ticks until three negative results end monitoring or four
        /// positive ones are counted. On the third positive it cycles privacy mode once to reload
        /// the stream, with _resetChecksCounter cleared so the replay keeps the counters. Example:
        /// three positives trigger the refresh; a fourth only logs and ends checking.
        /// </summary>
        private void TryCheckWhiteScreen()
        {
            if (_hasWhiteScreen && _positiveWhiteScreenChecks < MAX_WHITE_SCREEN_CHECKS)
            {
                if (HasWhiteScreen())
                {
                    LogMessage("WMP control may be showing a white screen; continuing to monitor video feed.", TraceEventType.Error);
                    _positiveWhiteScreenChecks++;
                }
                else
                {
                    LogMessage("WMP control does not appear to be showing a white screen; continuing to monitor video feed.", TraceEventType.Error);
                    _negativeWhiteScreenChecks++;
                }

                if (_negativeWhiteScreenChecks > 2)
                {
                    LogMessage("WMP control does not appear to be showing a white screen; no longer monitoring video feed.", TraceEventType.Error);
                    _hasWhiteScreen = false;
                }

                if (_hasWhiteScreen)
                {
                    if (_positiveWhiteScreenChecks == 3)
                    {
                        LogMessage("WMP control may be showing a white screen, attempting to refresh.", TraceEventType.Error);
                        _resetChecksCounter = false;
                        StartPrivacyMode();
                        EndPrivacyMode(false);
                        _resetChecksCounter = true;
                    }
                    else if (_positiveWhiteScreenChecks > 3)
                    {
                        LogMessage("WMP control may be showing a white screen, no longer trying to refresh.", TraceEventType.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Copies a one-pixel-high strip across the middle row of the control from the screen and
        /// reports white when every pixel from x=4 to width-5 has all channels at 250 or more; for
        /// a 640-wide strip that is pixels 4 to 635. Any exception returns false.
        /// </summary>
        bool HasWhiteScreen()
        {
            try
            {
                bool whiteScreen = true;
                Drawing.Color color = new Drawing.Color();
                bool consistentColor = false;

                // Half the scaled desired height gives the vertical middle of the video; the strip
                // starts at the control's left edge.
                int height = (int)(DesiredSize.Height * VideoScale) / 2;
                Point screenCoordinates = this.PointToScreen(new Point(0, height));
                // The screen point goes through DPIManager.PixelsToWPFUnits before being used as
                // the CopyFromScreen source point.
                Drawing.Point absoluteCoordinates = new Drawing.Point
                        (
                            (int)DPIManager.PixelsToWPFUnits((int)screenCoordinates.X),
                            (int)DPIManager.PixelsToWPFUnits((int)screenCoordinates.Y)
                        );

                Drawing.Bitmap bmp = new Drawing.Bitmap((int)(DesiredSize.Width * VideoScale), 1);
                Drawing.Size bmpSize = new Drawing.Size(bmp.Width, bmp.Height);
                Drawing.Graphics g = Drawing.Graphics.FromImage(bmp);
                Drawing.Color clr;

                g.CopyFromScreen(absoluteCoordinates, new Drawing.Point(0, 0), bmpSize);

                for (int i = 4; i < bmp.Width - 4; i++)
                {
                    clr = bmp.GetPixel(i, 0);

                    if (i == 4)
                        color = clr;


                    if (clr.R < 250 || clr.G < 250 || clr.B < 250)
                        whiteScreen = false;            // No white screen.

                    // Compared against the first sampled pixel; the value left after the loop only
                    // feeds the log message below.
                    consistentColor = color.Name == clr.Name;
                }
                if (consistentColor && !whiteScreen)
                    LogMessage("A white screen may have been missed.  The color is: " + color.Name, TraceEventType.Error);

                return whiteScreen; // White screen.
            }
            catch (Exception ex)
            {
                LogMessage("Exception checking white screen: " + ex.Message, TraceEventType.Error);
                return false;
            }
        }

        /// <summary>
        /// Re-arms white-screen monitoring for a new playback run; the counters are kept while
        /// _resetChecksCounter is false.
        /// </summary>
        private void ResetPlayingVariables()
        {
            _hasWhiteScreen = true;

            if (_resetChecksCounter)
            {
                _positiveWhiteScreenChecks = 0;
                _negativeWhiteScreenChecks = 0;
            }
        }

        /// <summary>
        /// One-shot: replays the stream after a blocking 100 ms pause, restores audio transmit if
        /// it was active at the stall, then stops itself.
        /// </summary>
        void _restartTimer_Tick(object sender, EventArgs e)
        {
            Thread.Sleep(DEFAULT_TRANSMIT_VOLUME);
            PlayAxisVideo();
            if (_audioTransmitStatus)
            {
                AudioTransmit(true);
            }
            _restartTimer.Stop();
        }

        #region Methods
        /// <summary>
        /// Sets capability defaults and timers. The play interval is PingTimeout clamped to at
        /// least 1000 ms, e.g. 400 becomes 1000 and 1500 stays; a zero or negative timeout becomes
        /// 1000 for the ping but leaves _pingSet false, so stall checks never start. The restart
        /// timer handler is attached here; the play and scroll handlers are attached in VideoSetup.
        /// </summary>
        private void InitVariables()
        {
            // PTZ available, enable accordingly
            IsDraggable = true;
            SupportsZoom = true;

            SupportsPresets = false;
            StoresPresets = true;
            ShowPiPTag = true;
            CanHide = false;
            AutoShow = true;

            // Both audio transmit and receive
            SupportsAudio = true;

            _supportScreenShot = true;
            _availableResolutions = new List<Resolution>();

            InitializeComponent();

            _fullyLoaded = false;
            HasVideo = false;
            HasExternalVideo = false;

            _scrollTimer = new System.Windows.Threading.DispatcherTimer();
            _scrollTimer.Interval = new TimeSpan(0, 0, 0, 0, SCROLL_TIME);

            _playTimer = new System.Windows.Threading.DispatcherTimer();
            if (_patCamera != null)
            {
                if (_patCamera.PingTimeout > 0)
                {
                    _pingSet = true;
                    if (_patCamera.PingTimeout < 1000)
                    {
                        _patCamera.PingTimeout = 1000;
                    }
                    _playTimer.Interval = TimeSpan.FromMilliseconds(_patCamera.PingTimeout);
                }
                else
                {
                    _patCamera.PingTimeout = 1000;
                }

                LogMessage("Initializing Axis camera:" + Environment.NewLine +
                        "IP Address: " + _patCamera.IpAddress + Environment.NewLine +
                        "Camera Number: " + _patCamera.CameraNumber + Environment.NewLine +
                        "Media URL: " + _patCamera.MediaURL + Environment.NewLine +
                        "Encryption: " + (_patCamera.Encryption == 1 ? "SSL" : "None") + Environment.NewLine +
                        "Ping Timeout: " + _patCamera.PingTimeout.ToString() +
                        (string.IsNullOrEmpty(_patCamera.HighBandwidthProfile) ? string.Empty :
                            Environment.NewLine + "High Bandwidth Stream Profile: " + _patCamera.HighBandwidthProfile) +
                        (string.IsNullOrEmpty(_patCamera.LowBandwidthProfile) ? string.Empty :
                            Environment.NewLine + "Low Bandwidth Stream Profile: " + _patCamera.LowBandwidthProfile),
                TraceEventType.Information);
            }

            _restartTimer = new System.Windows.Threading.DispatcherTimer();
            _restartTimer.Interval = TimeSpan.FromMilliseconds(500);
            _restartTimer.Tick += new EventHandler(_restartTimer_Tick);

        }

        /// <summary>
        /// Infinite constraints pass through and non-positive ones measure as zero; otherwise the
        /// child is measured at the aspect-correct size from GetDesiredVideoSize, and any exception
        /// measures as zero.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            try
            {
                if (double.IsPositiveInfinity(constraint.Height) || double.IsPositiveInfinity(constraint.Width))
                {
                    return base.MeasureOverride(constraint);
                }
                if (MonitorUtilities.XLessThanOrEqualToY(constraint.Height, 0) ||
                    MonitorUtilities.XLessThanOrEqualToY(constraint.Width, 0))
                {
                    return base.MeasureOverride(new Size(0, 0));
                }

                Size size = GetDesiredVideoSize(constraint);
                return base.MeasureOverride(size);
            }
            catch (Exception ex)
            {
                LogMessage("Exception in " + MessageLogging.GetCallerMemberName() + ":" + ex.Message, TraceEventType.Verbose);
                return new Size(0, 0);
            }
        }

        /// <summary>
        /// Each arrange picks the resolution that fits the new size; a change is forced for watch
        /// lists, on the first arrange or for an upgrade, so shrinking a normal display keeps the
        /// larger stream.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            Size calculatedSize = base.ArrangeOverride(finalSize);
            _desiredResolution = NearestResolution(calculatedSize);
            
            if (IsWatchList || (_currentResolution == null) || (_desiredResolution > _currentResolution))
            {
                _needResolutionChange = true;
            }

            TryUpdateResolution();
            return calculatedSize;
        }

        /// <summary>
        /// Adopts the aspect ratio of the active profile and raises AspectRatioChangedEvent only on
        /// a real change; it does nothing if that profile's resolution could not be read.
        /// </summary>
        private void SetAspectRatioIfUsingStreamingProfiles()
        {
            if (ShouldBeUsingHighStreamingProfile)
            {
                if (_highBandwidthProfileResolution != null && !_aspectRatio.XEqualsY(_highBandwidthProfileResolution.AspectRatio()))
                {
                    _aspectRatio = _highBandwidthProfileResolution.AspectRatio();
                    RaiseEvent(new RoutedEventArgs(AspectRatioChangedEvent, this));
                }
            }
            else if (ShouldBeUsingLowStreamingProfile)
            {
                if (_lowBandwidthProfileResolution != null && !_aspectRatio.XEqualsY(_lowBandwidthProfileResolution.AspectRatio()))
                {
                    _aspectRatio = _lowBandwidthProfileResolution.AspectRatio();
                    RaiseEvent(new RoutedEventArgs(AspectRatioChangedEvent, this));
                }
            }
        }

        /// <summary>
        /// Profile branch: if the MediaElement's source differs from the URL for the current mode,
        /// the stream is restarted with the new URL. Resolution branch: switches when desired
        /// differs from current and a change is forced, the display is a watch list, or desired is
        /// larger. On any exception the previous resolution, flag and aspect ratio are restored.
        /// </summary>
        private void TryUpdateResolution()
        {
            if (ShouldBeUsingHighStreamingProfile || ShouldBeUsingLowStreamingProfile)
            {
                if (_audioVisualDisplay != null && _audioVisualDisplay.Source != new Uri(GetVideoURL()))
                {
                    try
                    {
                        ForceReevaluateResolution();
                    }
                    catch (Exception ex)
                    {
                        LogMessage("Could not update the Media URL. This media URL was unable to be set:" + GetVideoURL() + " Exception: " + ex.Message,
                            TraceEventType.Error);
                    }
                }
                SetAspectRatioIfUsingStreamingProfiles();
            }
            else
            {
                // To switch the resolution, stop the video, then set the source and let it play again.
                if (_desiredResolution != null && _currentResolution != _desiredResolution)
                {
                    // Example: at 1280x960 a shrink to 640x480 is skipped unless a change is
                    // forced or the display is a watch list, while growth to 1920x1440 always
                    // switches.
                    if (_needResolutionChange || IsWatchList || (!IsWatchList && (_desiredResolution > _currentResolution)))
                    {
                        bool storedNeedChange = _needResolutionChange;
                        Resolution storedResolution = _currentResolution;
                        double storedAspectRatio = _aspectRatio;

                        try
                        {
                            _currentResolution = _desiredResolution;
                            LogMessage("Changing resolution to: " + _currentResolution.ToString(), TraceEventType.Verbose);

                            // Before setup completes only the fields change, and the new
                            // resolution is used when playback first starts.
                            if (_audioVisualDisplay != null)
                            {
                                _audioVisualDisplay.IsMuted = Mute;

                                // Only restarts the stream if it's playing
                                ForceReevaluateResolution();
                            }

                            _needResolutionChange = false;

                            // Adjust the layout for aspect ratio if need be
                            if (!_aspectRatio.XEqualsY(_desiredResolution.AspectRatio()))
                            {
                                _aspectRatio = _desiredResolution.AspectRatio();
                                RaiseEvent(new RoutedEventArgs(AspectRatioChangedEvent, this));
                            }
                        }
                        catch (Exception ex)
                        {
                            LogMessage("Could not update the resolution. Reverting to previous resolution: " + storedResolution.ToString() + " Exception: " + ex.Message,
                                TraceEventType.Error);
                            _currentResolution = storedResolution;
                            _needResolutionChange = storedNeedChange;
                            _aspectRatio = storedAspectRatio;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A restart is needed only while playing; a stopped stream picks up the new URL on its
        /// next PlayAxisVideo.
        /// </summary>
        private void ForceReevaluateResolution()
        {
            if (_isVideoPlaying)
            {
                StopAxisVideo();
                PlayAxisVideo();
            }
        }

        /// <summary>
        /// Returns the narrowest entry that is at least as wide and as tall as the arranged size,
        /// starting from the list's first entry, which is returned when nothing covers the area.
        /// Example with [1920x1440, 1280x960, 640x480] and 800x600: 1280x960 fits and is narrower
        /// than 1920x1440, and 640x480 is too small, so 1280x960 wins.
        /// </summary>
        private Resolution NearestResolution(Size arrangeSize)
        {
            if (_availableResolutions.Count == 0) // Video may not have initialized before this is first called
                return _currentResolution;

            Resolution smallestCandidate = _availableResolutions.First();
            foreach (Resolution res in _availableResolutions)
            {
                // For a given display area, we want to find the smallest resolution that can fit in it while maintaining aspect ratio
                // If the display we're working on is wider than any of the available resolutions, we'll just pick the max and let it letterbox
                if ((res.Width >= arrangeSize.Width) && (res.Height >= arrangeSize.Height))
                {
                    if (res.Width < smallestCandidate.Width)
                    {
                        smallestCandidate = res;
                    }
                }
            }
            return smallestCandidate;
        }

        /// <summary>
        /// Creates the paused overlay once when local UI is enabled, then hooks it to the host's
        /// window handle so MainWindowMoved repositions it; the hook is skipped until the host has
        /// a handle.
        /// </summary>
        private void CreatePauseTextPopup()
        {
            if (_pauseText == null && LocalUIEnabled)
            {
                _pauseText = new PopupWindow();
                _pauseText.Text = Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties.Resources.VideoPaused;
                _pauseText.Owner = Application.Current.MainWindow;
            }

            // Hold on to parent HWnd in case dispose happens before
            // Main_loaded is called.
            if (_pauseText != null && _audioTxControllerHost != null
                && _audioTxControllerHost.Handle != IntPtr.Zero)
            {
                OverlayControlManager.HookhWnd((int)(new WindowInteropHelper(_pauseText)).Handle,
                (int)_audioTxControllerHost.Handle,
                MainWindowMoved);
            }
        }

        /// <summary>
        /// Builds the controls and starts playback once until disposal, then applies a ToggleAudio
        /// that arrived earlier. VideoSetup takes the same mutex again on this thread, which a
        /// Mutex allows. The doorbell event is raised in every case, even after a setup failure.
        /// </summary>
        protected override void CreateVideoDisplay()
        {
            try
            {
                _audioTxControllerMutex.WaitOne();

                if (_fullyLoaded)
                    return;

                VideoSetup();

                ResetVideo();

                if (_toggleAudioMissed)
                {
                    ToggleAudio(_storeTransmit, _storeReceive);
                }

                _fullyLoaded = true;
            }
            catch (Exception ex)
            {
                LogMessage("Exception while attempting to setup video display : " + ex.Message, TraceEventType.Verbose);
            }
            finally
            {
                _audioTxControllerMutex.ReleaseMutex();
                RaiseDoorbellEvent();
            }
        }

        /// <summary>
        /// Creates the Axis control with its event handlers if needed, hosts it at zero size beside
        /// the video and installs a fresh MediaElement in manual mode, so playback starts only from
        /// code. The play timer handler is removed before being added, leaving a single
        /// subscription across repeated setups.
        /// </summary>
        protected override void VideoSetup()
        {
            try
            {
                _audioTxControllerMutex.WaitOne();
                if (_audioTxController == null)
                {
                    LogMessage("Creating new Axis control for audio Tx", TraceEventType.Verbose);
                    _audioTxController = new AxAxisMediaControl();
                    _audioTxController.BeginInit();
                    _audioTxController.OnError += new _IAxisMediaControlEvents_OnErrorEventHandler(_video_OnError);
                    _audioTxController.OnStatusChange += new _IAxisMediaControlEvents_OnStatusChangeEventHandler(_video_OnStatusChange);
                }

                _scrollTimer.Tick += new EventHandler(_scrollTimer_Tick);

                _playTimer.Tick -= new EventHandler(_playTimer_Tick);
                _playTimer.Tick += new EventHandler(_playTimer_Tick);

                _audioTxController.EndInit();

                if (_audioTxControllerHost == null)
                {
                    _audioTxControllerHost = new WinFormsIntegration.WindowsFormsHost();
                    // Zero size keeps the Axis control out of sight; video comes from the
                    // MediaElement.
                    _audioTxControllerHost.Width = 0;
                    _audioTxControllerHost.Height = 0;
                    _audioTxControllerHost.LayoutError += new EventHandler<WinFormsIntegration.LayoutExceptionEventArgs>(VideoHost_LayoutError);
                }

                _audioTxControllerHost.Child = _audioTxController;

                // Set single video host during initialization
                _audioVisualDisplay = new MediaElement
                {
                    LoadedBehavior = MediaState.Manual,
                    UnloadedBehavior = MediaState.Close
                };

                _audioVisualDisplay.MouseMove += new MouseEventHandler(this._audioVisualDisplay_MouseMove);
                _audioVisualDisplay.MouseDown += new MouseButtonEventHandler(this._audioVisualDisplay_MouseDown);
                _audioVisualDisplay.MouseWheel += new MouseWheelEventHandler(this._audioVisualDisplay_MouseWheel);
                _audioVisualDisplay.MouseUp += new MouseButtonEventHandler(this._audioVisualDisplay_MouseUp);
                _audioVisualDisplay.MouseLeave += new MouseEventHandler(this._audioVisualDisplay_MouseLeave);

                // The new MediaElement replaces any previous child; its mouse handlers implement
                // drag-to-pan, click-to-center and wheel zoom.
                VideoScreen.Child = _audioVisualDisplay;
                // We can't support parenting on resizes, 
                // but we need the controlhost to move with the control if it 
                // is the child of a sliding canvas.
                try
                {
                    VideoScreenContainerGrid.Children.Add(_audioTxControllerHost);
                    CreatePauseTextPopup();
                }
                catch
                {
                    LogMessage("Videohost parenting/unparenting error", TraceEventType.Error);
                }

                HasVideo = true;
            }
            finally
            {
                _audioTxControllerMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// No work here; sizing happens in MeasureOverride and ArrangeOverride.
        /// </summary>
        public override void RedrawVideo(Size size)
        {
        }

        /// <summary>
        /// Reapplies credentials and audio URLs, clears the source, then plays or holds according
        /// to privacy mode. An invalid ActiveX state is retried once after EndInit; any other
        /// failure raises VideoLoadFailedEvent. With no IP address the video is hidden and the
        /// error text shown instead.
        /// </summary>
        public override void ResetVideo()
        {
            if (_audioTxController == null)
                return;
            if (string.IsNullOrEmpty(_patCamera.IpAddress))
            {
                ToggleVideo(false);
                return;
            }

            try
            {
                InitializeAxisControl();
                PauseVideo(_privacyON);
            }
            catch (AxHost.InvalidActiveXStateException ex)
            {
                LogMessage("Invalid ActiveX state exception. Trying to handle exception : " + ex.Message, TraceEventType.Verbose);
                try
                {
                    _audioTxController.EndInit();
                    InitializeAxisControl();
                    PauseVideo(_privacyON);
                }
                catch (Exception ex1)
                {
                    LogMessage("Invalid ActiveX state exception handling failed : " + ex1.Message, TraceEventType.Error);
                }
            }
            catch (Exception ex)
            {
                LogMessage("Invalid ActiveX state exception handling failed : " + ex.Message, TraceEventType.Error);
                RaiseEvent(new RoutedEventArgs(VideoLoadFailedEvent, this));
            }
        }

        /// <summary>
        /// Popups 0 and a 25-second network timeout are set on every reset; clearing the source
        /// makes the following play assign a fresh URL. The audio config URL requests the Audio and
        /// AudioSource.A0 property groups.
        /// </summary>
        private void InitializeAxisControl()
        {
            _audioTxController.Popups = 0;
            _audioTxController.MediaPassword = GetPassword();
            _audioTxController.MediaUsername = GetUsername();
            _audioTxController.NetworkTimeout = 25000;
            _audioVisualDisplay.Source = null;
            _audioVisualDisplay.IsMuted = Mute;

            _audioTxController.AudioConfigURL = _patCamServiceProvider.GetCompleteURLForCommand(VideoControls.Utils.VAPIX_COMMAND.GET_CAMERA_PROPERTIES,
                new List<VideoControls.Utils.VAPIXCommandParameter>() {
                    new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.PROPERTY_GROUP_NAME, ParameterValue = "Audio,AudioSource.A0" }
                });

            _audioTxController.AudioTransmitURL = _patCamServiceProvider.GetCompleteURLForCommand(VideoControls.Utils.VAPIX_COMMAND.AUDIO_TRANSMIT, null);
        }

        /// <summary>
        /// Stops the MediaElement and clears its source so the next play must assign a URL; it does
        /// nothing before the element exists.
        /// </summary>
        private void StopAxisVideo()
        {
            if (_audioVisualDisplay != null)
            {
                _audioVisualDisplay.Stop();
                _audioVisualDisplay.Source = null;
                _isVideoPlaying = false;
            }
        }

        /// <summary>
        /// Starts the stream only when a URL can be formed from a profile or a current resolution;
        /// otherwise nothing plays until a later play call.
        /// </summary>
        private void PlayAxisVideo()
        {
            if (_audioVisualDisplay != null) // Otherwise, we'd expect VideoSetup to reinitialize video when it's created again
            {
                if (ShouldSetMediaURL())
                {
                    _audioVisualDisplay.Source = new Uri(GetVideoURL());
                    _audioVisualDisplay.Play();
                    LogMessage("Assigning media URL: " + _patCamServiceProvider.GetVideoSourceURL(false, null), TraceEventType.Information);
                    _isVideoPlaying = true;
                }
            }
        }

        /// <summary>
        /// Full pause: the stream is stopped and cleared as well as hidden.
        /// </summary>
        public override void Pause(bool pause)
        {
            PauseBoth(pause, changeAudio: true);
        }

        /// <summary>
        /// Called from DisposeDisplay: stops the restart timer first so a pending replay cannot
        /// start the stream again, then the stream and the health timer; an invalid ActiveX state
        /// is retried once after EndInit.
        /// </summary>
        private void StopOnDispose()
        {
            if (_audioTxController != null)
            {
                try
                {
                    _restartTimer.Stop();
                    StopAxisVideo();
                    _playTimer.Stop();
                    LogMessage("Video stopped", TraceEventType.Verbose);
                }
                catch (AxHost.InvalidActiveXStateException aex)
                {
                    LogMessage("Invalid ActiveX state exception while attempting to Stop : " + aex.Message, TraceEventType.Verbose);
                    _audioTxController.EndInit();

                    try
                    {
                        StopAxisVideo();
                    }
                    catch (Exception ex)
                    {
                        LogMessage("Exception while attempting to stop: " + ex.Message, TraceEventType.Verbose);
                    }

                    _playTimer.Stop();
                    LogMessage("Video stopped", TraceEventType.Verbose);
                }
                catch
                {
                    LogMessage("Exception while attempting to Stop.", TraceEventType.Verbose);
                }
            }
        }

        /// <summary>
        /// Pausing stops the health timer, hides the video except on monitors and shows the
        /// overlay; changeAudio also stops the stream. Resuming re-arms white-screen checks, plays,
        /// shows the video and restarts the timer only when a ping timeout was set. Both retry once
        /// after EndInit on an invalid ActiveX state. The result is stored in _privacyON; nothing
        /// happens before the MediaElement exists.
        /// </summary>
        private void PauseBoth(bool pauseVideo, bool changeAudio)
        {
            if (_audioVisualDisplay != null)
            {
                if (pauseVideo)
                {
                    try
                    {
                        if (changeAudio)
                        {
                            StopAxisVideo();
                        }
                        _playTimer.Stop();
                        if (!IsMonitor)
                        {
                            _audioVisualDisplay.Visibility = Visibility.Hidden;
                        }

                        if (_pauseText != null)
                        {
                            _pauseText.Show();
                            MovePauseText();
                        }
                        LogMessage("Video stopped", TraceEventType.Verbose);
                    }
                    catch (AxHost.InvalidActiveXStateException aex)
                    {
                        LogMessage("Invalid ActiveX state exception while attempting to Stop: " + aex.Message, TraceEventType.Verbose);
                        _audioTxController.EndInit();

                        try
                        {
                            StopAxisVideo();
                        }
                        catch (Exception ex)
                        {
                            LogMessage("Exception while attempting to stop: " + ex.Message, TraceEventType.Verbose);
                        }

                        _playTimer.Stop();
                        LogMessage("Video stopped", TraceEventType.Verbose);
                    }
                    catch
                    {
                        LogMessage("Exception while attempting to Stop.", TraceEventType.Verbose);
                    }
                }
                else
                {
                    ResetPlayingVariables();
                    try
                    {
                        PlayAxisVideo();
                        _audioVisualDisplay.Visibility = Visibility.Visible;
                        if (_pingSet)
                        {
                            _playTimer.Start();
                        }
                        LogMessage("Video playing", TraceEventType.Verbose);
                    }
                    catch (AxHost.InvalidActiveXStateException aex)
                    {
                        LogMessage("Invalid ActiveX state exception while attempting to Play : " + aex.Message, TraceEventType.Verbose);
                        _audioTxController.EndInit();

                        try
                        {
                            PlayAxisVideo();
                            _audioVisualDisplay.Visibility = Visibility.Visible;
                        }
                        catch (Exception ex)
                        {
                            LogMessage("Exception while attempting to play: " + ex.Message, TraceEventType.Verbose);
                        }

                        if (_pingSet)
                        {
                            _playTimer.Start();
                        }
                    }

                    if (_pauseText != null)
                    {
                        _pauseText.Hide();
                    }
                }

                _privacyON = pauseVideo;
            }
        }

        /// <summary>
        /// True when the capability reply contains gotoserverpresetname in any case; a null reply
        /// counts as unsupported.
        /// </summary>
        private bool CameraSupportsPresets()
        {
            string response = _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.CAMERA_SUPPORTS_PTZ, null, false);
            if (response != null && response.ToUpper().Contains("GOTOSERVERPRESETNAME"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Static, so one successful UnsafeHandling call covers every display in the process.
        /// </summary>
        static bool _unsafeEnabled;
        /// <summary>
        /// Uses reflection on System.Net configuration internals to turn on useUnsafeHeaderParsing
        /// for the process, which lets HTTP responses with nonconforming headers be read. Returns
        /// true only when the internal section and field were found and set; a missing type,
        /// section or field returns false.
        /// </summary>
        private bool UnsafeHandling()
        {
            Assembly AssemblyFX = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
            if (AssemblyFX != null)
            {
                //Get the type for the ConfigurationManager
                Type classType = AssemblyFX.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (classType != null)
                {
                    //Invoke the static "Section" property directly from the type.
                    object resultItem = classType.InvokeMember("Section", BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });
                    if (resultItem != null)
                    {
                        //Fetch the value of the internal useUnsafeHeaderParsing field.
                        FieldInfo fieldInfo = classType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (fieldInfo != null)
                        {
                            //Set the value of the internal useUnsafeHeaderParsing field.
                            fieldInfo.SetValue(resultItem, true);
                            //Unsafe header parsing
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads all StreamProfile properties in one request and extracts the resolution of each
        /// configured profile; failures are logged and leave the resolutions null, which only
        /// disables aspect-ratio adjustment.
        /// </summary>
        private void GetResolutionsForStreamProfiles()
        {
            if (!_usingHighStreamProfile && !_usingLowStreamProfile)
                return;
            if (_patCamServiceProvider == null)
                return;

            try
            {
                List<String> streamProfileCameraResponse = _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.GET_CAMERA_PROPERTIES,
                    new List<VideoControls.Utils.VAPIXCommandParameter>() {
                    new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.PROPERTY_GROUP_NAME, ParameterValue = "StreamProfile" }
                }, false).Split('\n').ToList();

                if (_usingHighStreamProfile)
                    _highBandwidthProfileResolution = FindStreamProfileResolution(streamProfileCameraResponse, _patCamera.HighBandwidthProfile);
                if (_usingLowStreamProfile)
                    _lowBandwidthProfileResolution = FindStreamProfileResolution(streamProfileCameraResponse, _patCamera.LowBandwidthProfile);
            }
            catch (Exception ex)
            {
                LogMessage("Exception processing stream profiles: " + ex.Message, TraceEventType.Error);
            }
        }

        /// <summary>
        /// Example: for profile Low, the line root.StreamProfile.S1.Name=Low gives code S1; the
        /// line starting root.StreamProfile.S1.Parameters is split on &amp; and the text after
        /// resolution= is parsed. The name must match case-sensitively at the line's end, and keys
        /// other than exactly root.streamprofile.&lt;code&gt;.name are skipped. A missing
        /// Parameters or resolution entry throws in Substring and ends in the catch, returning
        /// null.
        /// </summary>
        private Resolution FindStreamProfileResolution(List<String> streamProfileResponse, String streamProfileName)
        {
            if (streamProfileResponse == null || streamProfileResponse.Count == 0 || String.IsNullOrEmpty(streamProfileName))
                return null;
            try
            {
                foreach (string line in streamProfileResponse)
                {
                    if (line.ToLower().StartsWith("root.streamprofile.s")
                        && line.ToLower().EndsWith("name=" + streamProfileName.ToLower())
                        && line.EndsWith("=" + streamProfileName))
                    {
                        // We have found the property corresponding to the name of whatever stream profile attached to the DEV camera. Verify it's the right one, then get the resolution for it
                        String streamProfileCode = line.Substring("root.streamprofile.".Length);
                        streamProfileCode = streamProfileCode.Substring(0, streamProfileCode.IndexOf('.'));
                        if (line.ToLower() != "root.streamprofile." + streamProfileCode.ToLower() + ".name=" + streamProfileName.ToLower())
                            continue; // Found a nested/incorrect property containing the right stream profile name, but it's for a different property set. We don't care.

                        // The resolution we want is part of the parameters.
                        String parameters = FindFirstLineThatStartsWith(streamProfileResponse, "root.StreamProfile." + streamProfileCode + ".Parameters");
                        parameters = parameters.Substring(("root.StreamProfile." + streamProfileCode + ".Parameters=").Length);
                        String resolutionResponse = FindFirstLineThatStartsWith(parameters.Split('&').ToList(), "resolution=");
                        resolutionResponse = resolutionResponse.Substring(("resolution=").Length);

                        // If we've gotten to this point, we've found the right stream profile. If the resolution works, great; otherwise return nothing.
                        if (Resolution.IsValidResolution(resolutionResponse))
                        {
                            return new Resolution(resolutionResponse);
                        }
                        LogMessage("Could not turn resolution (" + resolutionResponse + ") into a Resolution object, no aspect ratio found for streaming profile \""
                            + streamProfileName + "\"", TraceEventType.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("Exception finding stream profile information: " + ex.Message, TraceEventType.Error);
            }

            LogMessage("Could not find a resolution for the streaming profile \"" + streamProfileName + "\"", TraceEventType.Error);
            return null;
        }

        /// <summary>
        /// Returns the first line with the prefix, compared case-sensitively, or an empty string
        /// when none matches.
        /// </summary>
        private string FindFirstLineThatStartsWith(List<string> lines, string startsWithText)
        {
            foreach (string line in lines)
                if (line.StartsWith(startsWithText))
                    return line;
            return string.Empty;
        }

        /// <summary>
        /// Rebuilds the resolution list from the property reply and clears the current and desired
        /// choices. Thresholds from the camera configuration filter the list; an aspect mismatch is
        /// only logged, and that check is skipped when a CIF entry exists. The first filtered entry
        /// becomes the initial choice and layout ratio, and a forced change waits for the next
        /// arrange. Returns false when nothing survives.
        /// </summary>
        private bool ProcessResolutions(List<String> cameraResponse)
        {
            if (cameraResponse.Count == 0)
                return false;

            List<Resolution> availableResolutions = ResolutionProcessingHelpers.GetAvailableResolutionsFromCamera(cameraResponse, _patCamera, _patCamServiceProvider);

            _availableResolutions.Clear();
            _currentResolution = null;
            _desiredResolution = null;
            if (availableResolutions.Count > 0)
            {
                // Parse device config codes
                Resolution highResolution;
                Resolution lowResolution;
                ResolutionProcessingHelpers.GetHighAndLowResolutionThresholds(_patCamera, out highResolution, out lowResolution);
                if (!HasCIFResolution(availableResolutions))
                {
                    if (ResolutionProcessingHelpers.DetectMismatchedAspectRatios(highResolution, lowResolution, availableResolutions.First().AspectRatio()))
                        LogMessage("Configured high and/or low resolutions in DEV "
                            + _patCamera.DeviceID + " do not have an aspect ratio consistent with those reported from the camera device.  Please ensure this build is correct or we may choose resolutions for the video stream poorly.",
                            TraceEventType.Warning);
                }

                _availableResolutions = ResolutionProcessingHelpers.FilterAndSortResolutionsBySize(availableResolutions, highResolution, lowResolution);

                if (_availableResolutions.Count > 0)
                {
                    _desiredResolution = _availableResolutions.First();
                    _aspectRatio = _desiredResolution.AspectRatio();
                }

                // Set up for the resolution to swap on the first frame
                _needResolutionChange = true;
                InvalidateArrange();
            }

            String availableResolutionsString = "Allowed resolutions: ";
            foreach (Resolution res in _availableResolutions)
            {
                availableResolutionsString = availableResolutionsString + res.ToString() + " , ";
            }
            LogMessage(availableResolutionsString, TraceEventType.Information);

            if (_desiredResolution != null)
            {
                LogMessage("Chosen initial resolution (not scaled to display size): " + _desiredResolution.ToString(),
                    TraceEventType.Information);
            }

            return (_availableResolutions.Count > 0);
        }

        private bool HasCIFResolution(List<Resolution> resolutions)
        {
            foreach (Resolution resolution in resolutions)
                if (resolution.IsCIF)
                    return true;
            return false;
        }

        /// <summary>
        /// Fits the aspect ratio inside the constraint. At 4/3, 800x400 gives aspectWidth 533.3,
        /// narrower than 800, so the result is 533.3x400; 400x800 gives aspectHeight 300 and a
        /// result of 400x300. Infinite or zero constraints return unchanged.
        /// </summary>
        public override Size GetDesiredVideoSize(Size constraint)
        {
            double height = constraint.Height;
            double width = constraint.Width;

            // Width and height could be infinity.
            if (double.IsPositiveInfinity(height) || double.IsPositiveInfinity(width))
            {
                return constraint;
            }

            Size size = new Size(0, 0);
            if (size.Equals(constraint))
            {
                return constraint;
            }

            // preserve aspect ratio
            double aspectWidth = height * _aspectRatio;
            double aspectHeight = width / _aspectRatio;
            if (width > aspectWidth)
            {
                size.Height = height;
                size.Width = aspectWidth;
            }
            else
            {
                size.Height = aspectHeight;
                size.Width = width;
            }

            return size;
        }

        /// <summary>
        /// Under the mutex: stops playback and timers, drops the PTZ control queue and disposes the
        /// service provider if PTZ was initialized, detaches the handlers attached in VideoSetup
        /// and InitVariables, removes and disposes the Axis control and closes the overlay. The
        /// host is disposed only for monitor displays without external video. _fullyLoaded is
        /// cleared so a later CreateVideoDisplay rebuilds everything.
        /// </summary>
        public override void DisposeDisplay(bool FullDispose, bool EndConnection)
        {
            try
            {
                _audioTxControllerMutex.WaitOne();

                StopOnDispose();

                if (_patCamera != null && CreatedPTZControl)
                {
                    _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.DROP_PTZ_CONTROL_QUEUE, null, true);
                    _patCamServiceProvider.Dispose();
                    _patCamServiceProvider.Log = null;
                }

                if (_audioVisualDisplay != null)
                {
                    _audioVisualDisplay.MouseMove -= new MouseEventHandler(this._audioVisualDisplay_MouseMove);
                    _audioVisualDisplay.MouseDown -= new MouseButtonEventHandler(this._audioVisualDisplay_MouseDown);
                    _audioVisualDisplay.MouseWheel -= new MouseWheelEventHandler(this._audioVisualDisplay_MouseWheel);
                    _audioVisualDisplay.MouseUp -= new MouseButtonEventHandler(this._audioVisualDisplay_MouseUp);
                    _audioVisualDisplay.MouseLeave -= new MouseEventHandler(this._audioVisualDisplay_MouseLeave);

                    VideoScreen.Child = null;
                }

                if (_audioTxController != null)
                {
                    ResetPlayingVariables();

                    IsDraggable = false;

                    _audioTxControllerHost.LayoutError -= new EventHandler<WinFormsIntegration.LayoutExceptionEventArgs>(VideoHost_LayoutError);

                    _audioTxController.OnError -= new _IAxisMediaControlEvents_OnErrorEventHandler(_video_OnError);
                    _audioTxController.OnStatusChange -= new _IAxisMediaControlEvents_OnStatusChangeEventHandler(_video_OnStatusChange);

                    _scrollTimer.Tick -= new EventHandler(_scrollTimer_Tick);

                    _playTimer.Tick -= new EventHandler(_playTimer_Tick);

                    _restartTimer.Tick -= new EventHandler(_restartTimer_Tick);

                    try
                    {
                        VideoScreenContainerGrid.Children.Remove(_audioTxControllerHost);
                        _audioTxController.Dispose();
                        _audioTxController = null;

                        // In monitor applications, we clear out the video host not only when video is disposed, for performance reasons.
                        // This is the safest way to dispose the video host so as not to destabilize the application.
                        if (!_patCamera.UseExternalVideo && IsMonitor)
                        {
                            _audioTxControllerHost.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogMessage("Exception in " + MessageLogging.GetCallerMemberName() + ":" + ex.Message, TraceEventType.Verbose);
                    }

                    if (_pauseText != null)
                    {
                        _pauseText.Close();
                        _pauseText.Owner = null;
                    }
                    _pauseText = null;

                    if (LocalUIEnabled)
                    {
                        OverlayControlManager.Clean(MainWindowMoved);
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage(VideoChildHelpers.GetErrorTextFromException(ex, "Video disposal exception: {0}"), TraceEventType.Error);
            }
            finally
            {
                _audioTxControllerMutex.ReleaseMutex();
            }

            _fullyLoaded = false;
            HasVideo = false;
        }

        /// <summary>
        /// Hiding the video shows ErrorText only when the display cannot hide itself; InitVariables
        /// sets CanHide to false, so the error text appears.
        /// </summary>
        private void ToggleVideo(bool showVideo)
        {
            if (showVideo)
            {
                _audioVisualDisplay.Visibility = Visibility.Visible;
                ErrorText.Visibility = Visibility.Hidden;
            }
            else
            {
                _audioVisualDisplay.Visibility = Visibility.Hidden;
                if (!CanHide)
                {
                    ErrorText.Visibility = Visibility.Visible;
                }
            }
        }

        //Upon mouse release, we need to figure out if this was a click event or a drag event.
        //We'll use the flag set in the Mouse_Move event and on Mouse_Down to figure this out,
        //then call Center where appropriate.
        private void _audioVisualDisplay_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Point FinalPosition = e.GetPosition(sender as IInputElement);
            // Example: pressed at (100,100) and released at (108,104) gives dx+dy = 12, under the
            // 15-pixel tolerance, so it counts as a tap.
            double dx = Math.Abs(_startX - FinalPosition.X);
            double dy = Math.Abs(_startY - FinalPosition.Y);
            //if the distance between the mouse up and mouse down locations is less than some number (15),
            //and it wasn't a long press, it's worth calling Centered.
            if (((dx + dy < TAP_DEVIATION) || (!IsDraggable)) &&
                (e.LeftButton != MouseButtonState.Pressed) && (!_isMouseDrag))
            {
                // Centering also needs a short press: released after 250 ms it centers, after 600
                // ms it does not. Center receives the point in MediaElement pixels together with
                // the element's actual size.
                if (IsDraggable && WasClickAndNotHold())
                {
                    Center((int)FinalPosition.X, (int)FinalPosition.Y, (int)_audioVisualDisplay.ActualWidth,
                               (int)_audioVisualDisplay.ActualHeight);
                }

                // Since we're not calling Mouse.Capture on the parent with this event,
                // we need to route the event ourselves.
                MouseButtonEventArgs routedEvent = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
                routedEvent.RoutedEvent = Mouse.PreviewMouseDownEvent;
                RaiseEvent(routedEvent);
                routedEvent.RoutedEvent = Mouse.PreviewMouseUpEvent;
                RaiseEvent(routedEvent);
            }

            if (e.LeftButton == MouseButtonState.Released) //If the cursor left the widget while the button was still pressed, we'll need this
            {
                PanTiltContinous(0, 0);
            }

            _isMouseDrag = false; //Remember to clear this flag if we will allow a left-click event.
            _mouseLeftDuringDrag = false;
            // Clear our record of when the left button was pressed. Any further usage that
            // depends on this being up-to-date requires that the mouse is pressed down anyways.
            _lastPressedDown = DateTime.MinValue;
        }

        /// <summary>
        /// False when no press was recorded, since MouseUp and MouseLeave reset the time to
        /// MinValue.
        /// </summary>
        private bool WasClickAndNotHold()
        {
            return _lastPressedDown != DateTime.MinValue && DateTime.UtcNow - _lastPressedDown < CLICK_BECOMES_DRAG_THRESHOLD;
        }

        //Mouse wheel handling
        void _audioVisualDisplay_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Only the direction counts, not the size of Delta: each event adds or subtracts one
            // click, and the first one starts the 250 ms window.
            if (!_fullyLoaded || !SupportsZoom || !IsDraggable)
                return;
            if (!_scrollTimer.IsEnabled)
                _scrollTimer.Start();
            if (e.Delta > 0)
                _wheelClicks++;
            else
                _wheelClicks--;
        }

        /// <summary>
        /// Sends one zoom command for the whole window: with _zoomSpeed 300 and three upward clicks
        /// the value is 900, downward clicks give negatives, and balanced clicks send 0.
        /// </summary>
        void _scrollTimer_Tick(object sender, EventArgs e)
        {
            _scrollTimer.Stop();
            ZoomSpecific(_zoomSpeed * _wheelClicks);
            _wheelClicks = 0;
        }

        private DateTime _lastPressedDown = DateTime.MinValue;

        /// <summary>
        /// Records the press point and time and stops any continuous pan/tilt still running from an
        /// earlier drag.
        /// </summary>
        void _audioVisualDisplay_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!_fullyLoaded || !IsDraggable)
                return;
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Point initialPosition = e.GetPosition(sender as IInputElement);
                _startX = initialPosition.X;
                _startY = initialPosition.Y;

                //reset our values
                _isMouseDrag = false;
                _mouseLeftDuringDrag = false;

                _lastPressedDown = DateTime.UtcNow;

                //make sure the camera isn't still panning
                PanTiltContinous(0, 0);
            }
        }
        //Mouse move/generic VideoScreen event handling
        private void _audioVisualDisplay_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!_fullyLoaded)
                return;
            //A pure left-click event is transitioned from a drag event naturally by checking distance,
            //and the flag only gets cleared on mouseup. The left-click event can be triggered
            //when the mouse leaves and reenters the stream boundary. This should be a dragging event first.
            if (e.LeftButton == MouseButtonState.Pressed && this.IsDraggable)
            {
                if (!_isMouseDrag && _mouseLeftDuringDrag) //Just reentered stream while dragging
                {
                    _mouseLeftDuringDrag = false;
                    _isMouseDrag = true;
                }
                Point currentPosition = e.GetPosition(sender as IInputElement);
                if (!_isMouseDrag)
                {
                    double xMove = currentPosition.X - _startX;
                    double yMove = currentPosition.Y - _startY;
                    // Example: moving 12 right and 16 down from the press gives 144 + 256 = 400,
                    // exactly 20 squared, so the drag starts.
                    if (xMove * xMove + yMove * yMove >= DRAG_THRESHOLD * DRAG_THRESHOLD)
                    {
                        _isMouseDrag = true;
                    }
                }

                if (_isMouseDrag)
                {
                    int x = 0;
                    int y = 0;
                    // Pan and tilt speeds are a tenth of the offset with Y inverted: 150 right and
                    // 50 down sends 15,-5, so dragging further from the press point moves the
                    // camera faster.
                    x = (int)((currentPosition.X - _startX) * 0.1);
                    y = (int)((currentPosition.Y - _startY) * (-1) * 0.1);
                    PanTiltContinous(x, y);
                }
            }
            else
            {
                // Without a left-button drag the move is re-raised as a MouseMoveEvent on this
                // display for its parents.
                RaiseEvent(new RoutedEventArgs(MouseMoveEvent));
            }
        }

        /// <summary>
        /// Leaving mid-drag stops the camera and sets _mouseLeftDuringDrag, so re-entering with the
        /// button still held resumes as a drag instead of a click.
        /// </summary>
        void _audioVisualDisplay_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (IsDraggable)
            {
                if (_isMouseDrag)
                {
                    PanTiltContinous(0, 0);
                    _isMouseDrag = false;
                    _lastPressedDown = DateTime.MinValue;
                    _mouseLeftDuringDrag = true;
                }
            }
        }

        /// <summary>
        /// Layout errors from the zero-sized host are swallowed rather than thrown.
        /// </summary>
        private void VideoHost_LayoutError(object sender, WinFormsIntegration.LayoutExceptionEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// The missed-audio check runs again in case CreateVideoDisplay returned early or failed
        /// before replaying it, and a held doorbell is sent once the display is up.
        /// </summary>
        protected override void Main_Loaded(object sender, RoutedEventArgs e)
        {
            CreateVideoDisplay();
            if (_toggleAudioMissed)
            {
                ToggleAudio(_storeTransmit, _storeReceive);
            }
            AttemptToPlayHeldDoorbell();
        }

        private void AttemptToPlayHeldDoorbell()
        {
            // Play the doorbell if it was attempted and unsuccessful because the video was not connected
            // Cannot do this any sooner because we must wait for the video to be ready.
            if (_heldDoorbell)
            {
                _heldDoorbell = false;
                SendDoorbell();
            }
        }

        /// <summary>
        /// Nothing is released on unload; teardown happens in DisposeDisplay.
        /// </summary>
        protected override void VideoDisplay_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Compares only the low 16 bits, e.g. 0x12340909 becomes 0x0909, AMC_E_LOGIN_ERROR. Login
        /// and network errors raise a config error only if the position is still zero; listed audio
        /// errors raise AudioErrorEvent with a matching code; an audio file error reports a
        /// doorbell error and reopens the gate; two codes are logged as recoverable and return;
        /// everything else raises StreamFailedEvent.
        /// </summary>
        void _video_OnError(object sender, _IAxisMediaControlEvents_OnErrorEvent e)
        {
            int fatalErrorCode = 0xFFFF & e.theErrorCode;
            if (fatalErrorCode == (int)AxisErrors.AMC_E_LOGIN_ERROR ||
                    fatalErrorCode == (int)AxisErrors.AMC_E_NET_PROBLEMS) // Invalid credentials
            {
                if (_audioVisualDisplay.Position == TimeSpan.FromSeconds(0))
                {
                    VideoEventArgs errtwo = new VideoEventArgs(ConfigErrorEvent, this);
                    errtwo.EventCode = ErrorEvent.ConfigError;
                    RaiseEvent(errtwo);
                }
            }
            else if (fatalErrorCode == (int)AxisErrors.AMC_E_AUDIO_NET_PROBLEMS || //Audio problems that shouldn't fire a video fail event
                    fatalErrorCode == (int)AxisErrors.AMC_E_AUDIO_TRANSMIT ||
                    fatalErrorCode == (int)AxisErrors.AMC_E_AUDIO_CLIENT ||
                    fatalErrorCode == (int)AxisErrors.AMC_E_AUDIO_MAX_REC_CLIENTS)
            {
                VideoEventArgs erreight = new VideoEventArgs(AudioErrorEvent, this);
                if (fatalErrorCode == (int)AxisErrors.AMC_E_AUDIO_NET_PROBLEMS || fatalErrorCode == (int)AxisErrors.AMC_E_AUDIO_MAX_REC_CLIENTS)
                {
                    erreight.EventCode = ErrorEvent.AudioRecieveError;
                }
                if (fatalErrorCode == (int)AxisErrors.AMC_E_AUDIO_TRANSMIT)
                {
                    erreight.EventCode = ErrorEvent.AudioTransmitError;
                }
                if (fatalErrorCode == (int)AxisErrors.AMC_E_AUDIO_CLIENT)
                {
                    erreight.EventCode = ErrorEvent.AudioConflictError;
                }
                RaiseEvent(erreight);
            }
            else if (fatalErrorCode == (int)AxisErrors.AMC_E_AUDIO_FILE)
            {
                RaiseEvent(new RoutedEventArgs(DoorbellErrorEvent, this));
                AllowDoorbell = AllowDoorbellEnum.Allow;
            }
            else if (fatalErrorCode == (int)AxisErrors.AXIS_N_VIDEO_RENDER_CHANGED || fatalErrorCode == (int)AxisErrors.AMC_E_INIT_COMPONENT_MISSING)
            {
                //These are recoverable errors.
                LogMessage("Video encountered a recoverable error, 0x" + e.theErrorCode.ToString("X8") + " - " + Enum.GetName(typeof(AxisErrors), fatalErrorCode) + " - " + e.theErrorInfo + ". Retrying initialization.", TraceEventType.Error);
                return;
            }
            else
            {
                VideoEventArgs errone = new VideoEventArgs(StreamFailedEvent, this);
                errone.EventCode = ErrorEvent.VideoFailError;
                RaiseEvent(errone);
            }

            LogMessage("Video encountered an error. Error: 0x" + e.theErrorCode.ToString("X8") + " - " + Enum.GetName(typeof(AxisErrors), fatalErrorCode) + " - " + e.theErrorInfo, TraceEventType.Error);
        }

        /// <summary>
        /// Drives the doorbell gate from flag transitions, first match only: file transmit ending
        /// releases the mutex taken in SendDoorbell, reopens the gate and raises the finished
        /// event; transmit ending reopens it; transmit starting to open holds it; opening followed
        /// by active transmit reopens it. Changes are logged only at verbose level.
        /// </summary>
        void _video_OnStatusChange(object sender, _IAxisMediaControlEvents_OnStatusChangeEvent e)
        {
            int oldValue = e.theOldStatus;
            int value = e.theNewStatus;
            if ((oldValue & (int)AxisStatus.AMC_STATUS_FLAG_TRANSMIT_AUDIO_FILE) > 0 &&
                (value & (int)AxisStatus.AMC_STATUS_FLAG_TRANSMIT_AUDIO_FILE) == 0) //Doorbell call has finished
            {
                // Release after the audio file transmit is no longer in progress
                _audioTxControllerMutex.ReleaseMutex();
                AllowDoorbell = AllowDoorbellEnum.Allow;
                RaiseDoorbellFinished();
            }
            else if ((oldValue & (int)AxisStatus.AMC_STATUS_FLAG_TRANSMIT_AUDIO) > 0 && // Audio transmission no longer in progress
                (value & (int)AxisStatus.AMC_STATUS_FLAG_TRANSMIT_AUDIO) == 0)
            {
                AllowDoorbell = AllowDoorbellEnum.Allow;
            }
            else if ((oldValue & (int)AxisStatus.AMC_STATUS_FLAG_OPENING_TRANSMIT_AUDIO) == 0 && // Beginning attempt to open audio for transmission
                (value & (int)AxisStatus.AMC_STATUS_FLAG_OPENING_TRANSMIT_AUDIO) > 0)
            {
                AllowDoorbell = AllowDoorbellEnum.Hold;
            }
            else if ((oldValue & (int)AxisStatus.AMC_STATUS_FLAG_OPENING_TRANSMIT_AUDIO) > 0 && // Successfully opened audio for transmission
                (value & (int)AxisStatus.AMC_STATUS_FLAG_TRANSMIT_AUDIO) > 0)
            {
                AllowDoorbell = AllowDoorbellEnum.Allow;
            }

            if (MessageLogging.AtLeastThisVerbose(MessageLoggingVerbosity.Verbose))
            {
                LogMessage("Status flags changed: " + GetAxisStatusList(oldValue, value), TraceEventType.Verbose);
            }
        }

        /// <summary>
        /// Lists changed flags by walking the enum from its highest value down and subtracting each
        /// flag the XOR still covers; a flag set in the old status is prefixed '-', otherwise '+'.
        /// Example: old 2 and new 6 XOR to 4, giving +AMC_STATUS_FLAG_PAUSED.
        /// </summary>
        public string GetAxisStatusList(int oldStatus, int newStatus)
        {
            string list = "";

            Array flags = Enum.GetValues(typeof(AxisStatus));

            int xorVal = oldStatus ^ newStatus;
            for (int i = flags.Length - 1; i >= 0; i--)
            {
                if (xorVal >= (int)flags.GetValue(i))
                {
                    if ((oldStatus & (int)flags.GetValue(i)) > 0)
                        list += "-" + Enum.GetName(typeof(AxisStatus), flags.GetValue(i));
                    else
                        list += "+" + Enum.GetName(typeof(AxisStatus), flags.GetValue(i));

                    if (xorVal > (int)flags.GetValue(i))
                        list += ", ";

                    xorVal -= (int)flags.GetValue(i);
                }
            }

            return list;
        }
        #endregion

        /// <summary>
        /// Returns an empty string for a display built without a camera.
        /// </summary>
        public override string GetIP()
        {
            if (_patCamera == null)
            {
                return "";
            }
            return _patCamera.IpAddress;
        }

        /// <summary>
        /// Same priority as GetVideoURL: a URL exists when a profile applies or a resolution has
        /// been chosen.
        /// </summary>
        private bool ShouldSetMediaURL()
        {
            if (ShouldBeUsingHighStreamingProfile)
                return true;
            if (ShouldBeUsingLowStreamingProfile)
                return true;
            if (_currentResolution != null)
                return true;
            return false;
        }

        /// <summary>
        /// Picks one stream parameter in order: active high profile, active low profile, then
        /// current resolution. With none, or an empty value, the URL carries no extra parameter.
        /// </summary>
        private String GetVideoURL()
        {
            List<VideoControls.Utils.VAPIXCommandParameter> parameters = new List<Utils.VAPIXCommandParameter>();
            VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER parameter = VAPIX_COMMAND_DYNAMIC_PARAMETER.None;
            String value = String.Empty;

            if (ShouldBeUsingHighStreamingProfile)
            {
                parameter = VAPIX_COMMAND_DYNAMIC_PARAMETER.STREAM_PROFILE;
                value = _patCamera.HighBandwidthProfile;
            }
            else if (ShouldBeUsingLowStreamingProfile)
            {
                parameter = VAPIX_COMMAND_DYNAMIC_PARAMETER.STREAM_PROFILE;
                value = _patCamera.LowBandwidthProfile;
            }
            else if (_currentResolution != null)
            {
                parameter = VAPIX_COMMAND_DYNAMIC_PARAMETER.RESOLUTION;
                value = _currentResolution.ToString();
            }

            if (parameter != VAPIX_COMMAND_DYNAMIC_PARAMETER.None && !String.IsNullOrEmpty(value))
            {
                parameters.Add(new VideoControls.Utils.VAPIXCommandParameter() { Parameter = parameter, ParameterValue = value });
            }

            return _patCamServiceProvider.GetVideoSourceURL(true, parameters);
        }

        /// <summary>
        /// Credentials are read from the camera's network credential each time
        /// InitializeAxisControl runs.
        /// </summary>
        private string GetUsername()
        {
            return _patCamera.NetCred.UserName;
        }

        private string GetPassword()
        {
            return _patCamera.NetCred.Password;
        }

        /// <summary>
        /// Sends zoom 0 and marks PTZ as created, so DisposeDisplay later drops the PTZ control
        /// queue and disposes the service provider.
        /// </summary>
        public override void InitPTZ()
        {
            // Set to null zoom
            Zoom(0);

            CreatedPTZControl = true;
        }

        #region Audio & Actions
        /// <summary>
        /// Returns without action when the control is missing, the display is local or DuplexMode
        /// is "2". The audio config URL is refreshed before each start or stop. Stopping also mutes
        /// the control's transmit and unmutes playback unless Mute is set. Failures are logged with
        /// any inner message, not thrown.
        /// </summary>
        public override void AudioTransmit(bool Transmit)
        {
            if (_audioTxController == null || DuplexMode == "2" || !IsRemote)
            {
                return;
            }

            try
            {
                _audioTxController.AudioConfigURL = _patCamServiceProvider.GetCompleteURLForCommand(VideoControls.Utils.VAPIX_COMMAND.GET_CAMERA_PROPERTIES,
                    new List<VideoControls.Utils.VAPIXCommandParameter>() {
                        new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.PROPERTY_GROUP_NAME, ParameterValue = "Audio,AudioSource.A0" }
                    });

                if (Transmit)
                {
                    _audioTxController.AudioTransmitStart();
                    LogMessage("Transmitting audio", TraceEventType.Verbose);
                }
                else
                {
                    _audioTxController.AudioTransmitStop();
                    _audioTxController.AudioTransmitMute = true;
                    if (!Mute) //We don't want to mute the stream if we were told to keep it unmuted, even if we have recorded the audio transmission to be off in the control.
                        _audioVisualDisplay.IsMuted = false;
                    LogMessage("Stopped transmitting audio", TraceEventType.Verbose);
                }
            }
            catch (Exception ex)
            {
                string innerEx = "";
                if (ex.InnerException != null)
                {
                    innerEx = ex.InnerException.Message;
                }
                LogMessage("Exception during Audio Transmit: " + ex.Message, innerEx, TraceEventType.Verbose);
            }
        }

        /// <summary>
        /// Receive maps to Mute, and enabling it copies Volume to the control first. Transmit
        /// starts or stops the control's transmit directly, without the DuplexMode or remote checks
        /// of AudioTransmit. Called before setup, it only stores the request for replay.
        /// </summary>
        public override void ToggleAudio(bool Transmit, bool Receive)
        {
            _storeTransmit = Transmit;
            _storeReceive = Receive;
            if (_audioTxController == null)
            {
                _toggleAudioMissed = true;
                return;
            }

            _toggleAudioMissed = false;

            try
            {
                if (!Receive)
                {
                    this.Mute = true;
                }
                else
                {
                    //re-enable audio because audio could have been turned off and this command is setting it on
                    _audioTxController.Volume = this.Volume;
                    this.Mute = false;
                }

                if (Transmit)
                {
                    _audioTxController.AudioTransmitStart();
                }
                else
                {
                    _audioTxController.AudioTransmitStop();
                    _audioTxController.AudioTransmitMute = true;
                }
            }
            catch (Exception ex)
            {
                LogMessage("Exception in " + MessageLogging.GetCallerMemberName() + ":" + ex.Message, TraceEventType.Verbose);
            }
        }

        /// <summary>
        /// Privacy mode is a full Pause, so the stream is stopped and cleared, not just hidden.
        /// </summary>
        public override void StartPrivacyMode()
        {
            _privacyON = true;
            Pause(_privacyON);
        }

        public override void EndPrivacyMode(bool noReconnect)
        {
            _privacyON = false;
            Pause(_privacyON);
        }

        /// <summary>
        /// With no control or while held, the request is remembered for AttemptToPlayHeldDoorbell;
        /// while Ignore it is dropped. On Allow the mutex is taken and kept: _video_OnStatusChange
        /// releases it when file transmit ends, or the catch here releases it and reopens the gate
        /// if starting the transmit throws.
        /// </summary>
        public override void SendDoorbell()
        {
            if (_audioTxController == null || AllowDoorbell == AllowDoorbellEnum.Hold)
            {
                _heldDoorbell = true; // Retry this call once we get to a documented state where we can actually play it
                return;
            }
            if (AllowDoorbell == AllowDoorbellEnum.Allow)
            {
                _audioTxControllerMutex.WaitOne();
                try
                {
                    AllowDoorbell = AllowDoorbellEnum.Ignore;
                    _audioTxController.StartTransmitMedia(DoorbellMedia, 0);
                }
                catch (Exception ex)
                {
                    LogMessage("Exception in " + MessageLogging.GetCallerMemberName() + ": " + ex.Message, TraceEventType.Verbose);
                    _audioTxControllerMutex.ReleaseMutex();
                    AllowDoorbell = AllowDoorbellEnum.Allow;
                }
            }
        }

        // Used to release the axis media control from the thread that instantiated
        // it to the message loop so events are not dropped
        public override void EndControlInit()
        {
            if (_audioTxController == null)
            {
                return;
            }
            _audioTxController.EndInit();
        }
        #endregion
        #region PTZ & Screenshot
        /// <summary>
        /// Continuous zoom at the given value; InitPTZ sends 0.
        /// </summary>
        public override void Zoom(int amount)
        {
            _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.PAN_TILT_ZOOM_CONTROL,
                new List<VideoControls.Utils.VAPIXCommandParameter>() {
                    new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.ZOOM_CONTINUOUS, ParameterValue = amount.ToString() }
                }, true);
        }

        /// <summary>
        /// Called by _scrollTimer_Tick with the accumulated click value.
        /// </summary>
        private void ZoomSpecific(int amount)
        {
            _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.PAN_TILT_ZOOM_CONTROL,
                new List<VideoControls.Utils.VAPIXCommandParameter>() {
                    new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.SET_ZOOM_LEVEL, ParameterValue = amount.ToString() }
                }, true);
        }

        /// <summary>
        /// Skips the command when the speeds equal the last ones sent, e.g. mouse offsets from 150
        /// to 159 all give 15 and send nothing new; the stored speeds change only after a send.
        /// </summary>
        private void PanTiltContinous(int Pan, int Tilt)
        {
            if (Pan != _panspeed || Tilt != _tiltspeed) //Don't keep spamming the PTZ with the command if the speeds are the same, so pause setting speed here.
            {
                _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.PAN_TILT_ZOOM_CONTROL,
                    new List<VideoControls.Utils.VAPIXCommandParameter>() {
                    new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.PAN_TILT_CONTINUOUS, ParameterValue = Pan.ToString() + "," + Tilt.ToString() }
                    }, true);

                _panspeed = Pan;
                _tiltspeed = Tilt;
            }
        }

        /// <summary>
        /// Sends the click point together with the image size it was measured in, so the point is
        /// interpreted relative to the displayed size.
        /// </summary>
        public void Center(int x, int y, int width, int height)
        {
            _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.PAN_TILT_ZOOM_CONTROL,
                new List<VideoControls.Utils.VAPIXCommandParameter>() {
                    new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.IMAGE_WIDTH, ParameterValue = width.ToString() },
                new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.IMAGE_HEIGHT, ParameterValue = height.ToString() },
                new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.CENTER_COORDINATES, ParameterValue = x.ToString() + "," + y.ToString() }
                }, true);
        }
        #endregion

        #region Presets
        /// <summary>
        /// Each reply line is split at its first '=' and the rest, minus a trailing carriage
        /// return, becomes a preset name, e.g. presetposno3=Bed gives Bed. Lines without '=' are
        /// skipped and a null reply yields an empty list.
        /// </summary>
        public override List<Preset> GetPresets()
        {
            string response = _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.LOAD_PRESETS, null, false);
            var presetsList = new List<Preset>();
            if (response != null)
            {
                String[] responseLines = response.Split('\n');
                foreach (String s in responseLines)
                {
                    String[] firstSplit = s.Split(new char[] { '=' }, 2);
                    if (firstSplit.Length > 1)
                    {
                        String presetName = firstSplit[1];
                        presetName = presetName.TrimEnd('\r');
                        presetsList.Add(new Preset(presetName));
                    }
                }
            }
            return presetsList;
        }

        public override void GoToPreset(Preset preset)
        {
            if (preset != null)
                _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.NAVIGATE_TO_PRESET,
                    new List<VideoControls.Utils.VAPIXCommandParameter>() {
                        new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.PRESET_TO_NAVIGATE_TO, ParameterValue = preset.PresetName }
                    }, true);
        }

        /// <summary>
        /// Raises PresetRemovedEvent after sending, without checking the camera's answer.
        /// </summary>
        public override void DeletePreset(string presetName)
        {
            _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.MODIFY_PRESET_COLLECTION,
                new List<VideoControls.Utils.VAPIXCommandParameter>() {
                    new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.DELETE_PRESET, ParameterValue = presetName }
                }, true);

            PresetEventArgs args = new PresetEventArgs(new Preset(presetName));
            args.RoutedEvent = PresetRemovedEvent;
            RaiseEvent(args);
        }

        /// <summary>
        /// A name equal to the camera's Standby preset uses the command that also sets it as home;
        /// PresetAddedEvent is raised either way.
        /// </summary>
        public override void AddNewPreset(string presetName)
        {
            List<VideoControls.Utils.VAPIXCommandParameter> cameraPresetLocController = new List<VideoControls.Utils.VAPIXCommandParameter>() {
                new VideoControls.Utils.VAPIXCommandParameter() { Parameter = VideoControls.Utils.VAPIX_COMMAND_DYNAMIC_PARAMETER.ADD_PRESET, ParameterValue = presetName }
            };

            if (presetName == _patCamera.Standby)
            {
                _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.ADD_PRESET_AND_SET_AS_HOME, cameraPresetLocController, true);
            }
            else
            {
                _patCamServiceProvider.SendCommand(VideoControls.Utils.VAPIX_COMMAND.MODIFY_PRESET_COLLECTION, cameraPresetLocController, true);
            }

            PresetEventArgs args = new PresetEventArgs(new Preset(presetName));
            args.RoutedEvent = PresetAddedEvent;
            RaiseEvent(args);
        }

        /// <summary>
        /// Screenshots are not provided by this display; callers get NotSupportedException.
        /// </summary>
        public override string CaptureImage()
        {
            throw new NotSupportedException("Image capture is not supported for AxisMediaElementDisplay");
        }

        /// <summary>
        /// Light pause: hides the video and stops the health timer but leaves the stream running;
        /// ResetVideo uses it to start or hold playback.
        /// </summary>
        public override void PauseVideo(bool Pause)
        {
            PauseBoth(Pause, changeAudio: false);
        }
        #endregion

        #region MoveContinue

        /// <summary>
        /// Callback registered with OverlayControlManager in CreatePauseTextPopup; repositions the
        /// overlay when the hooked window moves.
        /// </summary>
        private void MainWindowMoved(int left, int top, int width, int height)
        {
            if (_pauseText == null)
                return;
            MovePauseText();
        }

        /// <summary>
        /// Pending delayed repositioning after a text size switch; MovePause clears it.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _movePause;
        private double _largeTextWidth = 0; //How wide the popup message is, assuming the text is wrapped.

        /// <summary>
        /// Measures the wide layout once, switches to small text when the control is narrower than
        /// that and back when wide enough, then centers the overlay over the control. After a
        /// switch, centering waits 100 ms for the new layout. Example: control 300 wide and overlay
        /// 120 wide gives left = screen x + 90.
        /// </summary>
        private void MovePauseText()
        {
            // First time, force calculation
            if (_largeTextWidth.XEqualsY(0))
            {
                _pauseText.SmallText = false;
                _largeTextWidth = _pauseText.RenderWidth;
            }

            // Change layout if not enough room
            bool resize = false;
            if (this.ActualWidth < _largeTextWidth)
            {
                if (!_pauseText.SmallText)
                {
                    _pauseText.SmallText = true;
                    resize = true;
                }
            }
            else if (_pauseText.SmallText)
            {
                _pauseText.SmallText = false;
                resize = true;
            }

            // Needs a pump cycle with the next layout measure/arrange
            if (resize)
            {
                _movePause = new DispatcherTimer() { Interval = new TimeSpan(0, 0, 0, 0, DEFAULT_TRANSMIT_VOLUME) };
                _movePause.Tick += MovePause;
                _movePause.Start();
            }
            else
            {
                // Just run the second pass
                Point p = PointToScreen(new Point(0, 0));
                _pauseText.Left = p.X + Math.Max((ActualWidth - _pauseText.ActualWidth) / 2, 0);
                _pauseText.Top = p.Y + Math.Max((ActualHeight - _pauseText.ActualHeight) / 2, 0);
            }
        }

        /// <summary>
        /// Runs once per timer: stops and detaches itself, then centers the overlay; any exception
        /// is discarded.
        /// </summary>
        private void MovePause(object sender, EventArgs e)
        {
            try
            {
                if (_movePause == null)
                {
                    return;
                }
                _movePause.Stop();
                _movePause.Tick -= MovePause;
                _movePause = null;
                Point p = PointToScreen(new Point(0, 0));
                _pauseText.Left = p.X + Math.Max((ActualWidth - _pauseText.ActualWidth) / 2, 0);
                _pauseText.Top = p.Y + Math.Max((ActualHeight - _pauseText.ActualHeight) / 2, 0);
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
