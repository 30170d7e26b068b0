using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Configuration;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows.Input;
using System.Windows.Forms.Integration;
using System.Windows.Controls;
using System.Diagnostics;
using System.Threading;

using Epic.Clinical.ICU.ICUMonitor.Logging;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Microsoft.Win32;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ServiceObjects;
using AxAXISMEDIACONTROLLib;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils;
using System.Reflection;
using WF = System.Windows.Forms;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class AxisVideoDisplay : VideoDisplay
    {
        private double _startX;
        private double _startY;
        private AxAXISMEDIACONTROLLib.AxAxisMediaControl _video;
        private WindowsFormsHost _videoHost;
        private bool _fullyLoaded;
        private bool _storeTransmit;
        private bool _storeReceive;
        private bool _toggleAudioMissed;
        private long _frames;
        private int _noFramesIterations;
        private PopupWindow _pauseText;
        private int _whiteScreenChecks;
        private bool _isVideoPlaying;
        private bool _heldDoorbell;
        private const int DEFAULT_TRANSMIT_VOLUME = 100;
        private int _panspeed;
        private int _tiltspeed;
        private string _ptzURL;
        private string _presetURL;
        private AllowDoorbellEnum _AllowDoorbell;
        private const float TAP_DEVIATION = 15f;
        private const int ZOOM_SPEED = 200;
        private const int ZOOM_CLICK_MULTIPLIER = 10;
        private int _zoomSpeed;
        private const int SCROLL_TIME = 250;
        private DispatcherTimer _scrollTimer;
        private int _wheelClicks;
        private DispatcherTimer _playTimer;
        private DispatcherTimer _restartTimer;
        private bool _pingSet;
        private bool _audioTransmitStatus;
        private const int DEFAULT_TIMOUT = 5000;
        private const double SIZE_THRESHOLD = 300d;
        private const int MAX_ALLOWED_OPENING_MESSAGES = 5;
        private const int MAX_WHITE_SCREEN_CHECKS = 2;
        private bool _isMouseDown;
        private bool _isMouseDrag;
        private bool _pressAndHold;
        private DispatcherTimer _pressAndHoldCounter;
        private const int DRAG_THRESHOLD = 20;
        private bool _privacyON;
        private Resolution _currentResolution;
        private Resolution _desiredResolution;
        private List<Resolution> _availableResolutions;
        private bool _usingHighStreamProfile;
        private Resolution _highBandwidthProfileResolution;
        private bool _usingLowStreamProfile;
        private Resolution _lowBandwidthProfileResolution;
        private bool _getPresets;
        private bool _hasCamNum;
        private static CookieContainer _cookies;
        private static bool _unsafeEnabled;
        private DispatcherTimer _hideVideo;
        private DispatcherTimer _movePause;
        private double _largeTextWidth;
        private int _numOpeningMessages;
        private bool _didRetryOpening;
        private int _volume;
        private bool _mute;
        private bool _transmitAudio;

        static AxisVideoDisplay()
        {
            // Registers this type as having no external video. Only the first registration is
            // kept.
            if (VideoDisplay.HasExtVideo == null)
            {
                VideoDisplay.HasExtVideo = new Dictionary<Type, bool>();
            }

            if (!HasExtVideo.ContainsKey(typeof(AxisVideoDisplay)))
            {
                HasExtVideo.Add(typeof(AxisVideoDisplay), false);
            }
        }

        private AxisVideoDisplay.AllowDoorbellEnum AllowDoorbell
        {
            get
            {
                return _AllowDoorbell;
            }
            set
            {
                _AllowDoorbell = value;

                // Setting Allow replays a doorbell that arrived while the control was missing or
                // held.
                if (value == AllowDoorbellEnum.Allow)
                    AttemptToPlayHeldDoorbell();
            }
        }

        /// <summary>
        /// A numeric camera number is converted to a zero-based string, so "3" becomes "2". Any
        /// other value, including empty, is returned unchanged.
        /// </summary>
        private string _viewArea
        {
            get
            {
                int CamNum;

                if (int.TryParse(_cameraNumber, out CamNum))
                {
                    CamNum -= 1;
                    return CamNum.ToString();
                }
                else
                    return _cameraNumber;
            }
        }

        public override double AspectRatio
        {
            get
            {
                return _aspectRatio;
            }
        }

        public override int Volume
        {
            get
            {
                return _volume;
            }
            set
            {
                _volume = value;
                // The volume reaches the control only for remote displays that are not muted.
                // Otherwise it is stored and applied on unmute.
                if (_video != null)
                    if (!Mute)
                        if (this.IsRemote)
                            _video.Volume = _volume;
            }
        }

        public override int TransmitVolume
        {
            get
            {
                return _transmitVolume;
            }
            set
            {
                _transmitVolume = value;

                if ((_video != null) & (this.IsRemote))
                {
                    _video.AudioTransmitVolume = _transmitVolume; // transmitting when muted or unmuted
                }
            }
        }

        public override bool Mute
        {
            get
            {
                return _mute;
            }
            set
            {
                _mute = value;

                if (_video != null)
                {
                    try
                    {
                        if (this.IsRemote)
                        {
                            _video.Mute = _mute;

                            if (!_mute)
                                _video.Volume = this.Volume;
                        }
                        else
                        {
                            // Local displays are always muted, whatever value was asked for.
                            _video.Mute = true;
                            _mute = true;
                        }
                    }
                    catch (System.Exception)
                    {
                        this.LogMessage("Invalid ActiveX state exception while attempting to change Mute status", System.Diagnostics.TraceEventType.Verbose);
                    }
                }
            }
        }

        public override bool IsTransmitAudio
        {
            get
            {
                return _transmitAudio;
            }
            set
            {
                _transmitAudio = value;

                if (_video != null)
                {
                    try
                    {
                        this.AudioTransmit(_transmitAudio);
                    }
                    catch
                    { 
                        // If the axis object is in a bad state then an exeption will be thrown
                        // but we can't reset the ActiveX control now, untill the ActiveX object is ready to be disposed.
                        // We are doing call logic when this property is set.. and we don't need call logic
                        // if we aren't calling.. so don't bother the user.
                    }
                }
            }
        }

        private bool UseControlCache
        {
            get
            {
                if (IsRemote)
                {
                    return !_patCamera.UseExternalVideo;
                }

                return IsMonitor;
            }
        }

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

        private bool ShouldBeUsingHighStreamingProfile
        {
            get
            {
                return _usingHighStreamProfile && !this.LowBandwidthMode;
            }
        }

        private bool ShouldBeUsingLowStreamingProfile
        {
            get
            {
                return _usingLowStreamProfile && this.LowBandwidthMode;
            }
        }

        public override bool LowBandwidthMode
        {
            get
            {
                return base.LowBandwidthMode;
            }
            set
            {
                base.LowBandwidthMode = value;

                this.SetAspectRatioIfUsingStreamingProfiles();
            }
        }

        private bool _hasWhiteScreen = true;
        private bool _resetChecksCounter = true;
        private Mutex _videoMutex = new Mutex();

        /// <summary>
        /// 4:3 until a resolution or stream profile sets the ratio.
        /// </summary>
        private double _aspectRatio = (double)4 / (double)3; // Default to 4:3, 16:9 is set it later on
        private bool _needResolutionChange = true;

        private string _cameraNumber = "";
        private int _transmitVolume = 100;

        public AxisVideoDisplay()
        {
            InitializeComponent();
            this.InitVariables();
        }

        public AxisVideoDisplay(VDCamera cam)
        {
            InitializeComponent();
            _patCamera = cam;

            this.InitVariables();
            this.InitSetup(false);
        }

        public AxisVideoDisplay(VDCamera cam, string screenIdentifier)
        {
            InitializeComponent();
            _patCamera = cam;
            _screenIdentifier = screenIdentifier;

            this.InitVariables();
            this.InitSetup(true);
        }

        /// <summary>
        /// Set up the Axis video display
        /// </summary>
        /// <param name="getPresets">Get presets for the camera</param>
        private void InitSetup(bool getPresets)
        {	
            // Jconn calls this event when Jconn server and view start talking again after disconnect
            NotificationManager.NewMonitorEvent += NotificationManager_NewMonitorEvent;
            
            // Check for max zoom speed in DEV
            if (_patCamera.MaxZoomSpeed > 0)
                _zoomSpeed = _patCamera.MaxZoomSpeed * ZOOM_CLICK_MULTIPLIER;
            else
                _zoomSpeed = ZOOM_SPEED; // Default = 200

            // Get the camera number from DEV
            _cameraNumber = _patCamera.CameraNumber;
            if (!string.IsNullOrEmpty(_cameraNumber))
                _hasCamNum = true;

            // Indicates that presets will be needed for this camera
            _getPresets = getPresets;

            if (!string.IsNullOrEmpty(_patCamera.HighBandwidthProfile))
                _usingHighStreamProfile = true;

            if (!string.IsNullOrEmpty(_patCamera.LowBandwidthProfile))
                _usingLowStreamProfile = true;

            // If we can't ping the cameras then don't bother trying to retrieve cookies, get presets, or initialize the player...just throw a config error
            PingCamera();
        }

        /// <summary>
        /// Ping the camera to determine if you can access a valid response
        /// </summary>
        private void PingCamera()
        {
            try
            {
                string cameraAddress = _patCamera.IpAddress;

                AutoResetEvent waiter = new AutoResetEvent(false);
                Ping pingSender = new Ping();

                // When the PingCompleted event is raised,      
                // the PingCompletedCallback method is called.
                pingSender.PingCompleted += PingCompleted;

                // Create a buffer of 32 bytes of data to be transmitted.      
                byte[] buffer = Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");

                // Wait for a reply as long as the configured ping timeout.      
                int timeout = _patCamera.PingTimeout;

                // Set options for transmission:
                // The data can go through 64 gateways or routers
                // before it is destroyed, and the data packet
                // cannot be fragmented.      
                PingOptions options = new PingOptions(64, true);

                // Send the ping asynchronously.
                // Use the waiter as the user token.
                // When the callback completes, it can wake up this thread.      
                pingSender.SendAsync(cameraAddress, timeout, buffer, options, waiter);
            }
            catch (SocketException e)
            {
                //handle a failed connection               
                this.LogMessage("Video encountered an error. Camera is unreachable at this address: " + _patCamera.IpAddress + "\nError message: " + e.Message, TraceEventType.Error);
                PingFailed();
            }
            catch (Exception e)
            {
                this.LogMessage("Video encountered an error. Unexpected exception message: " + e.Message, TraceEventType.Error);
                PingFailed();
            }
        }

        /// <summary>
        /// Ping complete callback
        /// </summary>
        /// <param name="sender">senter</param>
        /// <param name="e">event args</param>
        private void PingCompleted(object sender, PingCompletedEventArgs e)
        {
            PingReply reply = e.Reply;
            // A null reply, such as after an exception inside the ping, counts as a failure just
            // like a non-success status.
            if ((reply == null) || (reply.Status != IPStatus.Success))
            {
                PingFailed();
            }
            else
            {
                // create player and retrieve cookies
                PingSuccessful();
            }
        }

        /// <summary>
        /// Turn on unsafe header handling to allow for receiving non-http compliant status lines and headers.
        /// Only do this once.
        /// </summary>
        internal static void TryTurnOnUnsafeHeaderHandling()
        {
            // Only turn it on once
            if (!_unsafeEnabled)
                _unsafeEnabled = UnsafeHandling();
        }

        /// <summary>
        /// Perform necessary steps to initialize the player once we know we can reach the camera
        /// </summary>
        private void PingSuccessful()
        {            
            // Must run before the first HTTP request. It is process-wide and is attempted until it
            // succeeds once.
            TryTurnOnUnsafeHeaderHandling();
            
            string initResponse = GetPropertiesFromCamera();
            if (!IsValidCameraResponse(initResponse))
            {
                return;
            }
            if (!IsAxisCamera(initResponse))
            {
                return;
            }
            //We got a valid camera response
            LogMessage("Camera returned a valid response.", System.Diagnostics.TraceEventType.Verbose);

            List<string> cameraResponse = initResponse.Split('\n').ToList();

            // Resolutions from the camera are processed unless both a high and a low stream
            // profile are configured. With only one profile, the other bandwidth mode still needs
            // the resolution list.
            if (!_usingHighStreamProfile || !_usingLowStreamProfile)
            {
                // Process response to determine the max and closest resolutions to the constraint
                if (!ProcessResolutions(cameraResponse))
                {
                    // Without usable resolutions the display stops here after a config error.
                    // Presets, PTZ support and DisplayLoaded are never set.
                    this.LogMessage("No resolutions were configured or returned by the camera. This camera model likely needs them set in DEV.", TraceEventType.Error);
                    // log error
                    RaiseEvent(new RoutedEventArgs(VideoDisplay.ConfigErrorEvent, this));

                    return;
                }
            }

            this.GetResolutionsForStreamProfiles();

            this.SetAspectRatioIfUsingStreamingProfiles();

            RaiseEvent(new RoutedEventArgs(VideoDisplay.AspectRatioChangedEvent, this));

            if (_getPresets)
            {
                bool supportsPresets = CameraSupportsPresets();
                if (!supportsPresets)
                {
                    this.LogMessage("Camera does not support presets", TraceEventType.Information);
                }

                // If neither the home nor the standby is configured we shouldn't try to set either. If either are configured we'll need to set 
                // the other if it exists. Therefore save some time by not bothering to issue the command to check for them if neither are configured
                if (string.IsNullOrEmpty(_patCamera.Home) && string.IsNullOrEmpty(_patCamera.Standby))
                {
                    this.SupportsPresets = supportsPresets;
                }
                else
                {
                    this.SupportsPresets = true;
                }
            }
            else
            {
                this.SupportsPresets = false;
            }

            // Exact, case-sensitive match on "yes". If the key is missing the value is empty and
            // PTZ is off. Dragging is allowed only when PTZ is supported.
            SupportsZoom = (GetMatchingValueFromResponse(cameraResponse, "Properties.PTZ.PTZ").Equals("yes"));

            IsDraggable = SupportsZoom;

            if (!SupportsZoom)
            {
                this.LogMessage("Camera does not support PTZ commands", TraceEventType.Information);
            }

            // Done creating player
            RaiseEvent(new DisplayLoadedArgs(DisplayLoadedEvent, this));
        }

        private string GetPropertiesFromCamera()
        {
            // Send properties request to camera
            string requestUri = GetHTTP() + _patCamera.IpAddress + "/axis-cgi/view/param.cgi?action=list&group=Properties,Image" + (_hasCamNum ? "&camera=" + _cameraNumber : "");
            LogMessage("Sending properties request to camera: " + requestUri, TraceEventType.Information);

            string response = this.SendRequest(requestUri, true);
            LogMessage("Sending properties request to camera response: " + response, TraceEventType.Information);

            return response;
        }

        private void PingFailed()
        {
            LogMessage("Video encountered an error. Could not reach the camera.", TraceEventType.Error);
            // While privacy mode is on, an unreachable camera is only logged and no config error
            // is shown.
            if (!this._privacyON)
            {
                RaiseEvent(new RoutedEventArgs(VideoDisplay.ConfigErrorEvent, this));
            }
        }

        private bool IsValidCameraResponse(string response)
        {
            // A null or whitespace-only response, which is what SendRequest returns on any
            // failure, raises a config error carrying ErrorEvent.ConfigError.
            if (string.IsNullOrWhiteSpace(response))
            {
                LogMessage("Camera did not respond to an initialization query. Make sure that the camera is reachable in the network and its certificate is valid and up-to-date.", TraceEventType.Error);
                VideoEventArgs args = new VideoEventArgs(VideoDisplay.ConfigErrorEvent, this);
                args.EventCode = ErrorEvent.ConfigError;

                // log error
                RaiseEvent(args);
                return false;
            }

            return true;
        }

        private bool IsAxisCamera(string cameraResponse)
        {
            // Verify that this is an Axis camera and not some other device at the same IP
            // Axis cameras will return a long list of properties
            // There is no API call to validate this specifically, but the expectation is that if there is no 404, it is an Axis camera and not some other device.
            if (cameraResponse.StartsWith("<"))
            {
                LogMessage("IP does not appear to be an Axis camera, it returned the following: " + cameraResponse, TraceEventType.Error);
                // log error
                RaiseEvent(new RoutedEventArgs(VideoDisplay.ConfigErrorEvent, this));

                return false;
            }

            return true;
        }

        private void _playTimer_Tick(object sender, EventArgs e)
        {
            // In privacy mode, or with no control, the tick only resets the playing counters; the
            // timer keeps running.
            if ((_video == null) || _privacyON)
            {
                //Stop the playtimer...we don't need it any more
                ResetPlayingVariables();
                return;
            }

            long framesDrawn = _video.FramesDrawn;
            long diff = framesDrawn - _frames;
            // Zero new frames with the OPENING flag set is treated as a slow start rather than a
            // stall, and does not advance the no-frames ladder.
            if (diff == 0 && (_video.Status & (int)AxisStatus.AMC_STATUS_FLAG_OPENING) > 0)
            {
                //We haven't gotten any new frames, but we are in an opening state
                HandleOpeningStatus();
            }
            else if (diff == 0)
            {
                HandleNoFrames();
            }
            else
            {
                HandleFramesChanged(diff);
            }
        }

        /// <summary>
        /// Attempt to restart the control if we're still in an opening state after some number of checks.  
        /// If we've already restarted the control once something else is happening and we just need to post an error.
        /// </summary>
        private void HandleOpeningStatus()
        {
            // While the control reports OPENING with no new frames, up to 5 ticks are only logged.
            // After that the control is reset once. If opening stalls again for another 5 ticks,
            // VideoLoadFailed is raised on each later tick until frames arrive.
            if (_numOpeningMessages < MAX_ALLOWED_OPENING_MESSAGES)
            {
                _numOpeningMessages++;
                LogMessage("Opening stream, attempt " + _numOpeningMessages.ToString() + " of " + MAX_ALLOWED_OPENING_MESSAGES.ToString() + "...", TraceEventType.Verbose);
            }
            else if (!_didRetryOpening)
            {
                _didRetryOpening = true;
                // The counter restarts so the retried open gets its own 5 ticks.
                _numOpeningMessages = 0;
                LogMessage("Stream cannot be opened, trying to recover.", TraceEventType.Error);
                ResetVideo();
            }
            else
            {
                LogMessage("Stream still cannot be opened, throwing video failed event.", TraceEventType.Error);
                RaiseEvent(new RoutedEventArgs(VideoDisplay.VideoLoadFailedEvent, this));
            }
        }

        /// <summary>
        /// Try to handle the situation where the number of frames does not appear to be changing.
        /// </summary>
        private void HandleNoFrames()
        {
            // Recovery ladder, advanced once per play-timer tick with no new frames. Attempts 1–2
            // re-apply the current pause state. Attempts 3–4 stop the control and let
            // _restartTimer play it again after 500 ms. Attempts 5–9 fully reset the control.
            // Attempt 10 and later raise VideoLoadFailed on every tick. Any tick with new frames
            // sets the counter back to 0.
            _noFramesIterations++;
            LogMessage("Frames not changing, recovery attempt " + _noFramesIterations.ToString() + " of 10", TraceEventType.Error);
            // No frame changes... Kick the video, try to recover...
            // We also occasionally get No UDP Video Stream messages that we can't close and must re-open the stream in order to recover.
            // Also, CameraConfigError 2313 is thrown when we get a 404. Once the camera starts replying to http requests then the errors will
            // go away quickly. So need to re-try the first 2-3 times and then give up.
            if (_noFramesIterations < 3)
            {
                PauseVideo(_privacyON);
            }
            else if (_noFramesIterations < 5)
            {
                // Remember whether audio was being transmitted before the stop, so
                // _restartTimer_Tick can restart transmission after Play.
                _audioTransmitStatus = (_video.Status & (int)AxisStatus.AMC_STATUS_FLAG_TRANSMIT_AUDIO) > 0;
                this.StopAxisVideo();
                _restartTimer.Start();
            }
            else if (_noFramesIterations < 10)
            {
                this.ResetVideo();
            }
            else
            {
                LogMessage("No frames received after 10 attempts, throwing video failed event.", TraceEventType.Error);
                RaiseEvent(new RoutedEventArgs(VideoDisplay.VideoLoadFailedEvent, this));
            }
        }

        private void HandleFramesChanged(long numFrames)
        {
            // Recovery flags are cleared only when frames actually advance, so one good tick ends
            // both the opening retry and the no-frames ladder.
            if (_didRetryOpening)
            {
                _didRetryOpening = false;
                LogMessage("Recovered from opening status.", TraceEventType.Error);
            }

            if (_noFramesIterations > 0)
            {
                _noFramesIterations = 0;
                LogMessage("Recovered from no frames.", TraceEventType.Error);
            }

            LogMessage("Frames changed from " + _frames.ToString() + " to " + _video.FramesDrawn.ToString() + ". Difference = " + numFrames.ToString(), TraceEventType.Verbose);
            _frames = _video.FramesDrawn;

            // The white-screen check runs only on ticks where frames advanced, so a stalled stream
            // is never reported as white.
            TryCheckWhiteScreen();

            // A pending resolution change is applied only after the stream is showing frames.
            this.TryUpdateResolution();
        }

        private void TryCheckWhiteScreen()
        {
            //check for white screens
            if (_hasWhiteScreen && _whiteScreenChecks < MAX_WHITE_SCREEN_CHECKS)
            {
                _hasWhiteScreen = HasWhiteScreen();
                _whiteScreenChecks++;
                if (_hasWhiteScreen)
                {
                    if (_whiteScreenChecks == 1)
                    {
                        LogMessage("Axis control may be showing a white screen, attempting to refresh one time.", TraceEventType.Error);
                        // A privacy start and end is used to stop and replay the control.
                        // EndPrivacyMode goes through PauseBoth, which calls
                        // ResetPlayingVariables. _resetChecksCounter is false during that call so
                        // the check counter survives and the refresh happens only once.
                        _resetChecksCounter = false;
                        this.StartPrivacyMode();
                        this.EndPrivacyMode(false);
                        _resetChecksCounter = true;
                    }
                    else
                    {
                        LogMessage("Axis control may be showing a white screen, no longer trying to refresh.", TraceEventType.Error);
                    }
                }
            }
        }

        private bool HasWhiteScreen()
        {
            try
            {
                //McAfee floating screen captures that might be covering Axis control will show up as a white screen
                //this logic detects whether a white screen is on top of the Axis control or not
                //so if a white screen covers the whole Axis control it won't get detected....
                bool allWhite = true; //indicates an entire section of white pixels
                bool someRunning = false; //indicates if we've started running into a white area....not necessary to know if there are black gaps in between I don't think
                // Samples a single row of screen pixels across the middle of the control, scaled
                // by VideoScale. For example, a desired height of 480 at scale 1 samples row 240.
                int centerHeight = (int)(this.DesiredSize.Height * VideoScale) / 2;
                Point controlCenterPosition = this.PointToScreen(new Point(0, centerHeight));
                System.Drawing.Point pixelThing = new System.Drawing.Point((int)DPIManager.PixelsToWPFUnits((int)controlCenterPosition.X), (int)DPIManager.PixelsToWPFUnits((int)controlCenterPosition.Y));
                System.Drawing.Bitmap rect = new System.Drawing.Bitmap((int)(this.DesiredSize.Width * VideoScale), 1);
                System.Drawing.Size size = new System.Drawing.Size(rect.Width, rect.Height);

                System.Drawing.Graphics graphic = System.Drawing.Graphics.FromImage(rect);
                graphic.CopyFromScreen(pixelThing, new System.Drawing.Point(0, 0), size);

                System.Drawing.Color pixel;
                System.Drawing.Color last = new System.Drawing.Color();
                // Four pixels are skipped at each edge to avoid borders. A pixel counts as white
                // only if R, G and B are all at least 250. For example, (255, 255, 249) makes the
                // row not all white.
                for (int i = 4; i < rect.Width - 4; i++)
                {
                    pixel = rect.GetPixel(i, 0);
                    if (i == 4)
                    {
                        last = pixel;
                    }
                    if (pixel.R < 250 || pixel.G < 250 || pixel.B < 250) //this appears to be a good balance of red green and blue values we can look for
                    {
                        allWhite = false;
                    }
                    // Only the last pixel compared decides someRunning, so this is a hint for
                    // logging and never changes the result.
                    someRunning = (last.Name == pixel.Name);
                }
                if (someRunning && !allWhite)
                {
                    this.LogMessage("A white screen may have been missed.  The color is: " + last.Name, TraceEventType.Error);
                }
                return allWhite;
            }
            catch (System.Exception e)
            {
                this.LogMessage("Exception checking white screen: " + e.Message, TraceEventType.Error);
                // Any capture failure counts as "not white", which stops further refresh attempts
                // for this session.
                return false;
            }
        }

        private void ResetPlayingVariables()
        {
            // Reset on every play. The white-screen checks start again unless a refresh triggered
            // by a white screen is in progress.
            _hasWhiteScreen = true;
            _numOpeningMessages = 0;
            if (_resetChecksCounter)
            {
                _whiteScreenChecks = 0;
            }
        }

        private void _restartTimer_Tick(object sender, EventArgs e)
        {
            // This gets called every every increment of the restart timer to allow for attempt to recover
            // The behavior seems to be that lots of no frames can be legitimate.. but if it lasts too long then we have a serious problem
            // This is just our way to try to kick the Axis control out of some apparent logic problem
            System.Threading.Thread.Sleep(100);
            // Play happens here, 500 ms plus a 100 ms sleep after the stop, and the timer stops
            // itself after a single firing.
            this.PlayAxisVideo();
            if (this._audioTransmitStatus)
            {
                this.AudioTransmit(true);
            }
            _restartTimer.Stop();
        }

        private void InitVariables()
        {
            IsDraggable = true;
            SupportsZoom = true;
            SupportsPresets = false;
            StoresPresets = true;
            ShowPiPTag = true;
            CanHide = false;
            AutoShow = true;
            SupportsAudio = true;
            _supportScreenShot = true;
            _availableResolutions = new List<Resolution>();

            this.SetPTZURL();

            InitializeComponent();

            _fullyLoaded = false;
            HasVideo = false;
            HasExternalVideo = false;

            // The cookie container is static and shared by every instance. DisposeDisplay sets it
            // to null and the next instance created makes a new one.
            if (_cookies == null)
               _cookies = new CookieContainer();

            _scrollTimer = new DispatcherTimer();
            _scrollTimer.Interval = new TimeSpan(0, 0, 0, 0, SCROLL_TIME);

            _playTimer = new DispatcherTimer();

            if (_patCamera != null)
            {               
                // A configured PingTimeout below one second is raised to 1000 ms. The same value
                // is the play-timer interval, the ping timeout and every HTTP request timeout.
                // Example: 400 in DEV becomes 1000.
                if (_patCamera.PingTimeout > 0)
                {
                    _pingSet = true;
                    // Don't allow the playtimer interval to be less than 1 second
                    if (_patCamera.PingTimeout < 1000)
                    {
                        _patCamera.PingTimeout = 1000;
                    }
                    // Set the playtimer interval based on what is specified in dev
                    _playTimer.Interval = TimeSpan.FromMilliseconds(_patCamera.PingTimeout);
                }
                else
                {
                    // Set a default ping timeout.
                    _patCamera.PingTimeout = 1000;
                }
                this.LogMessage("Initializing Axis camera:" + Environment.NewLine +
                                "IP Address: " + _patCamera.IpAddress + Environment.NewLine +
                                "Camera Number: " + _patCamera.CameraNumber + Environment.NewLine +
                                "Media URL: " + _patCamera.MediaURL + Environment.NewLine +
                                "Encryption: " + (_patCamera.Encryption == 1 ? "SSL" : "None") + Environment.NewLine +
                                "Ping Timeout: " + _patCamera.PingTimeout.ToString() +
                                (string.IsNullOrEmpty(_patCamera.HighBandwidthProfile) ? string.Empty : Environment.NewLine + "High Bandwidth Stream Profile: " + _patCamera.HighBandwidthProfile) +
                                (string.IsNullOrEmpty(_patCamera.LowBandwidthProfile) ? string.Empty : Environment.NewLine + "Low Bandwidth Stream Profile: " + _patCamera.LowBandwidthProfile), TraceEventType.Information);
            }

            _restartTimer = new DispatcherTimer();
            // The delay before replaying after a stop on the no-frames ladder.
            _restartTimer.Interval = TimeSpan.FromMilliseconds(500);
            _restartTimer.Tick += new EventHandler(_restartTimer_Tick);
        }

        protected override Size MeasureOverride(Size constraint)
        {
            try
            {
                if (Double.IsPositiveInfinity(constraint.Height) || Double.IsPositiveInfinity(constraint.Width))
                {
                    return base.MeasureOverride(constraint);
                }

                // A zero or negative constraint in either dimension measures as empty rather than
                // dividing by the aspect ratio.
                if (MonitorUtilities.XLessThanOrEqualToY(constraint.Height, 0) || MonitorUtilities.XLessThanOrEqualToY(constraint.Width, 0))
                {
                    return base.MeasureOverride(new Size(0, 0));
                }

                Size newDesiredSize = GetDesiredVideoSize(constraint);

                return base.MeasureOverride(newDesiredSize);
            }
            catch (Exception e)
            {
                this.LogMessage("Exception in " + MessageLogging.GetCallerMemberName("MeasureOverride") + ":" + e.Message, TraceEventType.Verbose);
                return new Size(0, 0);
            }
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Size newFinal = base.ArrangeOverride(finalSize);

            // Choosing the desired resolution is expensive, so do it when we arrange vs. when the desired size is measured
            // Regardless of arranging, because we calculate at the end, this is only supposed
            // to happen during visual update, which could be for any number of reasons.
            // We should re-evaluate this assumption if there is a hover state or something
            // that may cause the stream to swap resolutions repeatedly. 
            _desiredResolution = this.NearestResolution(newFinal);
            // Outside the watch list a change is only marked when the new size needs a larger
            // resolution, or when none is set yet. Shrinking keeps the higher resolution, so the
            // stream is not restarted again and again.
            if (IsWatchList || _currentResolution == null || _desiredResolution > _currentResolution)
            {
                _needResolutionChange = true;
            }

            this.TryUpdateResolution();

            return newFinal;
        }

        private void SetAspectRatioIfUsingStreamingProfiles()
        {
            if (this.ShouldBeUsingHighStreamingProfile)
            {
                if ((_highBandwidthProfileResolution != null) && (!MonitorUtilities.XEqualsY(_aspectRatio, _highBandwidthProfileResolution.AspectRatio())))
                {
                    _aspectRatio = _highBandwidthProfileResolution.AspectRatio();
                    RaiseEvent(new RoutedEventArgs(VideoDisplay.AspectRatioChangedEvent, this));
                }
            }
            else if (this.ShouldBeUsingLowStreamingProfile)
            {
                if (_lowBandwidthProfileResolution != null && (!MonitorUtilities.XEqualsY(_aspectRatio, _lowBandwidthProfileResolution.AspectRatio())))
                {
                    _aspectRatio = _lowBandwidthProfileResolution.AspectRatio();
                    RaiseEvent(new RoutedEventArgs(VideoDisplay.AspectRatioChangedEvent, this));
                }
            }
        }

        private bool ShouldTryToUpdateMediaURLForStreamingProfile()
        {
            if (_video == null)
            {
                return false;
            }

            try
            {
                if (_video.MediaURL != this.GetVideoURL())
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                this.LogMessage("Could not determine if the media url needed to be updated:" + this.GetVideoURL() + " Exception: " + e.Message, TraceEventType.Error);
            }

            return false;
        }

        private void TryUpdateResolution()
        {
            // When a streaming profile applies, the profile decides the stream and the size-based
            // resolution is ignored. The URL is rewritten only if it differs from the current one.
            if (this.ShouldBeUsingHighStreamingProfile || this.ShouldBeUsingLowStreamingProfile)
            {
                if (this.ShouldTryToUpdateMediaURLForStreamingProfile())
                {
                    try
                    {
                        // Set the new context
                        _video.MediaURL = GetVideoURL();
                        LogMessage("Setting Media URL (Streaming Profile): " + _video.MediaURL, TraceEventType.Verbose);

                        this.ForceReevaluateResolution();
                    }
                    catch (Exception e)
                    {
                        this.LogMessage("Could not update the Media URL. This media URL was unable to be set:" + this.GetVideoURL() + " Exception: " + e.Message, TraceEventType.Error);
                    }
                }

                this.SetAspectRatioIfUsingStreamingProfiles();

                return;
            }

            // Nothing to do until a resolution has been chosen, or when it is already in use.
            if ((_desiredResolution == null) || _currentResolution == _desiredResolution)
            {
                return;
            }

            // Resolution changes happen when the zoom tag is initially applied, and typically result in way too many resolution changes
            // because of the bar chart plotting and other timed things in the chart layout, because the chart is visible.
            // For ICU Monitor, it's going to be more efficient to arrange the size initially and never again.
            if (_needResolutionChange || IsWatchList || (!IsWatchList && _desiredResolution > _currentResolution))
            {
                // Store old resolution in case something goes wrong
                bool oldNeedResolutionChangeValue = _needResolutionChange;
                Resolution oldResolution = _currentResolution;
                double oldAspectRatio = _aspectRatio;

                try
                {
                    // Set the resolution
                    _currentResolution = _desiredResolution;
                    this.LogMessage("Changing resolution to: " + _currentResolution.ToString(), TraceEventType.Verbose);

                    if (_video != null)
                    {
                        // Set the new context
                        _video.MediaURL = GetVideoURL();
                        LogMessage("Setting Media URL (Resolution): " + _video.MediaURL, TraceEventType.Verbose);

                        this.ForceReevaluateResolution();
                    }

                    // if this all worked, then don't try this again
                    _needResolutionChange = false;

                    // Changing the aspect ratio raises an event, and the container measures the
                    // display again.
                    if (!MonitorUtilities.XEqualsY(_aspectRatio, _desiredResolution.AspectRatio()))
                    {
                        // Need to update the AR for the control.. it will fire an event to get re-measured
                        _aspectRatio = _desiredResolution.AspectRatio();
                        RaiseEvent(new RoutedEventArgs(VideoDisplay.AspectRatioChangedEvent, this));
                    }
                }
                catch (Exception e)
                {
                    // Something bad happened, revert to previous resolution
                    this.LogMessage("Could not update the resolution. Reverting to previous resolution: " + oldResolution.ToString() + " Exception: " + e.Message, TraceEventType.Error);

                    // On failure the resolution, flag and aspect ratio are all restored, so the
                    // next arrange tries again from the same state.
                    _currentResolution = oldResolution;
                    _needResolutionChange = oldNeedResolutionChangeValue;
                    _aspectRatio = oldAspectRatio;
                }
            }
        }

        private void ForceReevaluateResolution()
        {
            // Have to stop and start to make the control pick up the new value
            // Code sample (https://www.axis.com/files/sample/ActiveX_SDK_3.3_Code_Samples_CB_130807_V1.pdf) suggested it was not necessary, however
            // with our camera/Access configurations it failed until we added this.

            if (_isVideoPlaying) // If it's playing it's started and opened at least once
            {
                this.StopAxisVideo();
                this.PlayAxisVideo();
            }
        }

        /// <summary>
        /// Starts from the first entry of the list. It only switches to an entry that is at least
        /// as wide and as tall as the arranged size and narrower than the current pick.
        /// </summary>
        private Resolution NearestResolution(Size arrangeSize)
        {
            if (_availableResolutions.Count == 0)
            {
                // With no resolutions the current one is kept, which may be null.
                // TryUpdateResolution then does nothing.
                return _currentResolution; // Something odd happened... ambiguous what should happen here.. reset to previous is the safest option.
            }

            // Available resolutions are pre-sorted in ascending order to guarantee subsequent resolutions are greater than the last by size
            Resolution resolution = _availableResolutions.First(); // We are guaranteed there will be at least one

            foreach (Resolution r in _availableResolutions)
            {
                if (r.Width >= arrangeSize.Width &&
                    r.Height >= arrangeSize.Height &&
                    r.Width < resolution.Width)
                {
                    resolution = r;
                }
            }

            return resolution;
        }

        private void CreatePauseTextPopup()
        {
            if (_pauseText == null && LocalUIEnabled)
            {
                _pauseText = new PopupWindow();
                _pauseText.Text = Properties.Resources.VideoPaused;
                _pauseText.Owner = Application.Current.MainWindow;
            }

            // The popup follows window moves only once the host has a real handle.
            if (_pauseText != null && _videoHost != null && _videoHost.Handle != IntPtr.Zero)
            {
                // Added code to make the text window move with window changes
                OverlayControlManager.HookhWnd((int)new WindowInteropHelper(_pauseText).Handle, (int)_videoHost.Handle, new ResizeNotificationDelegate(this.MainWindowMoved));
            }
        }

        private void _scrollTimer_Tick(object sender, EventArgs e)
        {
            _scrollTimer.Stop();

            ZoomSpecific(_zoomSpeed * _wheelClicks);
            _wheelClicks = 0;
        }

        protected override void CreateVideoDisplay()
        {
            try
            {
                _videoMutex.WaitOne();

                // Setup runs once per load and is cleared by DisposeDisplay. Audio settings
                // requested before the control existed are applied now.
                if (_fullyLoaded)
                    return;

                VideoSetup();
                this.ResetVideo();
                if (_toggleAudioMissed)
                    ToggleAudio(_storeTransmit, _storeReceive);

                _fullyLoaded = true;
            }
            catch (Exception e)
            {
                this.LogMessage("Exception while attempting to setup video display : " + e.Message, TraceEventType.Verbose);
            }
            finally
            {
                _videoMutex.ReleaseMutex();
                // The doorbell event is raised after the mutex is released because its handlers
                // can call back into code that waits on _videoMutex.
                RaiseDoorbellEvent(); // Does not need to be a part of the protected area..this call can potentially lock during callbacks
            }
        }

        protected override void VideoSetup()
        {
            try
            {
                _videoMutex.WaitOne();

                // See if an Axis control can be retrieved from the appropriate cache

                // Don't create a new control unless we need to
                if (_video == null)
                {
                    // Cached controls are kept by DeviceID, separately for remote and local.
                    // Remote displays use the cache only without external video, and local
                    // displays only when they are monitors.
                    if (this.UseControlCache)
                    {
                        if (this.IsRemote)
                        {
                            _video = AxisMediaControlCache.GetRemoteMediaControl(_patCamera.DeviceID);
                        }
                        else
                        {
                            _video = AxisMediaControlCache.GetLocalMediaControl(_patCamera.DeviceID);
                        }
                    }

                    // If it's still null then we weren't able to get a cached control or we're not using cache.  Either way, create a new one and use it.
                    if (_video == null)
                    {
                        this.LogMessage("Creating new Axis control", TraceEventType.Verbose);
                        _video = new AxAXISMEDIACONTROLLib.AxAxisMediaControl();
                    }
                    else
                    {
                        this.LogMessage("Axis control retrieved from cache", TraceEventType.Verbose); 
                    }

                    // Keep this code here so we don't rebegin initialization on cached control
                    ((System.ComponentModel.ISupportInitialize)_video).BeginInit();
                    // Attach required event handlers to the ActiveX control
                    _video.OnMouseMove += new _IAxisMediaControlEvents_OnMouseMoveEventHandler(_video_OnMouseMove);
                    _video.OnMouseWheel += new _IAxisMediaControlEvents_OnMouseWheelEventHandler(_video_OnMouseWheel);
                    _video.OnError += new _IAxisMediaControlEvents_OnErrorEventHandler(_video_OnError);
                    _video.OnClick += new _IAxisMediaControlEvents_OnClickEventHandler(_video_OnClick);
                    _video.OnMouseDown += new _IAxisMediaControlEvents_OnMouseDownEventHandler(_video_OnMouseDown);
                    _video.OnMouseUp += new _IAxisMediaControlEvents_OnMouseUpEventHandler(_video_OnMouseUp);
                    _video.OnStatusChange += new _IAxisMediaControlEvents_OnStatusChangeEventHandler(_video_OnStatusChange);
                }

                _pressAndHoldCounter = new DispatcherTimer();
                _pressAndHoldCounter.Tick += new EventHandler(OnPressAndHold);

                _scrollTimer.Tick += new EventHandler(_scrollTimer_Tick);
                // Removing the handler before adding it keeps a single handler across repeated
                // setup.
                _playTimer.Tick -= _playTimer_Tick; // Make sure we only ever attach this once
                _playTimer.Tick += new EventHandler(_playTimer_Tick);

                ((System.ComponentModel.ISupportInitialize)_video).EndInit();

                // Create a new winforms host control, don't retrieve any cached controls. We need to be able to hook event handlers for just this control.
                if (_videoHost == null)
                {
                    _videoHost = new WindowsFormsHost();
                    _videoHost.LayoutError += new EventHandler<LayoutExceptionEventArgs>(VideoHost_LayoutError);
                    _videoHost.IsMouseDirectlyOverChanged += VideoHost_IsMouseDirectlyOverChanged;
                }

                _videoHost.Child = _video;

                // Using a try catch because of a bug in the host control..
                // I need to be able to reparent it so the mouse events
                // can be handled better.
                try
                {
                    // The pause popup is created after the host is parented because it needs the
                    // host's window handle, which stays zero until layout.
                    VideoScreen.Child = _videoHost;
                    // creating the pause text is dependendant on a videoHost handle
                    // so we're arranging for it here, because the videoHost handle
                    // will be IntPtr.Zero until the control is layed out..
                    this.CreatePauseTextPopup();
                }
                catch
                {
                    this.LogMessage("Videohost parenting/unparenting error", TraceEventType.Error);
                }

                HasVideo = true;
            }
            finally
            {
                _videoMutex.ReleaseMutex();
            }
        }

        private void VideoHost_IsMouseDirectlyOverChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // When the pointer leaves the host, continuous zoom and pan stop, so the camera never
            // keeps moving after the mouse is gone.
            if (!_videoHost.IsMouseDirectlyOver)
            {
                Zoom(0);
                PanTiltContinous(0, 0);
            }
        }

        public override void RedrawVideo(Size size)
        {
            if (Double.IsPositiveInfinity(size.Height) || Double.IsPositiveInfinity(size.Width))
            {
                return;
            }

            if (this._privacyON)
            {
                // The control is hidden after 25 ms rather than at once, after the redraw has run.
                _hideVideo = new DispatcherTimer();
                _hideVideo.Interval = new TimeSpan(0, 0, 0, 0, 25);
                _hideVideo.Tick += HideVideo;
                _hideVideo.Start();
            }
            else
            {
                VideoScreen.Visibility = Visibility.Visible;
            }

            Measure(size);
        }

        /// <summary>
        /// Hide the video display
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void HideVideo(object sender, EventArgs e)
        {
            if (_hideVideo == null)
            {
                return;
            }

            _hideVideo.Stop();
            _hideVideo.Tick -= HideVideo;
            _hideVideo = null;

            _video.Visible = false;
        }

        public override void ResetVideo()
        {
            if (_video == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(_patCamera.IpAddress))
            {
                //camera address is missing, show Error Message on bottom left side
                ToggleVideo(false);
                return;
            }

            try
            {
                InitializeAxisControl();
                this.PauseVideo(_privacyON);
            }
            catch (System.Windows.Forms.AxHost.InvalidActiveXStateException e)
            {
                this.LogMessage("Invalid ActiveX state exception. Trying to handle exception : " + e.Message, TraceEventType.Verbose);
                //The object has been loaded once before, so just end the Init and let it be reset
                try
                {
                    _video.EndInit();

                    InitializeAxisControl();
                    this.PauseVideo(_privacyON);
                }
                catch (System.Exception e2)
                {
                    this.LogMessage("Invalid ActiveX state exception handling failed : " + e2.Message, TraceEventType.Error);
                }
            }
            catch (Exception e)
            {
                this.LogMessage("Invalid ActiveX state exception handling failed : " + e.Message, TraceEventType.Error);
                // log error
                RaiseEvent(new RoutedEventArgs(VideoDisplay.VideoLoadFailedEvent, this));
            }
        }

        private bool ShouldSetMediaURL()
        {
            if (this.ShouldBeUsingHighStreamingProfile)
            {
                return true;
            }

            if (this.ShouldBeUsingLowStreamingProfile)
            {
                return true;
            }

            if (_currentResolution != null)
            {
                return true;
            }

            return false;
        }

        private void InitializeAxisControl()
        {
            // Set properties on the ActiveX control
            _video.Popups = 0; // Filter out error message boxes with no options to click
            // In privacy mode autostart is off, so reinitialising the control does not start the
            // stream behind the pause.
            _video.AutoStart = !_privacyON; // If we're in privacy mode, turn off autostart when loading a new control.
            _video.StretchToFit = true; // This will be reversed if the user presses the "Real Size" button
            _video.MediaPassword = this.GetPassword();
            _video.MediaUsername = this.GetUsername();
            _video.Mute = this.Mute;
            _video.NetworkTimeout = 25000;

            // If no profile applies and no resolution is chosen yet, MediaURL is set to empty.
            // Play then has nothing to open until a resolution arrives.
            if (this.ShouldSetMediaURL())
            {
                _video.MediaURL = this.GetVideoURL();
                this.LogMessage("Setting Media URL: " + _video.MediaURL, TraceEventType.Verbose);
            }
            else
            {
                _video.MediaURL = "";
                this.LogMessage("Clearing Media URL: " + _video.MediaURL, TraceEventType.Verbose);
            }

            _video.AudioConfigURL = this.GetAudioConfigURL();
            _video.AudioTransmitURL = this.GetAudioTransmitURL();
        }

        private void StopAxisVideo()
        {
            if (_video != null)
            {
                _video.Stop();
                _isVideoPlaying = false;
            }
        }

        private void PlayAxisVideo()
        {
            if (_video != null)
            {
                _video.Play();
                _isVideoPlaying = true;
            }
        }

        public override void Pause(bool pause)
        {
            this.PauseBoth(pause, true);
        }

        private void StopOnDispose()
        {
            if (_video != null)
            {
                try
                {
                    _restartTimer.Stop();
                    this.StopAxisVideo();
                    _playTimer.Stop();
                    this.LogMessage("Video stopped", TraceEventType.Verbose);
                }
                catch (System.Windows.Forms.AxHost.InvalidActiveXStateException e)
                {
                    this.LogMessage("Invalid ActiveX state exception while attempting to Stop : " + e.Message, TraceEventType.Verbose);
                    _video.EndInit();
                    try
                    {
                        this.StopAxisVideo();
                    }
                    catch (Exception e2)
                    {
                        this.LogMessage("Exception while attempting to stop: " + e2.Message, TraceEventType.Verbose);
                    }
                    _playTimer.Stop();
                    this.LogMessage("Video stopped", TraceEventType.Verbose);
                }
                catch
                {
                    this.LogMessage("Exception while attempting to Stop.", TraceEventType.Verbose);
                }
            }
        }

        private void PauseBoth(bool pauseVideo, bool changeAudio)
        {
            if (_video != null)
            {
                if (pauseVideo)
                {
                    try
                    {
                        if (changeAudio)
                        {
                            // Pause stops the control. PauseVideo only hides it and stops the play
                            // timer.
                            this.StopAxisVideo();
                        }
                        _playTimer.Stop();

                        // Monitors keep the control visible while paused.
                        if (!this.IsMonitor)
                            _video.Visible = false;
                        if (_pauseText != null)
                        {
                            _pauseText.Show();
                            MovePauseText();
                        }
                        this.LogMessage("Video stopped", TraceEventType.Verbose);
                    }
                    catch (System.Windows.Forms.AxHost.InvalidActiveXStateException e)
                    {
                        this.LogMessage("Invalid ActiveX state exception while attempting to Stop: " + e.Message, TraceEventType.Verbose);
                        _video.EndInit();
                        try
                        {
                            this.StopAxisVideo();
                        }
                        catch (Exception e2)
                        {
                            this.LogMessage("Exception while attempting to stop: " + e2.Message, TraceEventType.Verbose);
                        }
                        _playTimer.Stop();
                        this.LogMessage("Video stopped", TraceEventType.Verbose);
                    }
                    catch
                    {
                        this.LogMessage("Exception while attempting to Stop.", TraceEventType.Verbose);
                    }
                }
                else
                {
                    ResetPlayingVariables();
                    try
                    {
                        this.PlayAxisVideo();
                        _video.Visible = true;
                        // The stall watchdog runs only when a ping timeout was configured.
                        if (_pingSet)
                        {
                            _playTimer.Start();
                        }
                        this.LogMessage("Video playing", TraceEventType.Verbose);
                    }
                    catch (System.Windows.Forms.AxHost.InvalidActiveXStateException e)
                    {
                        this.LogMessage("Invalid ActiveX state exception while attempting to Play: " + e.Message, TraceEventType.Verbose);
                        _video.EndInit();
                        try
                        {
                            this.PlayAxisVideo();
                            _video.Visible = true;
                        }
                        catch (Exception e2)
                        {
                            this.LogMessage("Exception while attempting to play: " + e2.Message, TraceEventType.Verbose);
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
                // The privacy state is updated after the pause or play has run, and only if a
                // control exists.
                _privacyON = pauseVideo;
            }
        }

        private string IPAddressTypeCheck(string address)
        {
            IPAddress ip = null;

            if (string.IsNullOrEmpty(address))
            {
                return string.Empty;
            }

            address = address.Trim();

            // Only IPv6 literals are changed, by adding any missing square brackets so they can be
            // used in a URL. For example, "fe80::1" becomes "[fe80::1]". Host names and IPv4
            // addresses are only trimmed.
            if (!IPAddress.TryParse(address, out ip) || (ip == null) || ip.AddressFamily != AddressFamily.InterNetworkV6)
            {
                return address;
            }

            int idxStart = address.IndexOf("[");
            int idxEnd = address.IndexOf("]");
            if (idxStart < 0)
            {
                address = "[" + address;
            }
            if (idxEnd < 0)
            {
                address = address + "]";
            }

            return address;
        }

        private RequestState SubmitWebRequest(HttpWebRequest req)
        {
            req.Credentials = _patCamera.NetCred;
            req.PreAuthenticate = true;
            req.Method = "GET";
            req.CookieContainer = _cookies;
            // The camera timeout applies to every PTZ request. Responses are only logged in
            // RespCallback.
            req.Timeout = _patCamera.PingTimeout;
            RequestState rs = new RequestState();
            rs.Request = req;
            IAsyncResult result = req.BeginGetResponse(new AsyncCallback(RespCallback), rs);
            rs.AsyncResult = result;
            return rs;
        }

        private bool CameraSupportsPresets()
        {
            // Issue Server Side Preset Command for all cameras
            // http://www.axis.com/partner_pages/vapix_library/#subject/G10096058/section/t10004770/display
            string first = GetHTTP() + _patCamera.IpAddress + "/axis-cgi/com/ptz.cgi?info=1";
            if (this._hasCamNum)
            {
                first += ("&camera=" + _patCamera.CameraNumber);
            }
            LogMessage("Camera Supports Presets: " + first, TraceEventType.Information);

            string camResp = this.SendRequest(first, true);

            LogMessage("Camera Supports Presets Response: " + camResp, TraceEventType.Information);

            // Return if camera supports presets
            if (camResp != null && camResp.ToUpper().Contains("GOTOSERVERPRESETNAME"))
            {
                return true;
            }

            return false;
        }

        private string SendRequest(string uri, bool sync)
        {
            Uri target = null;
            string resp = null;

            // Returns null if the URI is invalid, if the request is asynchronous, or if it fails.
            if (Uri.TryCreate(uri, UriKind.Absolute, out target))
            {
                // Get HttpWebRequest object from Uri
                HttpWebRequest webreq = (HttpWebRequest)WebRequest.Create(target);
                if (sync)
                {
                    resp = this.SubmitWebRequestSync(webreq);
                }
                else
                {
                    this.SubmitWebRequest(webreq);
                }
            }

            return resp;
        }

        private string SubmitWebRequestSync(HttpWebRequest req)
        {
            string resp = null;
            req.Credentials = _patCamera.NetCred;
            req.PreAuthenticate = true;
            req.Method = "GET";
            req.CookieContainer = _cookies;
            req.Timeout = _patCamera.PingTimeout;
            try
            {
                HttpWebResponse webresp = (HttpWebResponse)req.GetResponse();
                resp = AxisVideoDisplay.GetResponse(webresp.GetResponseStream());
                webresp.Close();
            }
            catch (System.Net.WebException ex)
            {
                string stackTrace = "";
                if (ex.InnerException != null)
                {
                    stackTrace += ex.InnerException.Message;
                }
                if (ex.Response != null)
                {
                    stackTrace += " | " + GetResponse(ex.Response.GetResponseStream());
                }
                this.LogMessage("Error sending web request: " + ex.Message + "  Request URI: " + req.RequestUri.AbsolutePath, stackTrace, TraceEventType.Error);
            }
            catch (Exception ex)
            {
                string stackTrace = "";
                if (ex.InnerException != null)
                {
                    stackTrace = ex.InnerException.Message;
                }
                this.LogMessage("Non-web exception: " + ex.Message, stackTrace, TraceEventType.Error);
            }

            return resp;
        }

        /// <summary>
        /// Reads in chunks of 4096 characters. An empty body returns null, not an empty string.
        /// </summary>
        private static string GetResponse(Stream stream)
        {
            Encoding encoding = Encoding.GetEncoding("utf-8");
            StreamReader sr = new StreamReader(stream, encoding, false, 4096);
            string resp = null;
            char[] read = new char[4096];

            int count;
            do
            {
                count = sr.Read(read, 0, 4096);
                if (count != 0)
                    resp += new string(read, 0, count);
            } while (count > 0);

            sr.Close();
            return resp;
        }

        /// <summary>
        /// Uses reflection to set the internal useUnsafeHeaderParsing field of System.Net settings
        /// to true for the whole process. This lets responses with status lines or headers that do
        /// not follow HTTP be parsed. Returns false if any internal member is not found.
        /// </summary>
        private static bool UnsafeHandling()
        {
            Assembly a = Assembly.GetAssembly(typeof(SettingsSection));

            if (a != null)
            {
                Type t = a.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (t != null)
                {
                    object o = t.InvokeMember("Section", BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });
                    if (o != null)
                    {
                        FieldInfo f = t.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (f != null)
                        {
                            f.SetValue(o, true);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        private void GetResolutionsForStreamProfiles()
        {
            if (!_usingHighStreamProfile && !_usingLowStreamProfile)
            {
                return;
            }

            VAPIXServiceProvider vapixServiceProvider = new VAPIXServiceProvider(new VAPIXServiceProvider.VAPIXInitializationArgs() { InfoProvider = this._patCamera });
            vapixServiceProvider.Log = this.LogMessage;

            try
            {
                string response = vapixServiceProvider.SendCommand(VAPIX_COMMAND.GET_CAMERA_PROPERTIES, new List<VAPIXCommandParameter>() { new VAPIXCommandParameter() { Parameter = VAPIX_COMMAND_DYNAMIC_PARAMETER.PROPERTY_GROUP_NAME, ParameterValue = "StreamProfile" } }, false);

                // The profile list is requested in full and its lines are searched separately for
                // the high and the low profile name.
                List<String> cameraResponse = response.Split('\n').ToList();

                if (_usingHighStreamProfile)
                {
                    _highBandwidthProfileResolution = this.FindStreamProfileResolution(cameraResponse, _patCamera.HighBandwidthProfile);
                }

                if (_usingLowStreamProfile)
                {
                    _lowBandwidthProfileResolution = this.FindStreamProfileResolution(cameraResponse, _patCamera.LowBandwidthProfile);
                }
            }
            catch (Exception e)
            {
                this.LogMessage("Exception processing stream profiles: " + e.Message, TraceEventType.Error);
            }

            // Get rid of the event handler the service provider had
            // so it can't outlive this object
            vapixServiceProvider.Log = null;

            // We are done with our registered callbacks/cleanup now
            vapixServiceProvider.Dispose();
        }

        private Resolution FindStreamProfileResolution(List<String> streamProfileResponse, string streamProfileName)
        {
            if (streamProfileResponse == null || streamProfileResponse.Count == 0 || String.IsNullOrEmpty(streamProfileName))
            {
                return null;
            }

            try
            {
                // We need to iterate through stream profiles to find matching id. We're essentially looking backwards to make sure it does exist
                // in the form we're expecting.
                // data example: root.StreamProfile.S1.Name=High Bandwidth Preview
                foreach (string cameraPropertyLine in streamProfileResponse)
                {
                    // The "root.streamprofile.s" prefix and the "name=" suffix are matched
                    // ignoring case, while the profile name itself must match exactly. For
                    // example, the line "root.StreamProfile.S1.Name=High Bandwidth Preview"
                    // matches the profile "High Bandwidth Preview" but not "high bandwidth
                    // preview".
                    if (cameraPropertyLine.ToLower().StartsWith("root.streamprofile.s") &&
                        cameraPropertyLine.ToLower().EndsWith("name=" + streamProfileName.ToLower()) &&
                        cameraPropertyLine.EndsWith("=" + streamProfileName)) // Make the check case sensitive as always
                    {
                        // Get identifier
                        string streamProfileId = cameraPropertyLine.Substring("root.streamprofile.".Length);
                        // The id is the text between "root.streamprofile." and the next dot, for
                        // example "S1".
                        streamProfileId = streamProfileId.Substring(0, streamProfileId.IndexOf('.'));

                        // Verify the length of the line is as expected
                        if (cameraPropertyLine.ToLower() != "root.streamprofile." + streamProfileId.ToLower() + ".name=" + streamProfileName.ToLower())
                        {
                            // Not a match because the SxName part is longer than expected
                            continue;
                        }

                        // Found an id that matched the name, go get the parameters for that id
                        string paramLine = this.FindFirstLineThatStartsWith(streamProfileResponse, "root.StreamProfile." + streamProfileId + ".Parameters");

                        // Now get the rest of the parameters string
                        // data example: root.StreamProfile.S1.Parameters=videocodec=h264&resolution=1280x720&videomaxframerate=15
                        paramLine = paramLine.Substring(("root.StreamProfile." + streamProfileId + ".Parameters=").Length);

                        // Figure out the list of the parameters
                        string resolutionString = this.FindFirstLineThatStartsWith(paramLine.Split('&').ToList(), "resolution=");

                        // Resolution string should be in a form expected by other parts of the code for dev specified data
                        // data example: 1280x720
                        resolutionString = resolutionString.Substring("resolution=".Length);

                        // Only a resolution that Resolution accepts is returned. Otherwise the
                        // search moves on to the next profile line.
                        if (Resolution.IsValidResolution(resolutionString))
                        {
                            return new Resolution(resolutionString);
                        }
                        else
                        {
                            this.LogMessage("Could not turn resolution (" + resolutionString + ") into a Resolution object, no aspect ratio found for streaming profile \"" + streamProfileName + "\"", TraceEventType.Error);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                this.LogMessage("Exception finding stream profile information: " + e.Message, TraceEventType.Error);
            }

            this.LogMessage("Could not find a resolution for the streaming profile \"" + streamProfileName + "\"", TraceEventType.Error);
            return null;
        }

        private string FindFirstLineThatStartsWith(List<string> lines, string startsWithText)
        {
            foreach (string line in lines)
            {
                if (line.StartsWith(startsWithText))
                {
                    return line;
                }
            }

            return string.Empty;
        }

        private bool ProcessResolutions(List<String> cameraResponse)
        {
            // Don't process resolutions if we don't have any..
            if (cameraResponse.Count == 0)
            {
                return false;
            }

            VAPIXServiceProvider vapixServiceProvider = new VAPIXServiceProvider(new VAPIXServiceProvider.VAPIXInitializationArgs() { InfoProvider = this._patCamera });
            vapixServiceProvider.Log = this.LogMessage;

            // Filters out devices with improper static parameters configured.  This should only happen during development.
            List<Resolution> available = ResolutionProcessingHelpers.GetAvailableResolutionsFromCamera(cameraResponse, _patCamera, vapixServiceProvider);

            // Get rid of the event handler the service provider had
            // so it can't outlive this object
            vapixServiceProvider.Log = null;

            // We are done with our registered callbacks/cleanup now
            vapixServiceProvider.Dispose();

            // The list and both chosen resolutions are cleared first, so resolutions from a
            // previous camera response never remain.
            _availableResolutions.Clear(); // We must clear this each time so we don't have garbage resolutions
            _currentResolution = null;
            _desiredResolution = null;

            if (available.Count > 0)
            {
                // Get overrides for high and low resolution
                Resolution highRes, lowRes;
                ResolutionProcessingHelpers.GetHighAndLowResolutionThresholds(_patCamera, out highRes, out lowRes);

                // Guarantee that not only did we configure something, but that configured threshholds are correct with respect to what the chip can do
                if (!HasCIFResolution(available) && ResolutionProcessingHelpers.DetectMismatchedAspectRatios(highRes, lowRes, available[0].AspectRatio()))
                {
                    this.LogMessage("Configured high and/or low resolutions in DEV " + _patCamera.DeviceID +
                        " do not have an aspect ratio consistent with those reported from the camera device.  Please ensure this build is correct or we may choose resolutions for the video stream poorly.", TraceEventType.Warning);
                }

                _availableResolutions = ResolutionProcessingHelpers.FilterAndSortResolutionsBySize(available, highRes, lowRes);

                if (_availableResolutions.Count > 0)
                {
                    // The first entry after filtering and sorting becomes the initial choice and
                    // sets the aspect ratio before the first arrange.
                    _desiredResolution = _availableResolutions.First(); // We are guaranteed there will be at least one initial value for resolution.

                    _aspectRatio = _desiredResolution.AspectRatio();
                }

                // Apply the desired resolution to the go layout for the first time..
                _needResolutionChange = true; // the camera object and DEV might want different thresholds for the bar v. watchlist
                this.InvalidateArrange(); // This makes us arrange again, which we actually do want to do
            }

            string allowedResolutions = "Allowed resolutions: ";
            foreach (Resolution res in _availableResolutions)
            {
                allowedResolutions += res.ToString() + " , ";
            }

            this.LogMessage(allowedResolutions, TraceEventType.Information);
            if (_desiredResolution != null)
            {
                this.LogMessage("Chosen initial resolution (not scaled to display size): " + _desiredResolution.ToString(), TraceEventType.Information);
            }

            return _availableResolutions.Count > 0;
        }

        private bool HasCIFResolution(List<Resolution> resolutions)
        {
            foreach (Resolution res in resolutions)
            {
                if (res.IsCIF)
                {
                    return true;
                }
            }

            return false;
        }

        private string GetMatchingValueFromResponse(List<string> cameraResponse, string key)
        {
            string matched = "";
            foreach (string responseLine in cameraResponse)
            {
                // find the response for our attribute
                if (responseLine.Contains(key))
                {
                    // Returns the text between the first and second '='. For example,
                    // "root.Properties.PTZ.PTZ=yes" gives "yes". The key match is a substring
                    // match, and the first line containing it wins.
                    matched = responseLine.Split('=')[1];
                    break;
                }
            }
            return matched;
        }

        private string GetHTTP()
        {
            if (_patCamera.Encryption == 1)
            {
                return "https://";
            }

            return "http://";
        }

        private static void RespCallback(IAsyncResult asynchronousResult)
        {
            // Don't care about responses from PTZ, but FYI here is how to do it
            RequestState requestState = asynchronousResult.AsyncState as RequestState;

            if (requestState == null)
            {
                return;
            }

            try
            {
                requestState.Response = (HttpWebResponse)requestState.Request.EndGetResponse(asynchronousResult);
                string resp = AxisVideoDisplay.GetResponse(requestState.Response.GetResponseStream());
                MessageLogging.Log("Axis Async Response: " + resp, TraceEventType.Information, LogEntryType.WebRequestResponse, false);
                requestState.Response.Close();
            }
            catch (Exception e)
            {
                string stackTrace = "";
                if (e.InnerException != null)
                {
                    stackTrace = e.InnerException.Message;
                }
                MessageLogging.Log("Axis Callback exception: " + e.Message, stackTrace, TraceEventType.Verbose, false);
            }
        }

        public override Size GetDesiredVideoSize(Size constraint, FixedDimension fd)
        {
            if (fd == FixedDimension.Width)
            {
                // We are fixed width (this is where the stretchy stuff happens)
                double width = constraint.Width;
                // Can't compute based on this.. just give them what they've given us
                if (Double.IsPositiveInfinity(width))
                    return constraint;

                // Fixed width: the height follows from the aspect ratio. Example: width 800 at 4:3
                // gives a height of 600.
                double height = width / _aspectRatio;

                return new Size(width, height);
            }

            return GetDesiredVideoSize(constraint);
        }

        public override Size GetDesiredVideoSize(Size constraint)
        {
            double height = constraint.Height;
            double width = constraint.Width;

            // We can't compute desired size unless we have both..
            if (Double.IsPositiveInfinity(height) ||
                Double.IsPositiveInfinity(width))
            {
                return constraint;
            }

            // If there's not enough height or not enough width to work with
            Size newSize = new Size(0, 0);

            // A 0 by 0 constraint is returned unchanged.
            if (newSize.Equals(constraint))
            {
                return constraint;
            }

            // These variables are for semantic happiness for the next comparison
            // Letterboxing is necessary when our height times our aspect ratio exceeds our height, pillarboxing when our width divided by our aspect ratio exceeds our width
            double pillarboxHeight = height * _aspectRatio;
            double letterboxWidth = width / _aspectRatio;

            // We want to resize to the height of the constraint and maintain aspect ratio, but our width can't exceed our constraint so resize to that
            if (width > pillarboxHeight)
            {
                newSize.Height = height; // Fit the height to whatever we get..
                newSize.Width = pillarboxHeight;
            }
            // We want to resize to the width of the constraint to maintain aspect ratio, because our height can't exceeed our constraint, so resize to that
            else
            {
                newSize.Height = letterboxWidth;
                newSize.Width = width; // We are fitting the width to whatever we get...
            }

            return newSize;
        }

        public override void DisposeDisplay(bool FullDispose, bool EndConnection)
        {
            try
            {
                NotificationManager.NewMonitorEvent -= NotificationManager_NewMonitorEvent;

                _videoMutex.WaitOne();
                _cookies = null;

                this.StopOnDispose();

                if (_patCamera != null)
                {
                    if (this.CreatedPTZControl)
                    {
                        // PTZ control is dropped only by a display that claimed it through
                        // InitPTZ. The request is synchronous and is sent while the mutex is held.
                        string uri = GetHTTP() + _patCamera.IpAddress + "/axis-cgi/com/ptzqueue.cgi?control=drop";
                        if (_hasCamNum)
                            uri += ("&camera=" + _patCamera.CameraNumber);

                        LogMessage("Drop PTZ Control: " + uri, TraceEventType.Information);

                        string resp = this.SendRequest(uri, true);

                        LogMessage("Drop PTZ Control Response: " + resp, TraceEventType.Information);
                    }
                }

                if (_video != null)
                {
                    // The below is vital to maintaining expected mouse behaviors accross dispose build cycles. A handler needs to be detached in two places
                    // to avoid "HotChocolate" (or memory leak) issues.
                    ResetPlayingVariables();

                    // Stop dragging and therefor disable visible feedback.. nothing should be attach dirctly to the ActiveX control, all handlers are off the host
                    IsDraggable = false;

                    // Handlers are removed one by one because a cached control keeps its event
                    // list. A stale handler would route events to a disposed display.
                    _videoHost.LayoutError -= new EventHandler<LayoutExceptionEventArgs>(VideoHost_LayoutError);

                    _videoHost.IsMouseDirectlyOverChanged -= VideoHost_IsMouseDirectlyOverChanged;

                    _video.OnMouseMove -= new _IAxisMediaControlEvents_OnMouseMoveEventHandler(_video_OnMouseMove);
                    _video.OnMouseWheel -= new _IAxisMediaControlEvents_OnMouseWheelEventHandler(_video_OnMouseWheel);
                    _video.OnError -= new _IAxisMediaControlEvents_OnErrorEventHandler(_video_OnError);
                    _video.OnClick -= new _IAxisMediaControlEvents_OnClickEventHandler(_video_OnClick);
                    _video.OnMouseDown -= new _IAxisMediaControlEvents_OnMouseDownEventHandler(_video_OnMouseDown);
                    _video.OnMouseUp -= new _IAxisMediaControlEvents_OnMouseUpEventHandler(_video_OnMouseUp);
                    _video.OnStatusChange -= new _IAxisMediaControlEvents_OnStatusChangeEventHandler(_video_OnStatusChange);

                    _pressAndHoldCounter.Tick -= new EventHandler(OnPressAndHold);
                    _scrollTimer.Tick -= new EventHandler(_scrollTimer_Tick);
                    _playTimer.Tick -= _playTimer_Tick;
                    _restartTimer.Tick -= _restartTimer_Tick;

                    // Detach the video host from the video screen
                    try
                    {
                        VideoScreen.Child = null;

                        if (this.UseControlCache)
                        {
                            if (IsRemote)
                            {
                                // A remote control is paused before it goes into the cache, so a
                                // cached control is never left streaming.
                                this.Pause(true);
                                AxisMediaControlCache.AddRemoteMediaControl(_video, _patCamera.DeviceID);
                            }
                            else
                            {
                                AxisMediaControlCache.AddLocalMediaControl(_video, _patCamera.DeviceID);
                            }

                            // A cached control is taken out of this host so that it can later be
                            // placed in another one.
                            _videoHost.Child = null;
                        }
                        else
                        {
                            _video.Dispose();
                        }

                        _video = null;

                        // The host is disposed only for monitors that use the internal video;
                        // otherwise it is kept.
                        if (!_patCamera.UseExternalVideo && IsMonitor)
                        {
                            _videoHost.Dispose();
                        }
                    }
                    catch (Exception e)
                    {
                        LogMessage("Exception in " + MessageLogging.GetCallerMemberName("DisposeDisplay") + ":" + e.Message, TraceEventType.Verbose);
                    }

                    // Show that we're all done
                    if (_pauseText != null)
                    {
                        _pauseText.Close();
                        _pauseText.Owner = null;
                    }

                    _pauseText = null; // Used to prevent program close exceptions on dashboard.. it seems to fail to remove resize event when this is null on any build > 1

                    // Only clean up controls when we're in the MV
                    if (LocalUIEnabled)
                        OverlayControlManager.Clean(new ResizeNotificationDelegate(this.MainWindowMoved));
                }
            }
            finally
            {
                _videoMutex.ReleaseMutex();
            }

            _fullyLoaded = false;
            HasVideo = false;
        }

        private void ToggleVideo(bool showVideo)
        {
            if (showVideo)
            {
                _videoHost.Visibility = Visibility.Visible;
                ErrorText.Visibility = Visibility.Hidden;
            }
            else
            {
                _videoHost.Visibility = Visibility.Hidden;
                if (!CanHide)
                {
                    ErrorText.Visibility = Visibility.Visible;
                }
            }
        }

        private void _video_OnClick(object sender, _IAxisMediaControlEvents_OnClickEvent e)
        {
            // Responsible for: received when the left or right mouse button is released while the mouse is over the video window or the OnClick method is called by a script.
            double dX = Math.Abs(_startX - e.x);
            double dY = Math.Abs(_startY - e.y);
            double dPosition = dX + dY;
            // A tap is a press and release whose combined x and y movement is under TAP_DEVIATION
            // (15). When dragging is disabled every click counts as a tap. A tap centers the
            // camera if dragging is allowed and raises a preview down/up pair so that WPF sees a
            // click.
            if ((dPosition < TAP_DEVIATION) || !IsDraggable)
            {
                if (_isMouseDown)
                {
                    // Center visually..
                    if (IsDraggable)
                        Center(e.x, e.y, _video.Width, _video.Height);

                    // Fire Mouse Click Event
                    MouseButtonEventArgs mouseArgs = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
                    mouseArgs.RoutedEvent = Mouse.PreviewMouseDownEvent;
                    RaiseEvent(mouseArgs);
                    mouseArgs.RoutedEvent = Mouse.PreviewMouseUpEvent;
                    RaiseEvent(mouseArgs);
                }
            }
            _isMouseDown = false;
            _isMouseDrag = false;
        }

        private void _video_OnMouseWheel(object sender, _IAxisMediaControlEvents_OnMouseWheelEvent e)
        {
            // Responsible for: received when the mouse wheel is rolled over the video window.
            if (!_fullyLoaded)
                return;
            if (!SupportsZoom)
                return;
            if (!IsDraggable)
                return;

            // Wheel clicks are collected for SCROLL_TIME (250 ms) and then sent as one relative
            // zoom. Example: 3 clicks up with _zoomSpeed 200 sends rzoom=600, and 2 down sends
            // rzoom=-400.
            if (!_scrollTimer.IsEnabled)
            {
                _scrollTimer.Start();
            }

            if (e.delta > 0)
            {
                this._wheelClicks++;
            }
            else
            {
                this._wheelClicks--;
            }
        }

        private void _video_OnMouseDown(object sender, _IAxisMediaControlEvents_OnMouseDownEvent e)
        {
            // Responsible for: received when a mouse button is pressed the video window has focus.
            _isMouseDown = true;

            if (!_fullyLoaded)
                return;
            if (!IsDraggable)
                return;
            // Only the left button (nButton 1) starts a pan, tilt or hold.
            if (e.nButton == 1)
            {
                _startX = e.fX;
                _startY = e.fY;
                _isMouseDrag = false;
                PanTiltContinous(0, 0);
                PressAndHoldStart();
            }
        }

        private void _video_OnMouseMove(object sender, _IAxisMediaControlEvents_OnMouseMoveEvent e)
        {
            //Responsible for: received when the mouse pointer moves over the video window.
            if (!_fullyLoaded)
                return;

            double dY = 0;
            if (_isMouseDown && IsDraggable)
            {
                //pixels to pan per frame onMouseMove
                if (!_isMouseDrag)
                {
                    double dX = e.fX - _startX;
                    dY = e.fY - _startY;
                    // A drag starts once the pointer moves at least DRAG_THRESHOLD (20) pixels
                    // from the press point, compared as squared distance. For example, a move of
                    // (12, 16) gives 144 + 256 = 400, which starts a drag. Starting a drag cancels
                    // press-and-hold.
                    if ((dX * dX + dY * dY) >= 20 * 20)
                    {
                        _isMouseDrag = true;
                        PressAndHoldStop();
                    }
                }
                if (_isMouseDrag)
                {
                    int Pan = 0;
                    int Tilt = 0;

                    // The speed is a tenth of the offset from the press point, with the y axis
                    // inverted for tilt. For example, 50 px right and 30 px down gives pan 5 and
                    // tilt -3.
                    Pan = (int)((e.fX - _startX) * .1);
                    Tilt = (int)((e.fY - _startY) * -1 * .1);

                    PanTiltContinous(Pan, Tilt);
                }
            }
            else
            {
                RaiseEvent(new RoutedEventArgs(VideoDisplay.MouseMoveEvent));
            }
        }

        private void _video_OnMouseUp(object sender, _IAxisMediaControlEvents_OnMouseUpEvent e)
        {
            //Responsible for: received when a mouse button is released when the video window has focus.
            if (e.nButton == 1)
            {
                PanTiltContinous(0, 0);
                _isMouseDown = false;
                _isMouseDrag = false;
                PressAndHoldStop();
            }
        }

        private void OnPressAndHold(object sender, EventArgs e)
        {
            _pressAndHoldCounter.Stop();
            if (!IsDraggable)
            {
                return;
            }

            if (_pressAndHold)
            {
                _pressAndHold = false;
                _isMouseDown = false;

                Center((int)_startX, (int)_startY, _video.Width, _video.Height);
            }
        }

        private void PressAndHoldStart()
        {
            // Holding the left button for 400 ms without dragging centers the camera on the press
            // point. _isMouseDown is cleared so the release does not center it again.
            _pressAndHoldCounter.Interval = new TimeSpan(0, 0, 0, 0, 400);
            _pressAndHoldCounter.Start();
            _pressAndHold = true;
        }

        private void PressAndHoldStop()
        {
            _pressAndHoldCounter.Stop();
            _pressAndHold = false;
        }

        private void VideoHost_LayoutError(object sender, LayoutExceptionEventArgs e)
        {
            // Layout errors from the hosted ActiveX control are swallowed instead of thrown.
            e.ThrowException = false;
        }

        protected override void Main_Loaded(object sender, RoutedEventArgs e)
        {
            this.CreateVideoDisplay();
            if (_toggleAudioMissed)
            {
                this.ToggleAudio(_storeTransmit, _storeReceive);
            }

            // When a recoverable error occurs this will attempt to replay the doorbell sound if we
            // failed to play it once before.
            this.AttemptToPlayHeldDoorbell();
        }

        private void AttemptToPlayHeldDoorbell()
        {
            // When a recoverable error occurs this will attempt to replay the doorbell sound if we
            // failed to play it once before.
            if (_heldDoorbell)
            {
                // The flag is cleared before SendDoorbell. That call may set it again, for example
                // if the state is Hold, and a replay then happens only on the next Allow.
                _heldDoorbell = false; // Don't infinitely loop
                this.SendDoorbell();
            }
        }

        protected override void VideoDisplay_Unloaded(object sender, RoutedEventArgs e)
        {
            // The video is not cleared out when the user navigates away from the connection. If a user looks at a
            // patient ESVC in PSP, then navigates away without leaving, then comes back to chart more....they
            // wouldn't get video without Dispose closing the control.
        }

        private void _video_OnError(object sender, _IAxisMediaControlEvents_OnErrorEvent e)
        {
            // The high 16 bits say where the error came from and the low 16 bits say which error
            // it is. Only the low half is compared with AxisErrors. For example, 0x80040200 &
            // 0xFFFF gives 0x0200, which is AMC_E_NET_PROBLEMS.
            int errorCode = e.theErrorCode & 0x0000FFFF; // High two bytes specify where the error came from and the specific error it self is in the lower.
            if (errorCode == (int)AxisErrors.AMC_E_LOGIN_ERROR || errorCode == (int)AxisErrors.AMC_E_NET_PROBLEMS)
            {
                // Cameras (maybe just Axis cameras) have a tendency to spam authentication errors repeatedly
                // which would ordinarily cause a video failed event to be thrown perpetually or destory the
                // performance of the application.  If we have no frames, the video is not yet started so we
                // should safely pretend this is a config error and allow the video to proceed to its normal
                // error state.  If we have started receiving frames, we should continue to handle the errors
                // as they will ideally resolve through internal means.
                if (this._video.FramesDrawn == 0)
                {
                    VideoEventArgs eventArgs = new VideoEventArgs(ConfigErrorEvent, this);
                    eventArgs.EventCode = ErrorEvent.ConfigError;

                    // log error
                    RaiseEvent(eventArgs);
                }
            }
            else if (errorCode == (int)AxisErrors.AMC_E_AUDIO_NET_PROBLEMS ||
                     errorCode == (int)AxisErrors.AMC_E_AUDIO_TRANSMIT ||
                     errorCode == (int)AxisErrors.AMC_E_AUDIO_CLIENT ||
                     errorCode == (int)AxisErrors.AMC_E_AUDIO_MAX_REC_CLIENTS)
            {
                VideoEventArgs eventArgs = new VideoEventArgs(AudioErrorEvent, this);
                if (errorCode == (int)AxisErrors.AMC_E_AUDIO_NET_PROBLEMS || errorCode == (int)AxisErrors.AMC_E_AUDIO_MAX_REC_CLIENTS)
                {
                    eventArgs.EventCode = ErrorEvent.AudioRecieveError; // The reciever is not in the proper state to receive
                }

                if (errorCode == (int)AxisErrors.AMC_E_AUDIO_TRANSMIT)
                {
                    eventArgs.EventCode = ErrorEvent.AudioTransmitError; // The sender is not in the proper state to send
                }

                if (errorCode == (int)AxisErrors.AMC_E_AUDIO_CLIENT)
                {
                    eventArgs.EventCode = ErrorEvent.AudioConflictError; // One client has exclusive use of the mic.
                }

                // log error
                RaiseEvent(eventArgs);
            }
            else if (errorCode == (int)AxisErrors.AMC_E_AUDIO_FILE)
            {
                // A doorbell file error re-enables the doorbell at once, so the same file can be
                // sent again without waiting for a status change.
                RaiseEvent(new RoutedEventArgs(VideoDisplay.DoorbellErrorEvent, this));

                // Don't wait for same file callback, allow the user to send the same file sequentially!
                this.AllowDoorbell = AllowDoorbellEnum.Allow;
            }
            else if (errorCode == (int)AxisErrors.AXIS_N_VIDEO_RENDER_CHANGED || errorCode == (int)AxisErrors.AMC_E_INIT_COMPONENT_MISSING)
            {
                // These two codes are logged as recoverable and return early. No event is raised
                // and the generic log line at the end is skipped.
                this.LogMessage("Video encountered a recoverable error, 0x" + e.theErrorCode.ToString("X8") + " - " + Enum.GetName(typeof(AxisErrors), errorCode) + " - " + e.theErrorInfo + ". Retrying initialization.", TraceEventType.Error);
                return;
            }
            else
            {
                // Any code not handled above is treated as a stream failure.
                VideoEventArgs eventArgs = new VideoEventArgs(VideoDisplay.StreamFailedEvent, this);
                eventArgs.EventCode = ErrorEvent.VideoFailError;

                // log error
                RaiseEvent(eventArgs);
            }

            LogMessage("Video encountered an error. Error: 0x" + e.theErrorCode.ToString("X8") + " - " + Enum.GetName(typeof(AxisErrors), errorCode) + " - " + e.theErrorInfo, TraceEventType.Error);
        }

        private void _video_OnStatusChange(object sender, _IAxisMediaControlEvents_OnStatusChangeEvent e)
        {
            int oldStatus = e.theOldStatus;
            int newStatus = e.theNewStatus;

            // When a transmitted file is finished we recieve back status AMC_STATUS_TRANSMIT_AUDIO_FILE which ends with
            // a game over.  No more transmited file events are possible until AMC is stopped and restarted.  For some reason
            // closing the control does not produce the error AMC_E_AUDIO_FILE since it appears that the control has finished
            // playback.  This doesn't leave a way to find out in the end via the dispose that the doorbell has stopped.  So
            // instead we will subscribe to the status change event for this event so we can know that we're finished and to
            // release the event as we always have.
            if ((oldStatus & (int)AxisStatus.AMC_STATUS_FLAG_TRANSMIT_AUDIO_FILE) > 0 && (newStatus & (int)AxisStatus.AMC_STATUS_FLAG_TRANSMIT_AUDIO_FILE) == 0)
            {
                // Releases the mutex that SendDoorbell took before StartTransmitMedia. On success
                // SendDoorbell returns with the mutex still held, and the end of the file
                // transmission (the TRANSMIT_AUDIO_FILE flag clearing) is the only place it is let
                // go. Any new path that starts a doorbell must reach this release or the catch in
                // SendDoorbell, or every later WaitOne on _videoMutex blocks.
                _videoMutex.ReleaseMutex();
                // AllowDoorbell goes back to Allow before RaiseDoorbellFinished. The setter
                // replays a held doorbell, so a chime queued during playback starts here, ahead of
                // the finished notification.
                AllowDoorbell = AllowDoorbellEnum.Allow; // The event must fire before setting AllowDoorbell to true (await event will screw order)

                RaiseDoorbellFinished();
            }
            else if ((oldStatus & (int)AxisStatus.AMC_STATUS_FLAG_TRANSMIT_AUDIO) > 0 && (newStatus & (int)AxisStatus.AMC_STATUS_FLAG_TRANSMIT_AUDIO) == 0)
            {
                AllowDoorbell = AllowDoorbellEnum.Allow;
            }
            else if ((oldStatus & (int)AxisStatus.AMC_STATUS_FLAG_OPENING_TRANSMIT_AUDIO) == 0 && (newStatus & (int)AxisStatus.AMC_STATUS_FLAG_OPENING_TRANSMIT_AUDIO) > 0)
            {
                AllowDoorbell = AllowDoorbellEnum.Hold;
            }
            else if ((oldStatus & (int)AxisStatus.AMC_STATUS_FLAG_OPENING_TRANSMIT_AUDIO) > 0 && (newStatus & (int)AxisStatus.AMC_STATUS_FLAG_TRANSMIT_AUDIO) > 0)
            {
                AllowDoorbell = AllowDoorbellEnum.Allow; // Audio is opening and the doorbell hasn't come back yet
            }

            // Building the flag list walks the whole enum, so it is done only at maximum
            // verbosity.
            if (MessageLogging.AtLeastThisVerbose(MessageLoggingVerbosity.Maximum))
            {
                this.LogMessage("Status flags changed: " + GetAxisStatusList(oldStatus, newStatus), TraceEventType.Verbose);
            }
        }

        public string GetAxisStatusList(int oldStatus, int newStatus)
        {
            string statusString = "";
            Array values = Enum.GetValues(typeof(AxisStatus));
            // XOR keeps only the bits that differ between the two statuses. The loop walks the
            // enum from the largest value down and subtracts each value it accounts for. For
            // example, old 0x12 and new 0x02 give 0x10, which is logged as
            // "-AMC_STATUS_FLAG_OPENING". The sign comes from whether the bit was set in the old
            // status.
            int aggLogicalOr = oldStatus ^ newStatus; // Get the bits that are changing
            for (int i = values.Length - 1; i >= 0; --i)
            {
                if (aggLogicalOr >= (int)values.GetValue(i))
                {
                    // The bit pattern is contained in the new value, thus the new value contains the old
                    if ((oldStatus & (int)values.GetValue(i)) > 0)
                    {
                        // We're turning off the old status, thus removing it
                        statusString += "-" + Enum.GetName(typeof(AxisStatus), values.GetValue(i));
                    }
                    else
                    {
                        // We're turning on the new status
                        statusString += "+" + Enum.GetName(typeof(AxisStatus), values.GetValue(i));
                    }

                    // A comma is added only while changed bits remain after this value, so the
                    // list never ends with a separator.
                    if (aggLogicalOr > (int)values.GetValue(i))
                    {
                        // We're not done with changes yet.. comma separate!
                        statusString += ", ";
                    }

                    aggLogicalOr -= (int)values.GetValue(i);
                }
            }

            return statusString;
        }

        public override string GetIP()
        {
            if (_patCamera == null)
            {
                return "";
            }
            return _patCamera.IpAddress;
        }

        // We don't know best on instantiation
        private string GetVideoURL()
        {
            // The parameter is joined with '&' if MediaURL already has a query string. Example:
            // "/axis-cgi/mjpg/video.cgi?camera=1" with 640x480 becomes
            // "...?camera=1&resolution=640x480". Precedence is high profile, then low profile,
            // then resolution. At most one is added.
            string first = "?";
            StringBuilder mediaURLBuilder = new StringBuilder();
            mediaURLBuilder.Append(_patCamera.MediaURL);

            if (_patCamera.MediaURL.Contains("?"))
            {
                first = "&";
            }

            if (this.ShouldBeUsingHighStreamingProfile)
            {
                mediaURLBuilder.Append(first);
                first = "&";
                mediaURLBuilder.Append("streamprofile=" + _patCamera.HighBandwidthProfile);
            }
            else if (this.ShouldBeUsingLowStreamingProfile)
            {
                mediaURLBuilder.Append(first);
                first = "&";
                mediaURLBuilder.Append("streamprofile=" + _patCamera.LowBandwidthProfile);
            }
            else if (_currentResolution != null)
            {
                mediaURLBuilder.Append(first);
                first = "&";
                mediaURLBuilder.Append("resolution=" + _currentResolution.ToString());
            }

            return mediaURLBuilder.ToString();
        }

        private string GetAudioTransmitURL()
        {
            string url = GetHTTP() + _patCamera.IpAddress + "/axis-cgi/audio/transmit.cgi";
            if (_hasCamNum)
            {
                url += ("?camera=" + _cameraNumber);
            }
            return url;
        }

        private string GetAudioConfigURL()
        {
            string url = GetHTTP() + _patCamera.IpAddress + "/axis-cgi/view/param.cgi?action=list&group=Audio,AudioSource.A0";
            if (_hasCamNum)
            {
                url += ("&camera=" + _cameraNumber);
            }
            return url;
        }

        /// <summary>
        /// No one uses this.. We manage audio of the receive manually based on the transmit option..
        /// and because the status change events only fire when transmit is on..
        /// </summary>
        /// <returns></returns>
        private string GetAudioReceiveURL()
        {
            string url = GetHTTP() + _patCamera.IpAddress + "/axis-cgi/audio/receive.cgi";
            if (_hasCamNum)
            {
                url += ("?camera=" + _cameraNumber);
            }
            return url;
        }

        private string GetUsername()
        {
            return _patCamera.NetCred.UserName;
        }

        private string GetPassword()
        {
            return _patCamera.NetCred.Password;
        }

        public override void InitPTZ()
        {
            Zoom(0);
            CreatedPTZControl = true;
        }

        public override void AudioTransmit(bool Transmit)
        {
            if (_video == null)
                return;

            // Transmission is skipped for DuplexMode "2" and for displays that are not remote.
            // After stopping, receive restarts unless the display is muted.
            if (DuplexMode == "2" || !this.IsRemote)
                return;

            try
            {
                _video.AudioConfigURL = GetAudioConfigURL();
                if (Transmit)
                {
                    _video.AudioTransmitStart();
                    LogMessage("Transmitting audio", TraceEventType.Verbose);
                }
                else
                {
                    _video.AudioTransmitStop();
                    _video.AudioTransmitMute = true;
                    if (!Mute)
                        _video.AudioReceiveStart();
                    LogMessage("Stopped transmitting audio", TraceEventType.Verbose);
                }
            }
            catch (Exception e)
            {
                string stackTrace = "";
                if (e.InnerException != null)
                {
                    stackTrace = e.InnerException.Message;
                }
                LogMessage("Exception during Audio Transmit: " + e.Message, stackTrace, TraceEventType.Verbose);
            }
        }

        public override void ToggleAudio(bool Transmit, bool Receive)
        {
            _storeTransmit = Transmit;
            _storeReceive = Receive;

            if (_video == null)
            {
                // Audio requests made before the control exists are stored and applied by
                // CreateVideoDisplay or Main_Loaded.
                _toggleAudioMissed = true;
                return;
            }

            _toggleAudioMissed = false;
            try
            {
                if (!Receive)
                {
                    Mute = true;
                }
                else
                {
                    // The volume is set before unmuting so the control does not briefly play at an
                    // old level.
                    _video.Volume = this.Volume; //Sets the volume before unmuting to minimize the amount of times the control toggles the video audio back on or off
                    Mute = false;
                }
                if (Transmit)
                {
                    _video.AudioTransmitStart();
                }
                else
                {
                    _video.AudioTransmitStop();
                    _video.AudioTransmitMute = true;
                }
            }
            catch (Exception e)
            {
                this.LogMessage("Exception in " + MessageLogging.GetCallerMemberName("ToggleAudio") + ":" + e.Message, TraceEventType.Verbose);
            }
        }

        public override void StartPrivacyMode()
        {
            _privacyON = true;
            this.Pause(_privacyON);
        }

        public override void EndPrivacyMode(bool noReconnect)
        {
            _privacyON = false;
            this.Pause(_privacyON);
        }

        /// <summary>
        /// Doorbell states: with no control yet or in Hold, the request is remembered and replayed
        /// once AllowDoorbell becomes Allow or the control loads. In Ignore, which is set while a
        /// file is playing, the request is dropped.
        /// </summary>
        public override void SendDoorbell()
        {
            if (_video == null || AllowDoorbell == AllowDoorbellEnum.Hold)
            {
                this._heldDoorbell = true;
                return;
            }

            if (AllowDoorbell == AllowDoorbellEnum.Allow)
            {
                _videoMutex.WaitOne();
                try
                {
                    // The state is set to Ignore before transmission starts, so a second doorbell
                    // arriving during playback is discarded rather than queued.
                    this.AllowDoorbell = AllowDoorbellEnum.Ignore;
                    _video.StartTransmitMedia(VideoDisplay.DoorbellMedia, 0);
                }
                catch (Exception e)
                {
                    this.LogMessage("Exception in " + MessageLogging.GetCallerMemberName("SendDoorbell") + ": " + e.Message, TraceEventType.Verbose);
                    // On failure the mutex is released here, because no status-change event will
                    // arrive to release it.
                    _videoMutex.ReleaseMutex();
                    AllowDoorbell = AllowDoorbellEnum.Allow;
                }
            }
        }

        public override void EndControlInit()
        {
            if (_video == null)
                return;

            _video.EndInit();
        }

        private void SetPTZURL()
        {
            if (_patCamera == null)
            {
                _ptzURL = "";
                _presetURL = "";
            }
            else
            {
                _ptzURL = GetHTTP() + _patCamera.IpAddress + "/axis-cgi/com/ptz.cgi?";
                _presetURL = GetHTTP() + _patCamera.IpAddress + "/axis-cgi/com/ptzconfig.cgi?";
            }
        }

        #region PTZ
        public override void Zoom(int amount)
        {
            Uri target = null;
            string uri = _ptzURL;
            if (_hasCamNum)
            {
                uri += ("camera=" + _cameraNumber + "&continuouszoommove=" + amount.ToString());
            }
            else
            {
                uri += ("continuouszoommove=" + amount.ToString());
            }

            if (Uri.TryCreate(uri, UriKind.Absolute, out target))
            {
                LogMessage("PTZ Zoom Continuous: " + uri, TraceEventType.Information);
                // Get HttpWebRequest object from Uri
                HttpWebRequest webreq = (HttpWebRequest)WebRequest.Create(target);
                this.SubmitWebRequest(webreq);
            }
        }

        private void ZoomSpecific(int amount)
        {
            Uri target = null;
            string uri = _ptzURL;
            if (_hasCamNum)
            {
                uri += ("camera=" + _cameraNumber + "&rzoom=" + amount.ToString());
            }
            else
            {
                uri += ("rzoom=" + amount.ToString());
            }

            if (Uri.TryCreate(uri, UriKind.Absolute, out target))
            {
                LogMessage("PTZ Zoom Specific Amount: " + uri, TraceEventType.Information);
                // Get HttpWebRequest object from Uri
                HttpWebRequest webreq = (HttpWebRequest)WebRequest.Create(target);
                this.SubmitWebRequest(webreq);
            }
        }

        private void PanTiltContinous(int Pan, int Tilt)
        {
            // A request is sent only when the speed changes, so repeated mouse moves at the same
            // offset send no commands. (0, 0) stops motion.
            if (Pan != _panspeed || Tilt != _tiltspeed)
            {
                Uri target = null;
                string uri;
                if (_hasCamNum)
                {
                    uri = _ptzURL + "camera=" + _cameraNumber + "&continuouspantiltmove=" + Pan.ToString() + "," + Tilt.ToString();
                }
                else
                {
                    uri = _ptzURL + "continuouspantiltmove=" + Pan.ToString() + "," + Tilt.ToString();
                }
                if (Uri.TryCreate(uri, UriKind.Absolute, out target))
                {
                    LogMessage("PTZ Continuous PT: " + uri, TraceEventType.Information);
                    // Get HttpWebRequest object from Uri
                    HttpWebRequest webreq = (HttpWebRequest)WebRequest.Create(target);
                    this.SubmitWebRequest(webreq);
                }
                _panspeed = Pan;
                _tiltspeed = Tilt;
            }
        }

        public void Center(int x, int y, int width, int height)
        {
            // Without a camera number this writes "1" into _cameraNumber, and every later call to
            // Center uses it as well.
            if (!_hasCamNum)
                _cameraNumber = "1";

            Uri target = null;
            string uri = _ptzURL + "camera=" + _cameraNumber + "&imagewidth=" + width.ToString() + "&imageheight=" + height.ToString() + "&center=" + x.ToString() + "," + y.ToString();

            if (Uri.TryCreate(uri, UriKind.Absolute, out target))
            {
                LogMessage("PTZ Center: " + uri, TraceEventType.Information);
                // Get HttpWebRequest object from Uri
                HttpWebRequest webreq = (HttpWebRequest)WebRequest.Create(target);
                this.SubmitWebRequest(webreq);
            }
        }

        public override List<Preset> GetPresets()
        {
            string response = null;
            List<Preset> list = new List<Preset>();
            string responseLine;
            // Issue Server Side Preset Command for all cameras
            // http://www.axis.com/partner_pages/vapix_library/#subject/G10096058/section/t10004770/display

            string cmd = _ptzURL;
            if (_hasCamNum)
                cmd += "camera=" + _cameraNumber + "&";
            cmd += "query=presetposcam";

            LogMessage("Get Presets: " + cmd, TraceEventType.Information);

            response = this.SendRequest(cmd, true);

            LogMessage("Get Presets Response: " + response, TraceEventType.Information);

            // Get each line in the response, storing in new arrays of strings that contain only results for this preset. 

            if (response != null)
            {
                string[] lines = response.Split(new char[] { '\n' });

                foreach (string line in lines)
                {
                    // Split into at most 2 parts, so a preset name containing '=' stays whole.
                    // Lines without '=' are skipped and the trailing '\r' is removed.
                    string[] param = line.Split(new char[] { '=' }, 2);
                    if (param.Length > 1)
                    {
                        responseLine = param[1];
                        responseLine = responseLine.TrimEnd(new char[] { '\r' });
                        list.Add(new Preset(responseLine));
                    }
                }
            }

            return list;

        }

        public override void GoToPreset(Preset preset)
        {
            if (preset != null)
            {
                // http://www.axis.com/partner_pages/vapix_library/#subject/G10096058/section/t10004599/display
                string cmd = _ptzURL;
                if (_hasCamNum)
                    cmd += "camera=" + _cameraNumber + "&";
                cmd += "gotoserverpresetname=" + preset.PresetName;

                LogMessage("Going to preset: " + cmd, TraceEventType.Information);

                // These calls are asynchronous, so the response logged is always null. The Added
                // and Removed events are raised without waiting for the camera.
                string response = this.SendRequest(cmd, false);

                LogMessage("Got to preset response: " + response, TraceEventType.Information);
            }
        }

        public override void DeletePreset(string presetName)
        {
            // http://www.axis.com/partner_pages/vapix_library/#subject/G10096058/section/t10004777/display
            string cmd = _presetURL;
            if (_hasCamNum)
                cmd += "camera=" + _cameraNumber + "&";
            cmd += "removeserverpresetname=" + presetName;

            LogMessage("Deleting preset: " + cmd, TraceEventType.Information);
            string response = this.SendRequest(cmd, false);
            LogMessage("Deleting preset response: " + response, TraceEventType.Information);

            PresetEventArgs eventArgs = new PresetEventArgs(new Preset(presetName));
            eventArgs.RoutedEvent = PresetRemovedEvent;
            RaiseEvent(eventArgs);
        }

        public override void AddNewPreset(string presetName)
        {
            // http://www.axis.com/partner_pages/vapix_library/#subject/G10096058/section/t10004778/display
            string cmd = _presetURL;
            if (_hasCamNum)
                cmd += "camera=" + _cameraNumber + "&";
            cmd += "setserverpresetname=" + presetName;
            // Saving the preset that has the standby name also makes it the camera's home
            // position.
            if (presetName == _patCamera.Standby)
                cmd += "&home=yes";

            LogMessage("Adding preset: " + cmd, TraceEventType.Information);
            string response = this.SendRequest(cmd, false);
            LogMessage("Adding preset response: " + response, TraceEventType.Information);

            PresetEventArgs eventArgs = new PresetEventArgs(new Preset(presetName));
            eventArgs.RoutedEvent = PresetAddedEvent;
            RaiseEvent(eventArgs);
        }

        public override string CaptureImage()
        {
            try
            {
                object image;
                int count;
                // Returns the current image as base64. Only count bytes are copied. The 2 s sleep
                // blocks the calling thread.
                _video.GetCurrentImage(0, out image, out count);

                //wait for everything to initialize
                Thread.Sleep(2000);
                Array temp = (Array)image;
                byte[] vals = new byte[count];
                int k = 0;
                foreach (var d in temp)
                {
                    vals[k] = (byte)d;
                    k++;
                }
                return Convert.ToBase64String(vals);
            }
            catch (Exception e)
            {
                this.LogMessage("Exception in " + MessageLogging.GetCallerMemberName("CaptureImage") + ": " + e.Message, TraceEventType.Verbose);

                return null;
            }
        }
        #endregion

        public override void PauseVideo(bool Pause)
        {
            this.PauseBoth(Pause, false);
        }

        private void MainWindowMoved(int left, int top, int width, int height)
        {
            if (_pauseText == null)
                return;

            MovePauseText();
        }

        private void MovePauseText()
        {
            // The pause text width at full size is measured once. Below that width the small text
            // is used.
            if (MonitorUtilities.XEqualsY(_largeTextWidth, 0))
            {
                _pauseText.SmallText = false;
                _largeTextWidth = _pauseText.RenderWidth;
            }

            bool changingWidth = false;

            if (this.ActualWidth < _largeTextWidth)
            {
                // Small size required
                if (!_pauseText.SmallText)
                {
                    // Not currently smaller text, must change
                    _pauseText.SmallText = true;
                    changingWidth = true;
                }
            }
            else if (_pauseText.SmallText)
            {
                // Not a small size and small text, must change
                _pauseText.SmallText = false;
                changingWidth = true;
            }

            // After the text size changes, the text is positioned 100 ms later so that it has its
            // new rendered size.
            if (changingWidth)
            {
                _movePause = new DispatcherTimer();
                _movePause.Interval = new TimeSpan(0, 0, 0, 0, 100);
                _movePause.Tick += MovePause;
                _movePause.Start();
            }
            else
            {
                // Re-center on the control
                Point screenSpace = this.PointToScreen(new Point(0.0d, 0.0d));
                // The text is centered on the control in screen coordinates and clamped so it
                // never starts left of or above the control.
                _pauseText.Left = screenSpace.X + Math.Max((this.ActualWidth - _pauseText.ActualWidth) / 2.0f, 0.0f);
                _pauseText.Top = screenSpace.Y + Math.Max((this.ActualHeight - _pauseText.ActualHeight) / 2.0f, 0.0f);
            }
        }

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

                Point screenSpace = this.PointToScreen(new Point(0.0d, 0.0d));
                _pauseText.Left = screenSpace.X + Math.Max((this.ActualWidth - _pauseText.ActualWidth) / 2.0f, 0.0f);
                _pauseText.Top = screenSpace.Y + Math.Max((this.ActualHeight - _pauseText.ActualHeight) / 2.0f, 0.0f);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Jconn calls this event when Jconn server and view start talking again after disconnect
        /// </summary>
        private void NotificationManager_NewMonitorEvent(object sender, MonitorEvent ev)
        {
            // The control is taken out of the host and put back when the server connection is
            // reloaded.
            if (ev.EventType == MonitorEventTypes.Reloaded_Jconn_Server && this._video != null && this._videoHost != null)
            {
               _videoHost.Child = null;
               _videoHost.Child = _video;
            }
        }

        private enum AllowDoorbellEnum
        {
            Allow = 0,
            Hold = 1,
            Ignore = 2
        }

        /// <summary>
        /// Enum of errors that will help determine what to do
        /// </summary>
        private enum AxisErrors
        {
            AMC_E_NET_PROBLEMS = 0x00000200,
            AMC_E_NO_MORE_STREAM = 0x00000201,
            AMC_E_NO_UDP_VIDEO_STREAM_STARTED = 0x00000202,
            AMC_E_HTTP_NOT_FOUND = 0x00000203,
            AMC_E_CONNECT_SOURCE = 0x00000204,
            AMC_E_CONNECT_SOURCE_ALL = 0x00000205,
            AMC_E_DECODER_MISSING = 0x00000208,

            AXIS_E_MEDIA_FAIL = 0x00000210,
            AXIS_E_NO_AUDIO_HW = 0x00000211,
            AXIS_E_MEDIA_ABORT = 0x00000212,

            AMC_E_NO_PTZ_CONTROL_URL = 0x00000230,
            AMC_E_PTZ_FAIL = 0x00000231,
            AMC_E_AACDMO_NOT_FOUND = 0x00000232,

            AXIS_E_UNTRUSTED_CA = 0x00000241,

            AMC_E_INIT_UNEXPECTED = 0x00000300,
            AMC_E_INIT_ACCESSDENIED = 0x00000301,
            AMC_E_INIT_COMPONENT_MISSING = 0x00000302,
            AMC_E_INIT_COMPONENT_OLD = 0x00000303,

            AMC_E_MISSING_SNAPSHOT_FOLDER = 0x00000305,

            AMC_E_MISSING_RECORDING_FOLDER = 0x00000308,
            AMC_E_WRONG_MEDIA_TYPE = 0x00000309,
            AMC_E_NO_PROTOCOL = 0x0000030A,
            AMC_E_DIRECTX_VERSION = 0x0000030B,

            AXIS_E_SNAPSHOT = 0x0000030C,

            AMC_E_AUDIO_NET_PROBLEMS = 0x00000400,
            AMC_E_AUDIO_MAX_CLIENTS = 0x00000401,
            AMC_E_AUDIO_CLOSE_RECEIVE = 0x00000402,
            AMC_E_AUDIO_CLOSE_TRANSMIT = 0x00000403,
            AMC_E_AUDIO_CLIENT = 0x00000404,
            AMC_E_AUDIO_PROXY = 0x00000405,
            AMC_E_AUDIO_MAX_REC_CLIENTS = 0x00000406,
            AMC_E_AUDIO_TRANSMIT = 0x00000407,
            AMC_E_AUDIO_FILE = 0x00000408,

            AMC_E_AUDIO_NO_MORE_STREAM = 0x00000450,

            AMC_E_RECORDING_COMPONENT_MISSING = 0x00000460,
            AMC_E_RECORDING_NO_STREAM = 0x00000461,

            AFW_E_WMF_MISSING = 0x00000501, /* No Windows Media player 9.0 or later installed. */
            AFW_E_ACCESS_DENIED = 0x00000502, /* Error writing file. */
            AFW_E_WRITER_FAILED = 0x00000506, /* Failed to create a writer. */
            AFW_E_OLD_VERSION = 0x00000507, /* Unsupported WMF version. */

            // Special info codes
            AXIS_N_VIDEO_RENDER_CHANGED = 0x00000602,

            AMC_E_LOGIN_ERROR = 0x00000911

        }
        /// <summary>
        /// Enum of AXIS Statuses bit positions that will help determine what to do when the status is changed
        /// </summary>
        private enum AxisStatus
        {
            AMC_STATUS_INITIALIZED = 0x00000001,  /* Our tell-tail sign */
            AMC_STATUS_FLAG_PLAYING = 0x00000002,
            AMC_STATUS_FLAG_PAUSED = 0x00000004,
            AMC_STATUS_FLAG_RECORDING = 0x00000008,
            AMC_STATUS_FLAG_OPENING = 0x00000010,
            AMC_STATUS_FLAG_RECONNECTING = 0x00000020,
            AMC_STATUS_FLAG_ISSUING_PTZ_COMMAND = 0x00000200,
            AMC_STATUS_FLAG_EXTENDED_TEXT = 0x00000400,  /* Output text as returned in the string extended parameter */
            AMC_STATUS_FLAG_PTZ_UIMODE_ABS = 0x800,   /* Temporay consumer status flag */
            AMC_STATUS_FLAG_PTZ_UIMODE_REL = 0x1000,  /* Temporary consumer status flag */
            AMC_STATUS_FLAG_OPENING_RECEIVE_AUDIO = 0x00010000,  /* Must be valid for only one status change event */
            AMC_STATUS_FLAG_OPENING_TRANSMIT_AUDIO = 0x00020000,  /* Must be valid for only one status change event */
            AMC_STATUS_FLAG_RECEIVE_AUDIO = 0x00040000,
            AMC_STATUS_FLAG_TRANSMIT_AUDIO = 0x00080000,
            AMC_STATUS_FLAG_TRANSMIT_AUDIO_FILE = 0x00100000,
            AMC_STATUS_FLAG_RECORDING_AUDIO = 0x00200000,
            AMC_STATUS_HW_DECODING = 0x00400000   /* HW Decoding. Noncacheable state */
        }
    }
}
