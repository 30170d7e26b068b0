using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.ConfigurationTools.ViewVideoGUI;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Interop;
using System.Diagnostics;
using System.Windows.Threading;
using System.Windows.Automation.Peers;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// VideoDisplay implementation whose picture is rendered by a VidyoCore into a hosted Windows
    /// Forms control rather than by WPF itself.
    /// </summary>
    public class VidyoVideoDisplay : VideoDisplay
    {
        WindowsFormsHost _videoHost;
        System.Windows.Forms.UserControl _videoControl;
        System.Windows.Forms.Panel _videoPanel;
        System.Windows.Forms.Panel _pipRect;

        /// <summary>
        /// Created in CreateVidyoCore and set back to null only by PartialDispose; most members
        /// check it for null because it is absent before setup and after a partial dispose.
        /// </summary>
        VidyoCore _vidyoCore;
        /// <summary>
        /// True once Initialize has run on the current core; InitializeVidyoCore checks it so each
        /// core is initialized once, and PartialDispose clears it together with the core.
        /// </summary>
        bool _vidyoCoreInitialized;
        /// <summary>
        /// Set at the end of CreateVideoDisplay or a core rebuild and cleared on unload and
        /// dispose; mouse and keyboard handling do nothing while it is false, and EndPrivacyMode
        /// skips reinitialization.
        /// </summary>
        bool _fullyLoaded;

        bool _storeTransmit;
        bool _storeRecieve;
        bool _toggleAudioMissed;
        /// <summary>
        /// Tracks whether the black PiP cover panel is in front; PauseVideo sets it and
        /// CaptureImage reads it to move the panel out of the way for the screenshot.
        /// </summary>
        bool _pipRectVisible;

        /// <summary>
        /// While true, a new core is left uninitialized, video stays paused and an unmute through
        /// Mute is not passed to the core.
        /// </summary>
        bool _privacyON;

        /// <summary>
        /// Device lists replaced whole by the core's loaded callbacks; each stays null until its
        /// matching callback runs.
        /// </summary>
        SerializableDictionary<string, string> _webcams;
        SerializableDictionary<string, string> _mics;
        SerializableDictionary<string, string> _speakers;

        /// <summary>
        /// Starts true; the core's MousePTZControlUpdated callback changes it, and losing mouse
        /// control is also treated as switching to multi-party.
        /// </summary>
        bool _canMousePTZControl = true;
        /// <summary>
        /// Set by Main_Loaded so OnIsShownInViewChanged does not build a core before the first
        /// load.
        /// </summary>
        bool _mainHasLoaded;

        /// <summary>
        /// Serializes setup, rebuild and disposal; a Mutex is reentrant for its owning thread, so
        /// CreateVideoDisplay can call VideoSetup while holding it, and each WaitOne is paired with
        /// ReleaseMutex in a finally on the same thread.
        /// </summary>
        Mutex _videoMutex = new Mutex();

        /// <summary>
        /// Press position reported by the core's MouseDown; drag offsets and click-to-center both
        /// measure from it.
        /// </summary>
        int _startX;
        int _startY;
        bool _isMouseDown = false;
        bool _isMouseDrag = false;
        /// <summary>
        /// Minimum distance from the press point, in the core's mouse coordinates, before a press
        /// counts as a drag.
        /// </summary>
        const int DRAG_THRESHOLD = 20;
        const double PAN_TILT_COEFFICIENT = 0.1;

        /// <summary>
        /// Name waiting for the core's asynchronous camera-position reply started by AddNewPreset;
        /// empty means no preset is pending.
        /// </summary>
        string _pendingPresetName = string.Empty;

        /// <summary>
        /// Returns 0 for a non-monitor display in multi-party or video visit mode, where
        /// GetDesiredVideoSize returns the whole constraint before it would divide by this value.
        /// </summary>
        public override double AspectRatio
        {
            get
            {
                if (IsMonitor == false)
                {
                    if (_isMultiParty == true || IsVideoVisit == true)
                    {
                        return 0;
                    }
                }
                return _aspectRatio;
            }
        }

        /// <summary>
        /// Starts at 16:9 and is replaced only by positive ratios reported through
        /// VidyoCore_AspectRatioChanged.
        /// </summary>
        double _aspectRatio = 16.0/9.0;

        public delegate void MouseEventDelegate();

        /// <summary>
        /// Registers this type in the shared HasExtVideo table with false the first time the class
        /// is used, creating the table if needed and leaving an existing entry untouched.
        /// </summary>
        static VidyoVideoDisplay()
        {
            if (VideoDisplay.HasExtVideo == null)
            {
                VideoDisplay.HasExtVideo = new Dictionary<Type, bool>();
            }

            if (!VideoDisplay.HasExtVideo.ContainsKey(typeof(VidyoVideoDisplay)))
            {
                VideoDisplay.HasExtVideo.Add(typeof(VidyoVideoDisplay), false);
            }
        }

        public VidyoVideoDisplay()
        {
            InitializeComponent();
            InitVariables();
        }

        public VidyoVideoDisplay(VDCamera cam)
        {
            _patCamera = cam;
            InitializeComponent();
            InitVariables();
        }

        /// <summary>
        /// The screen identifier is assigned after InitVariables, so it is not yet set while
        /// InitVariables runs.
        /// </summary>
        public VidyoVideoDisplay(VDCamera cam, string screenIdentifier)
        {
            _patCamera = cam;
            InitializeComponent();
            InitVariables();
            _screenIdentifier = screenIdentifier;
        }

        /// <summary>
        /// Sets the base-class capability flags; preset and zoom support start on only when the
        /// camera has at least one preset, and the core can change them later through PTZUpdated.
        /// </summary>
        private void InitVariables()
        {
            this.IsDraggable = false;
            this.ShowPiPTag = true;
            this.CanHide = false;
            this.AutoShow = true;
            this.SupportsAudio = true;
            this._supportScreenShot = true;
            this.NoMouseEvents = false;

            if (_patCamera.PresetList != null && _patCamera.PresetList.Count > 0)
            {
                this.SupportsPresets = true;
                this.SupportsZoom = true;
            }

            InitializeComponent();
            _fullyLoaded = false;

            this.HasVideo = false;
            this.HasExternalVideo = false;

            // InputManager.Current is process-wide, so this handler sees keys pressed anywhere in
            // the application and keeps this display referenced until a full DisposeDisplay
            // removes it.
            InputManager.Current.PreProcessInput += Current_PreProcessInput;
        }

        /// <summary>
        /// Only key-down events for the four arrows, Add and Subtract are logged and forwarded;
        /// KeyboardPTZ decides whether they move the camera.
        /// </summary>
        private void Current_PreProcessInput(object sender, PreProcessInputEventArgs e)
        {
            var inputEvent = e.StagingItem.Input as KeyEventArgs;
            if (inputEvent != null && inputEvent.IsDown && inputEvent.RoutedEvent == Keyboard.KeyDownEvent)
            {
                if (inputEvent.Key == Key.Down ||
        inputEvent.Key == Key.Up ||
        inputEvent.Key == Key.Left ||
        inputEvent.Key == Key.Right ||
        inputEvent.Key == Key.Add ||
        inputEvent.Key == Key.Subtract)
                {
                    MessageLogging.Log("Input at local video display received: " + inputEvent.Key.ToString(), TraceEventType.Information, LogEntryType.Debug);
                    KeyboardPTZ(inputEvent.Key);
                }
            }
        }

        #region Layout Events

        /// <summary>
        /// WPF Layout Override.
        /// </summary>
        /// <param name="constraint"></param>
        /// <returns></returns>
        protected override Size MeasureOverride(Size constraint)
        {
            // Unbounded constraints go to the base unchanged and non-positive ones measure as
            // empty. Otherwise the aspect-fitted size from GetDesiredVideoSize sets the Windows
            // Forms control in pixels, the core's render size scaled by VideoScale and the PiP
            // cover before the base measures with that size. Any exception is logged and measures
            // as 0 by 0.
            try
            {
                if (double.IsPositiveInfinity(constraint.Height) || double.IsPositiveInfinity(constraint.Width))
                {
                    return base.MeasureOverride(constraint);
                }
                if (constraint.Height.XLessThanOrEqualToY(0) || constraint.Width.XLessThanOrEqualToY(0))
                {
                    return base.MeasureOverride(new Size(0, 0));
                }
                Size size = GetDesiredVideoSize(constraint);

                if (_videoControl != null)
                {
                    _videoControl.Width = size.Width.WPFUnitsToPixels();
                    _videoControl.Height = size.Height.WPFUnitsToPixels();
                }
                if (_vidyoCore != null)
                {
                    _vidyoCore.Resize((this.VideoScale * size.Width).WPFUnitsToPixels(), (VideoScale * size.Height).WPFUnitsToPixels());
                }

                MovePiPRect();

                return base.MeasureOverride(size);
            }
            catch (Exception ex)
            {
                LogMessage("Exception in " + MessageLogging.GetCallerMemberName() + ": " + ex.Message, TraceEventType.Verbose);
                return new Size(0, 0);
            }
        }

        /// <summary>
        /// Returns a frame of certain width by height that contains the most video possible.
        /// </summary>
        /// <param name="constraint"></param>
        /// <returns></returns>
        public override Size GetDesiredVideoSize(Size constraint)
        {
            // Non-monitor displays in multi-party or video visit mode take the full constraint,
            // matching the 0 that AspectRatio returns for them.
            if (IsMonitor == false)
            {
                if (_isMultiParty == true || IsVideoVisit == true)
                {
                    return constraint;
                }
            }

            double height = constraint.Height;
            double width = constraint.Width;

            if (double.IsPositiveInfinity(height) || double.IsPositiveInfinity(width))
            {
                return constraint;
            }

            // A 0 by 0 constraint is returned as it is.
            Size newSize = new Size(0, 0);

            if (newSize.Equals(constraint))
            {
                return constraint;
            }

            // Both candidates are computed and the one that fits is kept: for 1000 by 500 at 16:9,
            // newWidth is 888.9 and the width of 1000 exceeds it, giving 888.9 by 500; for 800 by
            // 600, newWidth is 1066.7, so the result is 800 by 450.
            double newWidth = height * AspectRatio;
            double newHeight = width / AspectRatio;

            if (width > newWidth)
            {
                newSize.Height = height;
                newSize.Width = newWidth;
            }
            else
            {
                newSize.Height = newHeight;
                newSize.Width = width;
            }

            return newSize;
        }

        public override void KeyboardPTZ(Key input)
        {
            // Keyboard PTZ acts only when the shared setting enables it, mouse PTZ control is
            // allowed, and the display is draggable, has video, is fully loaded and is not in
            // privacy mode.
            if (VideoChildHelpers.UseKeyboardPTZForVidyo &&
                _canMousePTZControl && IsDraggable && HasVideo && _fullyLoaded && _privacyON == false)
            {
                _vidyoCore.KeyboardPTZ(input);
            }
        }

        /// <summary>
        /// When keyboard PTZ is in use, the SupportsZoom and SupportsPresets getters report false
        /// whatever the base flags hold.
        /// </summary>
        public override bool UsingKeyboardPTZ
        {
            get
            {
                return VideoChildHelpers.UseKeyboardPTZForVidyo;
            }
        }

        public override bool IsMousePTZEnabled
        {
            get
            {
                return _canMousePTZControl;
            }
        }


        /// <summary>
        /// Builds the display on first load and marks the control as loaded, which allows later
        /// show-in-view changes to rebuild a dropped core.
        /// </summary>
        protected override void Main_Loaded(object sender, RoutedEventArgs e)
        {
            CreateVideoDisplay();
            if (_toggleAudioMissed)
            {
                ToggleAudio(_storeTransmit, _storeRecieve);
            }
            _mainHasLoaded = true;
        }

        /// <summary>
        /// Only clears _fullyLoaded; host and core are kept, so a later load passes the guard in
        /// CreateVideoDisplay and VideoSetup reuses whatever is not null.
        /// </summary>
        protected override void VideoDisplay_Unloaded(object sender, RoutedEventArgs e)
        {
            _fullyLoaded = false;
        }
        #endregion

        #region Callback Events

        /// <summary>
        /// Stops any drag-driven pan-tilt when the pointer leaves the host, so movement started by
        /// a drag does not go on after the pointer leaves the video.
        /// </summary>
        private void VideoHost_IsMouseDirectlyOverChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_videoHost.IsMouseDirectlyOver == false)
            {
                _vidyoCore?.StopAnyDynamicMovement();
            }
        }

        /// <summary>
        /// Marks WindowsFormsHost layout errors as handled so they are not rethrown.
        /// </summary>
        private void VideoHost_LayoutError(object sender, LayoutExceptionEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Runs when the core reports an active conference. Video visits only resize the core to
        /// the control's current size. Watch-list and privacy modes force mute, no transmit and
        /// paused local video; otherwise the stored mute and transmit values are resent and video
        /// resumes. Each pause change is pushed to the UI thread.
        /// </summary>
        private void VidyoCore_ConferenceActive()
        {
            if (IsVideoVisit)
            {
                // The size is read on the UI thread, as this callback may arrive on a core thread.
                Size size = Dispatcher.Invoke(() => new Size(this.ActualWidth, this.ActualHeight));
                _vidyoCore.Resize((int)size.Width, (int)size.Height);
                return;
            }

            if (IsWatchList)
            {
                Mute = true;
                IsTransmitAudio = false;

                MonitorUtilities.PushToUIThread<bool>(PauseVideo, true);
            }
            else if (_privacyON == false)
            {
                // Assigning each property to itself resends the stored value through its setter
                // now that the conference is active.
                Mute = Mute;
                IsTransmitAudio = IsTransmitAudio;

                MonitorUtilities.PushToUIThread<bool>(PauseVideo, false);
            }
            else
            {
                Mute = true;
                IsTransmitAudio = false;

                MonitorUtilities.PushToUIThread<bool>(PauseVideo, true);
            }
        }

        private void VidyoCore_PartyDisconnected()
        {
            RaiseEvent(new RoutedEventArgs(PartyDisconnectedEvent, this));
        }

        /// <summary>
        /// Non-positive ratios are ignored, but AspectRatioChangedEvent is raised in both cases.
        /// </summary>
        private void VidyoCore_AspectRatioChanged(double aspectRatio)
        {
            LogMessage("VidyoCore_AspectRatioChanged new ratio: " + aspectRatio.ToString(), TraceEventType.Verbose);
            if (aspectRatio.XGreaterThanY(0))
            {
                _aspectRatio = aspectRatio;
            }
            RaiseEvent(new RoutedEventArgs(VideoDisplay.AspectRatioChangedEvent, this));
        }

        /// <summary>
        /// Acts only when preset support changes. Gaining PTZ also turns zoom on if mouse PTZ is
        /// allowed and the base flag is off, and each change is announced on the UI thread. With
        /// keyboard PTZ in use the SupportsPresets getter reads false, so a true canPTZ always
        /// passes the check.
        /// </summary>
        private void VidyoCore_PTZUpdated(bool canPTZ)
        {
            if (SupportsPresets != canPTZ)
            {
                if (canPTZ == true && _canMousePTZControl == true && base.SupportsZoom == false)
                {
                    SupportsZoom = true;
                    MonitorUtilities.PushToUIThread<string>(PushSupportsZoomUpdated, "");
                }

                SupportsPresets = canPTZ;
                MonitorUtilities.PushToUIThread<string>(PushPTZUpdated, "");
            }
        }

        private void PushPTZUpdated(string unused)
        {
            RaiseEvent(new RoutedEventArgs(PTZUpdatedEvent, this));
        }

        public override bool SupportsZoom
        {
            get
            {
                if (UsingKeyboardPTZ == true)
                {
                    return false;
                }
                return base.SupportsZoom;
            }
            set
            {
                base.SupportsZoom = value;
            }
        }

        public override bool SupportsPresets
        {
            get
            {
                if (UsingKeyboardPTZ == true)
                {
                    return false;
                }
                return base.SupportsPresets;
            }
            set
            {
                base.SupportsPresets = value;
            }
        }

        /// <summary>
        /// Acts only on a change. Losing mouse PTZ turns zoom off and sets IsMultiParty;
        /// HandleMultiParty is also called directly because the IsMultiParty setter calls it only
        /// when the core's own value differs.
        /// </summary>
        private void VidyoCore_MousePTZControlUpdated(bool canMousePTZ)
        {
            if (_canMousePTZControl != canMousePTZ)
            {
                SupportsZoom = canMousePTZ;
                _canMousePTZControl = canMousePTZ;

                IsMultiParty = !canMousePTZ;
                HandleMultiParty(!canMousePTZ);

                MonitorUtilities.PushToUIThread<string>(PushMousePTZControlUpdated, "");
            }
        }

        private void PushMousePTZControlUpdated(string unused)
        {
            RaiseEvent(new RoutedEventArgs(MousePTZControlUpdatedEvent, this));
        }

        private void PushSupportsZoomUpdated(string unused)
        {
            RaiseEvent(new RoutedEventArgs(VideoDisplay.SupportsZoomUpdatedEvent, this));
        }


        #region hardware lists
        private void VidyoCore_WebcamsLoaded(SerializableDictionary<string, string> webcams)
        {
            _webcams = webcams;
            PushHardwareChange(WebcamsChangedEvent);
        }

        private void VidyoCore_MicsLoaded(SerializableDictionary<string, string> mics)
        {
            _mics = mics;
            PushHardwareChange(MicsChangedEvent);
        }

        private void VidyoCore_SpeakersLoaded(SerializableDictionary<string, string> speakers)
        {
            _speakers = speakers;
            PushHardwareChange(SpeakersChangedEvent);
        }

        /// <summary>
        /// Raises the hardware-list event directly when already on the UI thread, otherwise through
        /// a blocking Dispatcher.Invoke, so the caller waits until listeners have run.
        /// </summary>
        private void PushHardwareChange(RoutedEvent eventType)
        {
            if (Dispatcher.CheckAccess())
            {
                RaiseEvent(new RoutedEventArgs(eventType, this));
            }
            else
            {
                Dispatcher.Invoke(() =>
                {
                    RaiseEvent(new RoutedEventArgs(eventType, this));
                });
            }
        }

        #endregion hardware lists
        #region Mouse Events
        /// <summary>
        /// Records a press only for button value 1, and only when mouse PTZ is allowed and the
        /// display is loaded and draggable; any other press leaves _isMouseDown false, so later
        /// moves are not treated as drags.
        /// </summary>
        private void VidyoCore_MouseDown(uint button, int x, int y)
        {
            if (_canMousePTZControl == false || _fullyLoaded == false || IsDraggable == false)
            {
                return;
            }
            if (button == 1)
            {
                _startX = x;
                _startY = y;
                _isMouseDown = true;
            }
        }

        /// <summary>
        /// Ends a press: after a drag it stops the dynamic movement; otherwise, if mouse PTZ is
        /// allowed, the press counts as a click and the core is asked to center on the press point
        /// using the control size read on the UI thread. Both press flags are then cleared.
        /// </summary>
        private void VidyoCore_MouseUp(uint button)
        {
            if (_fullyLoaded == false || IsDraggable == false)
            {
                return;
            }

            if (button == 1)
            {
                if (_isMouseDrag == true)
                {
                    _vidyoCore.StopAnyDynamicMovement();
                }
                else if (_canMousePTZControl == true)
                {
                    Size size = Dispatcher.Invoke(() => new Size(this.ActualWidth, this.ActualHeight));
                    _vidyoCore.Center(_startX, _startY, (int)size.Width, (int)size.Height);
                }
                _isMouseDown = false;
                _isMouseDrag = false;
            }
        }


        /// <summary>
        /// Ignored until loaded. During a press, movement becomes a drag once its distance reaches
        /// DRAG_THRESHOLD, after which each move sends the offset from the press point and the
        /// control size to DynamicPanTilt. Without a press, a MouseMoveEvent is raised on the UI
        /// thread instead.
        /// </summary>
        private void VidyoCore_MouseMove(int x, int y)
        {
            if (_fullyLoaded == false)
            {
                return;
            }
            if (IsDraggable && _isMouseDown)
            {
                if (_isMouseDrag == false)
                {
                    double x2 = x - _startX;
                    double y2 = y - _startY;
                    // Squared distance is compared with the squared threshold, avoiding a square
                    // root: moving 12 across and 16 down gives 144 + 256 = 400, which equals 20
                    // squared and starts a drag.
                    if (x2 * x2 + y2 * y2 >= DRAG_THRESHOLD * DRAG_THRESHOLD)
                    {
                        _isMouseDrag = true;
                    }
                }

                if (_isMouseDrag == true)
                {
                    int deltaX = x - _startX;
                    int deltaY = y - _startY;

                    Size size = Dispatcher.Invoke(() => new Size(this.ActualWidth, this.ActualHeight));
                    int localRegionX = (int)(size.Width);
                    int localRegionY = (int)(size.Height);

                    _vidyoCore.DynamicPanTilt(deltaX, deltaY, localRegionX, localRegionY);
                }
            }
            else
            {
                // Send is the highest dispatcher priority, so the event is raised ahead of other
                // queued work.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Send, new MouseEventDelegate(SendEvent));
            }
        }

        /// <summary>
        /// The attribute lets the catch below also receive corrupted-state exceptions, which the
        /// runtime otherwise does not hand to managed catch blocks, so such a failure while raising
        /// is logged.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        private void SendEvent()
        {
            try
            {
                RaiseEvent(new RoutedEventArgs(MouseMoveEvent));
            }
            catch (Exception e)
            {
                LogMessage("Exception in " + MessageLogging.GetCallerMemberName() + ": " + e.Message, TraceEventType.Verbose);
            }
        }

        #endregion

        #endregion

        #region Public API
        #region VideoSetup

        /// <summary>
        /// Creates the Vidyo video display.
        /// </summary>
        protected override void CreateVideoDisplay()
        {
            // The _fullyLoaded check under the mutex makes repeat calls return at once, and that
            // early return still releases the mutex through finally.
            try
            {
                _videoMutex.WaitOne();
                if (_fullyLoaded)
                {
                    return;
                }
                VideoSetup();

                // ResetVideo acts only when the camera has no IP address, hiding the video and
                // showing the error text.
                ResetVideo();

                if (_toggleAudioMissed)
                {
                    ToggleAudio(_storeTransmit, _storeRecieve);
                }

                // Setting this bool at the end so if we dispose the video before .Loaded is completed, we don't try to unregister our callbacks.  (Also I don't want to deal with the try finallys)
                _fullyLoaded = true;
            }
            finally
            {
                _videoMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Builds the WPF-to-Windows Forms host tree once, then creates the core if none exists and
        /// initializes it only outside privacy mode. Success raises DisplayLoadedEvent; any
        /// exception is logged, clears HasVideo and raises ConfigErrorEvent.
        /// </summary>
        protected override void VideoSetup()
        {
            try
            {
                _videoMutex.WaitOne();

                if (_videoHost == null)
                {
                    _videoHost = new WindowsFormsHost();
                    _videoHost.LayoutError += VideoHost_LayoutError;
                    _videoHost.IsMouseDirectlyOverChanged += VideoHost_IsMouseDirectlyOverChanged;

                    if (_videoControl == null)
                    {
                        _videoPanel = new System.Windows.Forms.Panel();
                        _videoControl = new System.Windows.Forms.UserControl();
                        // The UserControl's native handle is later passed to the core's
                        // Initialize.
                        _videoPanel.Controls.Add(_videoControl);

                        if (IsMonitor == false)
                        {
                            //for pip we need to create a background, so when we zoom we hide the portion of the side by side video that gets cut out
                            _pipRect = new System.Windows.Forms.Panel();
                            _pipRect.BackColor = System.Drawing.Color.Black;

                            _videoPanel.Controls.Add(_pipRect);
                            // The cover stays behind the video control until PauseVideo brings it
                            // forward.
                            _pipRect.SendToBack();
                            _pipRectVisible = false;
                        }
                    }

                    _videoHost.Child = _videoPanel;
                    _videoHost.Background = Brushes.Gray;
                    _videoControl.Visible = true;
                    VideoScreen.Child = _videoHost;
                }

                if (_vidyoCore == null)
                {
                    CreateVidyoCore();
                    // In privacy mode the core exists but stays uninitialized until EndPrivacyMode
                    // runs on a loaded display.
                    if (_privacyON == false)
                    {
                        InitializeVidyoCore();
                    }
                }

                HasVideo = true;
                RaiseEvent(new RoutedEventArgs(VideoDisplay.DisplayLoadedEvent, this));
            }
            catch (Exception ex)
            {
                LogMessage("Exception in " + MessageLogging.GetCallerMemberName() + ": " + ex.Message, TraceEventType.Verbose);

                HasVideo = false;
                RaiseEvent(new RoutedEventArgs(VideoDisplay.ConfigErrorEvent, this));
            }
            finally
            {
                _videoMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Creates the core, assigns its callback delegates and settings, and subscribes two events
        /// that PartialDispose later unsubscribes.
        /// </summary>
        private void CreateVidyoCore()
        {
            _vidyoCore = new VidyoCore();
            _vidyoCore.CameraPositionForPresetReceived += _vidyoCore_CameraPositionForPresetReceived;

            _vidyoCore.SetPTZProperties(_patCamera);
            _vidyoCore.RemoteDeviceID = GetDeviceID();
            _vidyoCore.PartyDisconnected = VidyoCore_PartyDisconnected;
            _vidyoCore.AspectRatioChanged = VidyoCore_AspectRatioChanged;
            _vidyoCore.ConferenceActive = VidyoCore_ConferenceActive;
            _vidyoCore.PTZUpdated = VidyoCore_PTZUpdated;
            _vidyoCore.MousePTZControlUpdated = VidyoCore_MousePTZControlUpdated;
            _vidyoCore.MouseDown = VidyoCore_MouseDown;
            _vidyoCore.MouseUp = VidyoCore_MouseUp;
            _vidyoCore.MouseMove = VidyoCore_MouseMove;
            _vidyoCore.WebcamsLoadedDelegate = VidyoCore_WebcamsLoaded;
            _vidyoCore.MicsLoadedDelegate = VidyoCore_MicsLoaded;
            _vidyoCore.SpeakersLoadedDelegate = VidyoCore_SpeakersLoaded;
            _vidyoCore.ConferenceID = AdditionalData.ConferenceID;
            _vidyoCore.DebugPath = LogDirectory;

            _vidyoCore.KeyboardPTZInputReceived += _vidyoCore_KeyboardPTZInputReceived;
        }

        /// <summary>
        /// Keys reported by the core pass through the same gate as keys from the application-wide
        /// input hook.
        /// </summary>
        private void _vidyoCore_KeyboardPTZInputReceived(Key key)
        {
            KeyboardPTZ(key);
        }

        /// <summary>
        /// Runs once per core. Remote ID and extension are set only for camera type codes "8" and
        /// "9", and the core is resized before Initialize so it starts at the control's current
        /// size. A false return or any error message raises one of three events, chosen by
        /// comparing the message with resource strings. The external video ID and room ID are then
        /// copied into ReturnData and the flag is set.
        /// </summary>
        private void InitializeVidyoCore()
        {
            if (_vidyoCore != null && _vidyoCoreInitialized == false)
            {
                if (_patCamera.CoercedCameraType == "8")
                {
                    _vidyoCore.RemoteID = _patCamera.NetCred.UserName;
                    _vidyoCore.RemoteExtension = _patCamera.Extension;
                }
                else if (_patCamera.CoercedCameraType == "9")
                {
                    _vidyoCore.RemoteID = _patCamera.Extension;
                    _vidyoCore.RemoteExtension = _patCamera.Extension;
                }

                
                _vidyoCore.Resize((this.VideoScale * this.ActualWidth).WPFUnitsToPixels(), (this.VideoScale * this.ActualHeight).WPFUnitsToPixels());


                if ((_vidyoCore.Initialize(LocalCamera, AdditionalData.DisplayName, AdditionalData.UserID, _patCamera.IsMultiParty, IsMonitor,
                                    IsWatchList, _videoControl.Handle, IsVideoVisit, PausedAtStart) == false) ||
                    (string.IsNullOrWhiteSpace(_vidyoCore.ErrorMessage) == false))
                {
                    // Something went wrong, video did not initialize correctly.
                    LogMessage("Vidyo encountered an error:" + _vidyoCore.ErrorMessage, TraceEventType.Error);
                    HasVideo = false;
                    if (_vidyoCore.ErrorMessage == Properties.Resources.UnableInviteToConference)
                    {
                        RaiseEvent(new RoutedEventArgs(UnableInviteConferenceEvent, this));
                    }
                    else if (_vidyoCore.ErrorMessage == Properties.Resources.UnableToReachCamera)
                    {
                        RaiseEvent(new RoutedEventArgs(CouldNotReachCameraEvent, this));
                    }
                    else
                    {
                        RaiseEvent(new RoutedEventArgs(VideoDisplay.ConfigErrorEvent, this));
                    }

                }

                LogMessage("VidyoCore Initialized.", TraceEventType.Verbose);

                ReturnData = new VideoReturnData();
                ReturnData.ExternalID = _vidyoCore.ExternalVideoID;
                ReturnData.RoomID = _vidyoCore.RoomID.ToString();

                _vidyoCoreInitialized = true;

                // Triggers a new measure pass so MeasureOverride sizes the new core to the current
                // layout.
                InvalidateMeasure();
            }
        }

        /// <summary>
        /// Rebuilds a core dropped by PartialDispose when the display is shown again, but only
        /// after the first load. The null check is repeated under the mutex so two callers cannot
        /// both create a core. EndPrivacyMode(false) then applies the watch-list pause and stored
        /// mute to the new core, and any InitializeVidyoCore call it makes finds the core already
        /// initialized. Any exception is logged, clears HasVideo and raises ConfigErrorEvent.
        /// </summary>
        protected override void OnIsShownInViewChanged()
        {
            base.OnIsShownInViewChanged();

            if (IsShownInView)
            {
                if (_vidyoCore != null || _mainHasLoaded == false)
                {
                    return;
                }

                try
                {
                    _videoMutex.WaitOne();
                    if (_vidyoCore == null)
                    {
                        CreateVidyoCore();
                        if (_privacyON == false)
                        {
                            InitializeVidyoCore();
                            EndPrivacyMode(false);
                        }

                        // after initialization we know we are fully loaded no matter what so we can properly clean up our callbacks.
                        _fullyLoaded = true;
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("Exception in " + MessageLogging.GetCallerMemberName() + ": " + ex.Message, TraceEventType.Verbose);

                    HasVideo = false;
                    RaiseEvent(new RoutedEventArgs(VideoDisplay.ConfigErrorEvent, this));

                }
                finally
                {
                    _videoMutex.ReleaseMutex();
                }
            }

        }

        #endregion

        #region VideoControl

        //Resizes the Video to a new size without fully redrawing it.
        public override void RedrawVideo(Size size)
        {
            // Infinite sizes are ignored. Otherwise the video area is made visible, ResetVideo
            // runs if a core exists (an exception pauses per privacy), and the control, core and
            // PiP cover are sized to the given size without aspect fitting before a measure pass.
            if (double.IsPositiveInfinity(size.Height) || double.IsPositiveInfinity(size.Width))
            {
                return;
            }
            VideoScreen.Visibility = Visibility.Visible;

            if (Visibility == Visibility.Visible)
            {
                try
                {
                    if (_vidyoCore != null)
                    {
                        ResetVideo();
                    }
                }
                catch (Exception e)
                {
                    LogMessage("Exception in " + MessageLogging.GetCallerMemberName() + ": " + e.Message, TraceEventType.Verbose);
                    Pause(_privacyON);
                }
            }

            if (_videoControl != null)
            {
                _videoControl.Width = size.Width.WPFUnitsToPixels();
                _videoControl.Height = size.Height.WPFUnitsToPixels();
            }
            if (_vidyoCore != null)
            {
                _vidyoCore.Resize((this.VideoScale * size.Width).WPFUnitsToPixels(), (VideoScale * size.Height).WPFUnitsToPixels());
            }

            MovePiPRect();
            Measure(size);
        }

        /// <summary>
        /// Moves the black cover panel onto the PiP rectangle the core reports, truncating each
        /// coordinate to whole pixels; on monitor displays the panel is never created, so nothing
        /// moves.
        /// </summary>
        private void MovePiPRect()
        {
            if (_vidyoCore != null && _pipRect != null)
            {
                Rect coords = _vidyoCore.PiPCoords();
                _pipRect.Left = (int)(coords.Left);
                _pipRect.Top = (int)(coords.Top);
                _pipRect.Width = (int)(coords.Width);
                _pipRect.Height = (int)(coords.Height);
            }
        }

        /// <summary>
        /// With no camera IP address the video host is hidden and, unless CanHide, the error text
        /// shown; with an address nothing changes.
        /// </summary>
        public override void ResetVideo()
        {
            if (string.IsNullOrEmpty(_patCamera.IpAddress))
            {
                ToggleVideo(false);
                return;
            }
        }

        //Pauses or UnPauses the video call.
        public override void Pause(bool pause)
        {
            // Pausing always stops audio transmit; resuming transmits only if IsTransmitAudio is
            // set, so Pause(false) with IsTransmitAudio false still leaves transmit off.
            PauseVideo(pause);
            AudioTransmit(!pause && (IsTransmitAudio));
        }

        #endregion

        #region Video Disposal

        /// <summary>
        /// Disposes the Video.  Can do a full or partial dispose on the video.  End connection doesn't do anything.
        /// </summary>
        /// <param name="FullDispose"></param>
        /// <param name="EndConnection"></param>
        public override void DisposeDisplay(bool FullDispose, bool EndConnection)
        {
            // Holds the mutex while the core is destroyed and the host detached. PartyDisconnected
            // is cleared first, so a disconnect reported during Destroy reaches no handler here.
            // The core reference itself is kept; PartialDispose is what drops it.
            try
            {
                _videoMutex.WaitOne();
                LogMessage("Vidyo Disposing.", TraceEventType.Verbose);

                if (_vidyoCore != null)
                {
                    _vidyoCore.PartyDisconnected = null;

                    _vidyoCore.Destroy();
                }
                // Detaching errors, including a host that was never created, are logged and do not
                // stop the rest of the dispose.
                try
                {
                    VideoScreen.Child = null;
                    _videoHost.Child = null;
                }
                catch (Exception e)
                {
                    LogMessage("Exception in " + MessageLogging.GetCallerMemberName() + ": " + e.Message, TraceEventType.Verbose);
                }

                // Only a full dispose unhooks the application-wide key handler and disposes the
                // host; a partial one leaves both in place.
                if (FullDispose)
                {
                    InputManager.Current.PreProcessInput -= Current_PreProcessInput;
                }

                if (FullDispose && _videoHost != null)
                {
                    _videoHost.Dispose();
                }
            }
            finally
            {
                _videoMutex.ReleaseMutex();
            }

            // Clearing _fullyLoaded lets the next CreateVideoDisplay run setup again.
            _fullyLoaded = false;
            HasVideo = false;
        }

        /// <summary>
        /// Hiding the video shows the error text unless the display may be hidden; showing it
        /// always hides the error text.
        /// </summary>
        public void ToggleVideo(bool showVideo)
        {
            if (showVideo)
            {
                _videoHost.Visibility = Visibility.Visible;
                ErrorText.Visibility = Visibility.Hidden;
            }
            else
            {
                _videoHost.Visibility = Visibility.Hidden;
                if (CanHide == false)
                {
                    ErrorText.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Destroys and drops the core but keeps the host, so OnIsShownInViewChanged can attach a
        /// new core later; the init flag, reconnect setting and event subscriptions are cleared
        /// with it.
        /// </summary>
        public override void PartialDispose()
        {
            base.PartialDispose();

            if (_vidyoCore != null)
            {
                _vidyoCore.PartyDisconnected = null;
                _vidyoCore.Destroy();

                _vidyoCoreInitialized = false;
                _vidyoCore.Reconnect = false;
                _vidyoCore.KeyboardPTZInputReceived -= _vidyoCore_KeyboardPTZInputReceived;
                _vidyoCore.CameraPositionForPresetReceived -= _vidyoCore_CameraPositionForPresetReceived;
                _vidyoCore = null;
            }
        }

        #endregion

        #region PTZ

        /// <summary>
        /// Only records that PTZ controls were created; nothing is sent to the core.
        /// </summary>
        public override void InitPTZ()
        {
            CreatedPTZControl = true;
        }

        public override void Zoom(int amount)
        {
            _vidyoCore.DynamicZoom(amount);
        }

        public override List<Preset> GetPresets()
        {
            // Presets are stored with the VPR as opposed to using Vidyo's system, to make moving presets between VPRs easier.
            return new List<Preset>();
        }

        public override void GoToPreset(Preset preset)
        {
            _vidyoCore.GoToPreset(preset);
        }

        /// <summary>
        /// Preset creation takes two steps: the name is held in _pendingPresetName while the core
        /// is asked for the current camera position, and the reply arrives in
        /// _vidyoCore_CameraPositionForPresetReceived. A second call before the reply replaces the
        /// pending name, so only the last name gets a preset. Empty names and a missing core are
        /// ignored.
        /// </summary>
        public override void AddNewPreset(string presetName)
        {
            if (string.IsNullOrEmpty(presetName) == false && _vidyoCore != null)
            {
                _pendingPresetName = presetName;
                _vidyoCore.LoadCameraPositionForPreset();
            }
        }

        /// <summary>
        /// Takes and clears the pending name before building the preset, so a later reply without a
        /// new request is ignored; the preset with the reported pan, tilt and zoom is raised as
        /// PresetAddedEvent on the UI thread.
        /// </summary>
        private void _vidyoCore_CameraPositionForPresetReceived(Utils.CameraPosition position)
        {
            if (string.IsNullOrEmpty(_pendingPresetName) == false && position != null)
            {
                string presetName = _pendingPresetName;
                _pendingPresetName = string.Empty;

                MonitorUtilities.PushToUIThreadBI<object>((_notUsed) =>
                {
                    Preset newPreset = new Preset(presetName, new CamPosition() { Pan = position.Pan.Position, Tilt = position.Tilt.Position, Zoom = position.Zoom.Position });
                    PresetEventArgs eventArgs = new PresetEventArgs(newPreset);
                    eventArgs.RoutedEvent = VideoDisplay.PresetAddedEvent;
                    RaiseEvent(eventArgs);

                }, null);
            }
        }

        /// <summary>
        /// Only raises PresetRemovedEvent with a name-only preset; the core is not contacted.
        /// </summary>
        public override void DeletePreset(string presetName)
        {
            PresetEventArgs eventArgs = new PresetEventArgs(new Preset(presetName));
            eventArgs.RoutedEvent = VideoDisplay.PresetRemovedEvent;
            RaiseEvent(eventArgs);
        }

        #endregion

        #region IP

        /// <summary>
        /// Returns an empty string when no camera was supplied.
        /// </summary>
        public override string GetIP()
        {
            if (_patCamera == null) { return ""; }
            return _patCamera.IpAddress;
        }


        #endregion

        #region UI Controls

        /// <summary>
        /// The value is stored even without a core, and an existing core receives it immediately.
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

                if (_vidyoCore != null)
                {
                    _vidyoCore.Volume = value;
                }
            }
        }
        int _volume;

        /// <summary>
        /// Stores the flag and, only when the core's own value differs, updates the core and
        /// applies the matching multi-party settings.
        /// </summary>
        public override bool IsMultiParty
        {
            get
            {
                return _isMultiParty;
            }
            set
            {
                _isMultiParty = value;

                if (_vidyoCore != null)
                {
                    if (_vidyoCore.IsMultiParty != value)
                    {
                        _vidyoCore.IsMultiParty = value;
                        HandleMultiParty(value);
                    }
                }
            }
        }
        bool _isMultiParty;

        /// <summary>
        /// The stored value always changes, but while privacy is on an unmute is not sent to the
        /// core; EndPrivacyMode later sends the stored value.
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

                //if privacy mode is on, the user can toggle mute all they want but it will be ignored.
                if (_privacyON && value == false)
                {
                    return;
                }

                if (_vidyoCore != null)
                {
                    _vidyoCore.Mute = value;
                }
            }
        }
        bool _mute;
        
        /// <summary>
        /// Stores the flag and pushes it to the core, logging instead of throwing if that fails.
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

                try
                {
                    AudioTransmit(_transmitAudio);
                }
                catch (Exception e)
                {
                    LogMessage("Exception in " + MessageLogging.GetCallerMemberName("IsTransmitAudio") + ": " + e.Message, TraceEventType.Verbose);
                }

            }
        }
        bool _transmitAudio;

        public override bool UsesConferencing
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Entering watch-list mode pauses video and audio transmit; leaving it changes nothing
        /// here.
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
                    if (value == true)
                    {
                        Pause(true);
                    }
                }
            }
        }

        #endregion

        #region Snapshot

        /// <summary>
        /// Rect.Empty when no core exists.
        /// </summary>
        public override Rect PiPCoords
        {
            get
            {
                if (_vidyoCore != null)
                {
                    return _vidyoCore.PiPCoords();
                }
                return Rect.Empty;
            }
        }

        /// <summary>
        /// Captures the Image of the Current Video Only.  The output will be the layout of the local video, with the remote video transparent on top.
        /// This function takes a while (9ish Secs).
        /// </summary>
        /// <returns>A filename with an absolute path. </returns>
        public override string CaptureImage()
        { 
            // Returns null when no core exists.
            if (_vidyoCore != null)
            {
                //we may have our pip rectangle placed over where the pip frame is going to be so send it to the back
                if (_pipRectVisible)
                {
                    _pipRect?.SendToBack();
                }

                var output = _vidyoCore.TakeScreenShot();

                //bring it back to the front so we can see our pip frame
                if (_pipRectVisible)
                {
                    _pipRect?.BringToFront();
                }

                return output;
            }
            return null;
        }

        #endregion

        #region VideoCore Functionality

        #region Audio

        //Stops the Video from sending audio out, and stops it from recieving audio for certain.
        public override void AudioTransmit(bool Transmit)
        {
            // Ignored when no core exists; the value is not stored here, so IsTransmitAudio keeps
            // the stored setting.
            if (_vidyoCore != null)
            {
                _vidyoCore.AudioTransmit = Transmit;
            }
        }

        #region Privacy Mode

        #region Privacy Mode Stuff

        /// <summary>
        /// Signals that the video call on a Access Pod device needs to stops transmit audio and video to the remote end.
        /// </summary>
        public override void StartPrivacyMode()
        {
            // Pause(true) stops local video and audio transmit; the core is then muted directly
            // rather than through Mute, so the stored mute value survives and EndPrivacyMode can
            // restore it.
            _privacyON = true;
            Pause(_privacyON);

            if (_vidyoCore != null)
            {
                _vidyoCore.Mute = true;
            }
        }

        /// <summary>
        /// Signals that the video call on an Access Pod device has ended.  It can resume and we need to send fresh data to the remote end.
        /// This is only invoked after StartPrivacyMode.
        /// </summary>
        public override void EndPrivacyMode(bool noReconnect)
        {
            // Reinitializes only when loaded, which initializes a core that setup left
            // uninitialized because privacy was on, while an already initialized core is
            // untouched. Video resumes unless in watch-list mode, and the stored mute value is
            // sent to the core.
            _privacyON = false;

            // if our video has loaded, let's reinitialize it.
            if (_fullyLoaded)
            {
                InitializeVidyoCore();
            }
            Pause(IsWatchList);

            if (_vidyoCore != null)
            {
                _vidyoCore.Mute = Mute;
            }
        }
        #endregion

        /// <summary>
        /// Pausing stops the local video and brings the black cover panel over the PiP area;
        /// resuming sends the panel back before playing again. _pipRectVisible follows the panel
        /// for CaptureImage. Nothing happens without a core.
        /// </summary>
        public override void PauseVideo(bool Pause)
        {
            if (_vidyoCore != null)
            {
                if (Pause == true)
                {
                    _vidyoCore.PauseLocalVideo();

                    _pipRect?.BringToFront();
                    _pipRectVisible = true;
                }
                else
                {
                    _pipRect?.SendToBack();
                    _pipRectVisible = false;

                    _vidyoCore.PlayLocalVideo();
                }
            }
        }
        #endregion

        #endregion

        #region multi-party

        /// <summary>
        /// handle multiparty settings changes in this class
        /// </summary>
        /// <param name="isMultiPartyOn"></param>
        public override void HandleMultiParty(bool isMultiPartyOn)
        {
            // Multi-party turns PiP off and clears the preferred participant; single-party turns
            // PiP back on and resets the aspect ratio. Both then pass the mode to the core's
            // configuration.
            if (_vidyoCore != null)
            {
                if (isMultiPartyOn == true)
                {
                    //optimized video settings for Multi Party calls
                    _vidyoCore.PipEnabled = false;
                    _vidyoCore.DisablePreferredParticpant();
                    _vidyoCore.SetConfigurationsForMultiParty(isMultiPartyOn);
                }
                else // isMultiPartyOFF
                {
                    _vidyoCore.PipEnabled = true;
                    _vidyoCore.ResetAspectRatio();
                    _vidyoCore.SetConfigurationsForMultiParty(isMultiPartyOn);
                }
            }
        }

        #endregion

        #region Device Lists

        /// <summary>
        /// Null until the core reports the matching list.
        /// </summary>
        public override SerializableDictionary<string, string> Webcams
        {
            get { return _webcams; }
        }

        public override SerializableDictionary<string, string> Mics 
        {
                get { return _mics; }
        }

        public override SerializableDictionary<string, string> Speakers
        {
            get { return _speakers; }
        }

        /// <summary>
        /// for Vidyo, key is ID of device, name is name of device
        /// </summary>
        /// <param name="key"></param>
        /// <param name="name"></param>
        public override void SetWebcam(string key, string name)
        {
            // Only the device key reaches the core; the name is not used, and the call is skipped
            // when no core exists.
            _vidyoCore?.SetWebcam(key);
        }

        public override void SetMic(string key, string name)
        {
            _vidyoCore?.SetMic(key);
        }

        public override void SetSpeaker(string key, string name)
        {
            _vidyoCore?.SetSpeaker(key);
        }

        #endregion

        public override void ToggleAudio(bool Transmit, bool Recieve)
        { 
        }

        public override void SendDoorbell()
        {
           
        }

        public override void EndControlInit()
        {
         
        }

        #endregion

        #endregion
    }
}
