/*
 * Hosts a video feed drawn by a separate child executable inside a WPF element. The child's
 * top-level window is reparented into a Windows Forms panel held by a WindowsFormsHost, restyled
 * as a borderless maximized window and moved to follow WPF measure and arrange. A
 * ServerProcessManager starts the child, carries serialized VideoExecutableMessage commands both
 * ways, and raises its message and disconnect events on a dedicated background dispatcher thread;
 * the handlers push that work back to the UI thread. Most public members store a value locally and
 * forward a command, and commands are dropped while the manager is not connected. After an
 * unexpected disconnect the child is relaunched, and the next unexpected disconnect raises
 * VideoLoadFailed instead; a full dispose asks the child to disconnect and waits for its
 * acknowledgement.
 */
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using WForm = System.Windows.Forms;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Interaction logic for ExternalVideoDisplay.xaml
    /// </summary>
    internal partial class ExternalVideoDisplay : VideoDisplay
    {
        #region External calls
        /// <summary>
        /// Win32 call that makes the child process's top-level window a child of the host panel's
        /// native handle, so it draws inside this control.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetParent")]
        private static extern IntPtr SetParent(IntPtr hWnd, IntPtr hWndParent);

        /// <summary>
        /// Writes a window attribute; here it is used only with GWL_STYLE to replace the child
        /// window's style bits.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Reads the current style bits so TryCreateVideoProcess can change single flags and keep
        /// the rest.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Positions and sizes the reparented child window in pixels relative to its new parent;
        /// the final true repaints it.
        /// </summary>
        [DllImport("user32", EntryPoint = "MoveWindow")]
        private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);

        /// <summary>
        /// Named Win32 constants; GWL_STYLE selects the style word, and the WS_ values are single
        /// bits set or cleared in that word.
        /// </summary>
        private const int SWP_NOZORDER = 4;
        private const int SWP_NOACTIVATE = 16;
        private const int GWL_STYLE = -16;
        private const int WS_CAPTION = 12582912;
        private const int WS_CHILD = 1073741824;
        private const int WS_MAXIMIZE = 16777216;
        private const int WS_SIZEBOX = 262144; // THICKFRAME
        private const int WS_VSCROLL = 2097152;
        private const int WS_HSCROLL = 1048576;
        /// <summary>
        /// Values compared with _patCamera.CoercedCameraType; CAMERATYPE_WEBVIEW skips the WS_CHILD
        /// style bit, and CAMERATYPE_VIDYO enables keyboard PTZ forwarding.
        /// </summary>
        private const string CAMERATYPE_WEBVIEW = "10";
        private const string CAMERATYPE_VIDYO = "8";
        #endregion

        #region Private Data

        /// <summary>
        /// Holds a WinForms Panel whose native handle becomes the parent of the child window; it is
        /// placed into VideoScreen only when the child reports DisplayLoaded.
        /// </summary>
        private WForm.Integration.WindowsFormsHost? _videoHost = null;
        /// <summary>
        /// Non-null from process launch until Disconnect clears it; TryCreateVideoProcess starts a
        /// new process only when it is null.
        /// </summary>
        private ServerProcessManager? _processManager = null;
        /// <summary>
        /// Child process obtained from the manager, used for its MainWindowHandle when reparenting
        /// and resizing.
        /// </summary>
        private Process? _videoProcess = null;

        /// <summary>
        /// Local copy of the camera presets, filled by a GetPresets message and edited in place by
        /// the preset methods; read only while StoresPresets is true.
        /// </summary>
        private List<Preset>? _presetList = null;
        /// <summary>
        /// Set after the first setup so a later Loaded event does not launch a second child.
        /// </summary>
        private bool _fullyLoaded;
        /// <summary>
        /// Kept locally so the current privacy state goes to a relaunched child in its startup
        /// data.
        /// </summary>
        private bool _privacyOn = false;
        /// <summary>
        /// Set by a full dispose before the child is told to disconnect, so the Disconnect handler
        /// logs a normal close instead of relaunching.
        /// </summary>
        private bool _isDisconnecting = false;
        /// <summary>
        /// True only while Disconnect runs a relaunch through VideoSetup; a disconnect that arrives
        /// in that window is reported as VideoDisconnected.
        /// </summary>
        private bool _isReconnecting = false;
        /// <summary>
        /// Counts relaunches: at 0 an unexpected disconnect relaunches, at 1 the next one raises
        /// VideoLoadFailed and resets it to 0.
        /// </summary>
        private int _processRestartAttempts = 0;

        /// <summary>
        /// Device lists as last reported by the child; null until the first update message, and
        /// EndPrivacyMode re-announces only the lists that are non-null.
        /// </summary>
        private SerializableDictionary<string, string>? _webcams = null;
        private SerializableDictionary<string, string>? _mics = null;
        private SerializableDictionary<string, string>? _speakers = null;

        /// <summary>
        /// Records a doorbell requested before the child was connected; VideoSetup sends it once
        /// the startup info is out.
        /// </summary>
        private bool _sendDoorbellAfterConnected = false;

        /// <summary>
        /// Null means no explicit value yet, and the getter then falls back to SupportsZoom.
        /// </summary>
        private bool? _isMousePTZEnabled = null;

        /// <summary>
        /// Width divided by height as reported by the child; 0 until the first AspectRatioChanged
        /// message.
        /// </summary>
        private double _aspectRatio = 0;
        /// <summary>
        /// These fields keep the last value set; Volume and TransmitVolume reach the child only
        /// when set while connected, because the startup data carries Mute and IsTransmitAudio but
        /// no volumes.
        /// </summary>
        private int _volume = 0;
        private int _transmitVolume = 0;
        private bool _mute = false;
        private bool _transmitAudio = false;

        /// <summary>
        /// Created on first use; it clears IsMovingToAnotherParent three seconds after it was set.
        /// </summary>
        private DispatcherTimer? _IsMovingToAnotherParentTimer = null;

        /// <summary>
        /// Thread that handles events from monitor.
        /// </summary>
        private System.Threading.Thread? _eventThread = null;

        #endregion

        #region Public Data

        public override bool IsMousePTZEnabled
        {
            get
            {
                // Example: with no explicit value and SupportsZoom true, mouse PTZ reports as
                // enabled.
                return _isMousePTZEnabled ?? SupportsZoom;
            }
            set
            {
                _isMousePTZEnabled = value;
            }
        }

        public override double AspectRatio => _aspectRatio;

        public override int Volume
        {
            get
            {
                return _volume;
            }
            set
            {
                _volume = value;
                // The field changes even when the child is not connected, because
                // SendMessageToProcess silently drops the command in that case.
                SendMessageToProcess(VideoExecutableCommand.SetVolume, _volume);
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
                SendMessageToProcess(VideoExecutableCommand.SetTransmitVolume, _transmitVolume);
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
                SendMessageToProcess(VideoExecutableCommand.SetMute, _mute);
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
                SendMessageToProcess(VideoExecutableCommand.SetIsTransmitAudio, _transmitAudio);
            }
        }

        public override bool IsMovingToAnotherParent
        {
            get
            {
                return base.IsMovingToAnotherParent;
            }
            set
            {
                // Only a real change is forwarded, so setting the same value twice neither resends
                // the command nor restarts the timer.
                if (base.IsMovingToAnotherParent != value)
                {
                    base.IsMovingToAnotherParent = value;
                    SendMessageToProcess(VideoExecutableCommand.SetIsMovingToAnotherParent, IsMovingToAnotherParent);

                    // Setting true starts, or restarts, the three-second timer; setting false
                    // stops it, so the flag never stays true longer than one interval without
                    // being set again.
                    if (IsMovingToAnotherParent)
                    {
                        if (_IsMovingToAnotherParentTimer == null)
                        {
                            _IsMovingToAnotherParentTimer = new DispatcherTimer();
                            _IsMovingToAnotherParentTimer.Interval = TimeSpan.FromSeconds(3);
                            _IsMovingToAnotherParentTimer.Tick += _IsMovingToAnotherParentTimer_Tick;
                        }

                        _IsMovingToAnotherParentTimer.Start();
                    }
                    else
                    {
                        _IsMovingToAnotherParentTimer?.Stop();
                    }
                }
            }
        }

        /// <summary>
        /// Stops first so the tick fires once, then assigns false through the property, which also
        /// tells the child the move is over.
        /// </summary>
        private void _IsMovingToAnotherParentTimer_Tick(object sender, EventArgs e)
        {
            _IsMovingToAnotherParentTimer?.Stop();
            IsMovingToAnotherParent = false;
        }

        public override bool IsDraggable
        {
            get
            {
                return base.IsDraggable;
            }
            set
            {
                // The base value is set first so the command carries the stored value that the
                // getter returns.
                base.IsDraggable = value;
                SendMessageToProcess(VideoExecutableCommand.SetIsDraggable, IsDraggable);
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
                base.IsWatchList = value;
                SendMessageToProcess(VideoExecutableCommand.SetIsWatchList, IsWatchList);
            }
        }

        public override bool LowBandwidthMode
        {
            get => base.LowBandwidthMode;
            set
            {
                base.LowBandwidthMode = value;
                SendMessageToProcess(VideoExecutableCommand.SetLowBandwidthMode, LowBandwidthMode);
            }
        }

        public override SerializableDictionary<string, string>? Webcams => _webcams;

        public override SerializableDictionary<string, string>? Mics => _mics;

        public override SerializableDictionary<string, string>? Speakers => _speakers;

        #endregion
        /// <summary>
        /// Initialize known extension with an individual video display
        /// </summary>
        static ExternalVideoDisplay()
        {
            // Registers this type once in the shared HasExtVideo table with false; the dictionary
            // is created if no other display type has made it yet.
            if (VideoDisplay.HasExtVideo == null)
                VideoDisplay.HasExtVideo = new Dictionary<Type, bool>();

            if (!VideoDisplay.HasExtVideo.ContainsKey(typeof(ExternalVideoDisplay)))
                VideoDisplay.HasExtVideo.Add(typeof(ExternalVideoDisplay), false);
        }

        /// <summary>
        /// Completed when the child answers the Disconnect command; a full DisposeDisplay blocks on
        /// this task so the child's closing messages are handled before teardown goes on.
        /// </summary>
        private TaskCompletionSource<bool> isProcessManagerDisconnected = new TaskCompletionSource<bool>();

        /// <summary>
        /// Builds default state, then hooks application-wide input preprocessing; that handler
        /// stays attached until a full DisposeDisplay removes it.
        /// </summary>
        public ExternalVideoDisplay()
        {
            InitializeComponent();
            InitVariables();
            // SendKeystrokeForVidyo event does not bubble up because external video control is not in logical tree, so we need to register for the preview event 
            InputManager.Current.PreProcessInput += Current_PreProcessInput;
        }

        /// <summary>
        /// Sees every key-down routed through the application's input manager, whichever element
        /// has focus.
        /// </summary>
        private void Current_PreProcessInput(object sender, PreProcessInputEventArgs e)
        {
            // Only the KeyDownEvent stage of a pressed key is handled, so each press is forwarded
            // once and key releases are ignored.
            if (e.StagingItem.Input is KeyEventArgs keyArgs && keyArgs.IsDown && keyArgs.RoutedEvent == Keyboard.KeyDownEvent)
            {
                // Only these keys are forwarded to Vidyo.
                if (keyArgs.Key == Key.Down || keyArgs.Key == Key.Up || keyArgs.Key == Key.Left || keyArgs.Key == Key.Right
                    || keyArgs.Key == Key.Add || keyArgs.Key == Key.Subtract)
                {
                    MessageLogging.Log("Input at ICUMonitor.exe received: " + keyArgs.Key.ToString());
                    SendKeyboardPTZForVidyo(keyArgs.Key);
                }
            }
        }

        /// <summary>
        /// Arrow, Add and Subtract keys become a KeyboardPTZControl command only when the patient
        /// camera type is CAMERATYPE_VIDYO and the manager is connected; in every other case the
        /// key is ignored here.
        /// </summary>
        private void SendKeyboardPTZForVidyo(Key key)
        {
            /*
             * Check the following conditions :
             * 1. The Current PatCamera is Vidyo Camera
             * 2. The VidyoChild process is ready to receive keystrokes                    
             */
            if (_patCamera != null && _patCamera.CoercedCameraType == CAMERATYPE_VIDYO && (_processManager is not null && _processManager.Status == ProcessManagerState.Connected))
            {
                SendMessageToProcess(VideoExecutableCommand.KeyboardPTZControl, key);
            }
        }

        /// <summary>
        /// Chained constructors run the parameterless setup first, then store the camera and, in
        /// the next overload, the screen identifier.
        /// </summary>
        public ExternalVideoDisplay(VDCamera cam)
            : this()
        {
            _patCamera = cam;
        }

        public ExternalVideoDisplay(VDCamera cam, string screenIdentifier) :
            this(cam)
        {
            _screenIdentifier = screenIdentifier;
        }

        /// <summary>
        /// Defaults for a new display; HasVideo stays false until the child reports DisplayLoaded.
        /// </summary>
        private void InitVariables()
        {
            IsDraggable = true;
            ShowPiPTag = true;
            CanHide = false;
            AutoShow = true;
            SupportsAudio = true;
            NoMouseEvents = false;
            InitializeComponent();
            HasVideo = false;

            HasExternalVideo = false;
        }

        /// <summary>
        /// Called from Main_Loaded; the _fullyLoaded guard means a later Loaded event does nothing.
        /// </summary>
        protected override void CreateVideoDisplay()
        {
            if (_fullyLoaded)
                return;
            VideoSetup();
            _fullyLoaded = true;
        }

        /// <summary>
        /// Creates the host and panel at most once, since Disconnect reuses this method to relaunch
        /// the child into the same panel. On success it sends startup info and then any pending
        /// doorbell; on failure or exception it clears HasVideo and raises ConfigErrorEvent.
        /// </summary>
        protected override void VideoSetup()
        {
            try
            {
                if (_videoHost == null)
                {
                    _videoHost = new WForm.Integration.WindowsFormsHost();
                    _videoHost.LayoutError += VideoHost_LayoutError;
                    _videoHost.Child = new WForm.Panel();
                }

                if (TryCreateVideoProcess())
                {
                    SendStartupInfo();
                    // The flag is cleared before SendDoorbell so a doorbell deferred again by that
                    // call is not lost.
                    if (_sendDoorbellAfterConnected)
                    {
                        _sendDoorbellAfterConnected = false;
                        SendDoorbell();
                    }
                }
                else
                {
                    HasVideo = false;
                    RaiseEvent(new RoutedEventArgs(ConfigErrorEvent, this));
                }
            }
            catch (Exception ex)
            {
                MessageLogging.Log("Exception in ExternalVideoDisplay.VideoSetup: " + ex.Message, "", System.Diagnostics.TraceEventType.Error);
                HasVideo = false;
                RaiseEvent(new RoutedEventArgs(ConfigErrorEvent, this));
            }
        }

        /// <summary>
        /// Runs a dispatcher loop on the background thread so ServerProcessManager can raise its
        /// events there; the loop ends when Disconnect calls InvokeShutdown.
        /// </summary>
        private void RunEventThread()
        {
            Dispatcher.Run();
        }

        /// <summary>
        /// Tries to create the child process to display the video.
        /// </summary>
        /// <returns>False if the video process was created but has no main window.</returns>
        private bool TryCreateVideoProcess()
        {
            // A launch happens only when the host panel exists and no manager is active; otherwise
            // the result reflects the process that already exists.
            if (_videoHost?.Child != null && _processManager == null)
            {
                // The window active before launch is reactivated at the end, so focus returns to
                // it after the child window has been created.
                var currentWindow = GetActiveWindow();

                // The event thread is created once per connection and cleared in Disconnect, so a
                // relaunch starts a new one.
                if (_eventThread == null)
                {
                    _eventThread = new Thread(RunEventThread);
                    _eventThread.Name = "EventThread";
                    _eventThread.IsBackground = true;
                    _eventThread.Start();
                    // Dispatcher.Run creates the thread's dispatcher asynchronously; polling every
                    // 20 ms makes sure Dispatcher.FromThread is non-null before it is passed to
                    // Initialize.
                    while (Dispatcher.FromThread(_eventThread) == null)
                    {
                        System.Threading.Thread.Sleep(20);
                    }
                }

                // Both handlers are attached before Connect so no message or disconnect is missed;
                // Disconnect detaches them.
                _processManager = new ServerProcessManager();
                _processManager.NewMessageReceived += _processManager_NewMessageReceived;
                _processManager.Disconnected += _processManager_Disconnected;

                // The child is launched from the application's base directory with redirected
                // output. Heartbeats go every second, ten seconds without contact counts as a
                // disconnect, and the message buffer is 65535 bytes.
                _processManager.Initialize(new ServerProcessManager.ServerProcessManagerInitializationArgs()
                {
                    StartInfo = new ProcessStartInfo() { FileName = AppDomain.CurrentDomain.BaseDirectory + "\\EpicVideoChild.exe", UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true },
                    HeartbeatInterval = new TimeSpan(0, 0, 1),
                    DisconnectThreshold = new TimeSpan(0, 0, 10),
                    DispatcherToReceiveEventsOn = Dispatcher.FromThread(_eventThread),
                    MessageBufferSize = 65535
                });

                _processManager.Connect();
                _videoProcess = _processManager.ClientProcess;

                // Set the monitor process as the parent of the video process
                if (_videoProcess != null)
                {
                    // Waits for the child's message loop before looking for its window handle.
                    _videoProcess.WaitForInputIdle();

                    // Polls every 10 ms for up to ten seconds; if the handle is still zero, the
                    // method returns false and VideoSetup raises ConfigErrorEvent.
                    Stopwatch sw = Stopwatch.StartNew();
                    // When the video process is proved idle, there is no guarantee that the main window handle is populated, as the window itself has not been created yet
                    while (_videoProcess.MainWindowHandle == IntPtr.Zero && sw.Elapsed < TimeSpan.FromSeconds(10))
                        Thread.Sleep(10);

                    if (_videoProcess.MainWindowHandle != IntPtr.Zero)
                    {
                        // Reparents the child window into the WinForms panel so it moves and clips
                        // with this control.
                        SetParent(_videoProcess.MainWindowHandle, _videoHost.Child.Handle);

                        //Start with this line and add whichever are missed
                        int x = GetWindowLong(_videoProcess.MainWindowHandle, GWL_STYLE);

                        // Style edits: add maximize, add child unless the camera type is
                        // CAMERATYPE_WEBVIEW, and clear caption, sizing frame and both scroll
                        // bars, so only the video surface shows.
                        x = x | WS_MAXIMIZE;
                        // Don't add the WS_CHILD flag if webview is being used, since it will throw an exception
                        if (_patCamera?.CoercedCameraType != CAMERATYPE_WEBVIEW)
                        {
                            x = x | WS_CHILD;
                        }
                        x = x & ~(WS_CAPTION);
                        x = x & ~(WS_SIZEBOX);
                        x = x & ~(WS_HSCROLL);
                        x = x & ~(WS_VSCROLL);

                        SetWindowLong(_videoProcess.MainWindowHandle, GWL_STYLE, x);
                        // Sizes the window to VideoScreen's current render size at once, before
                        // any layout pass runs.
                        ResizeVideoProcess(VideoScreen.RenderSize);

                        //This is to try to get the video display to be the right size on startup, so it looks prettier than popping in and out
                        RaiseEvent(new RoutedEventArgs(AspectRatioChangedEvent, this));
                    }
                }

                currentWindow?.Activate();
            }

            if (_videoProcess != null && _videoProcess.MainWindowHandle != IntPtr.Zero)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the first window of the application whose IsActive is true, or null when none is
        /// active.
        /// </summary>
        private Window? GetActiveWindow()
        {
            foreach (Window window in Application.Current.Windows)
            {
                if (window.IsActive)
                    return window;
            }
            return null;
        }

        /// <summary>
        /// Sends video related commands to the video child process.
        /// </summary>
        private void SendStartupInfo()
        {
            // Gathers current local settings, including values changed before the child was
            // connected, into one object so a new or relaunched child starts in the same state.
            VideoStartupData data = new()
            {
                LocalUIEnabled = LocalUIEnabled,
                AdditionalData = AdditionalData,
                LogDirectory = LogDirectory,
                IsMonitor = IsMonitor,
                IsWatchList = IsWatchList,
                Mute = Mute,
                IsTransmitAudio = IsTransmitAudio,
                CanHide = CanHide,
                AutoShow = AutoShow,
                VideoKey = VideoKey,
                IsRemote = IsRemote,
                PrivacyOn = _privacyOn,
                ExtraDelayBeforeRetryingStreams = VideoChildHelpers.AllowedStreamChecksBeforeRetrying,
                LogVerbosity = MessageLogging.Verbosity,
                LogDetail = MessageLogging.Detail,
                LogFilter = MessageLogging.LogFilter,
                KeystrokeLoginSettings = XMLSerializableBarcodeSettings.ImportSettings(AppShell.App?.CurrentKeystrokeDeviceSettings),
                IsLoggingEnabled = MessageLogging.IsLoggingEnabled,
                UseKeyboardPTZ = VideoChildHelpers.UseKeyboardPTZForVidyo,
                VidyoLogSizeBytes = VideoChildHelpers.VidyoClientLogSizeBytes,
                LowBandwidthMode = LowBandwidthMode
            };

            // Order matters to the child: renderer choice and patient camera first, the local
            // camera only when one is set, and StartupData last.
            SendMessageToProcess(VideoExecutableCommand.SetRendererForAxis, VideoChildHelpers.UseWMPRendererForAxisVideo);
            SendMessageToProcess(VideoExecutableCommand.PatCamera, _patCamera);

            if (LocalCamera != null)
            {
                SendMessageToProcess(VideoExecutableCommand.LocalCamera, LocalCamera);
            }

            SendMessageToProcess(VideoExecutableCommand.StartupData, data);
        }

        /// <summary>
        /// Loaded can fire more than once, but CreateVideoDisplay sets the display up only the
        /// first time.
        /// </summary>
        protected override void Main_Loaded(object sender, RoutedEventArgs e)
        {
            CreateVideoDisplay();
        }

        /// <summary>
        /// Left empty, so unloading keeps the child process and host alive; teardown goes only
        /// through DisposeDisplay.
        /// </summary>
        protected override void VideoDisplay_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Marks layout exceptions from the WindowsFormsHost as handled so they are not thrown into
        /// WPF layout.
        /// </summary>
        private void VideoHost_LayoutError(object sender, WForm.Integration.LayoutExceptionEventArgs e)
        {
            //Oddly on 4.0, there's a layout exception happening that's just not a problem in 3.72, so I'm just
            //suppressing it for now
            e.ThrowException = false;
        }

        /// <summary>
        /// Runs on the event thread when it is named EventThread and an application exists, and is
        /// then posted to the UI thread; otherwise Disconnect runs directly and its exceptions are
        /// logged.
        /// </summary>
        private void _processManager_Disconnected()
        {
            if (System.Threading.Thread.CurrentThread.Name == "EventThread" && System.Windows.Application.Current != null)
                MonitorUtilities.PushToUIThreadBI(Disconnect, String.Empty);          // Called on the EventLoopThread. Need to post to the UI thread.
            else
            {
                try
                {
                    Disconnect(String.Empty);                           // Called on the UI thread.
                }
                catch (Exception ex)
                {
                    LogMessage("Could not process disconnect event from ProcessManager on background thread. Exception: " + ex.Message, TraceEventType.Error);
                }
            }
        }

        /// <summary>
        /// Releases the process and manager references, detaches the handlers and shuts down the
        /// event thread's dispatcher, then decides what to do from the flags. A dispose-requested
        /// close is only logged; a disconnect during a relaunch raises VideoDisconnected; the first
        /// other disconnect relaunches through VideoSetup; the next raises VideoLoadFailed.
        /// </summary>
        private void Disconnect(string msg)
        {
            if (_videoProcess != null)
            {
                _videoProcess = null;
            }
            if (_processManager != null)
            {
                /* Remove subscribers to events */
                _processManager.NewMessageReceived -= _processManager_NewMessageReceived;
                _processManager.Disconnected -= _processManager_Disconnected;
                _processManager = null;
            }
            if (_eventThread != null)
            {
                var dispatcher = Dispatcher.FromThread(_eventThread);
                // Shutdown is requested only once, since a dispatcher already shutting down or
                // shut down is skipped.
                if (dispatcher != null && !dispatcher.HasShutdownFinished && !dispatcher.HasShutdownStarted)
                {
                    try
                    {
                        dispatcher.InvokeShutdown();
                    }
                    catch (Exception ex)
                    {
                        MessageLogging.Log("Failed to close down event thread for video: " + ex.Message, System.Diagnostics.TraceEventType.Error);
                    }
                }
                _eventThread = null;
            }
            if (_isDisconnecting)
            {
                LogMessage("Child process closed normally.", TraceEventType.Verbose);
            }
            else if (_isReconnecting)
            {
                LogMessage("Child process stopped responding.", TraceEventType.Error);
                HasVideo = false;
                RaiseEvent(new RoutedEventArgs(VideoDisconnectedEvent, this));
                _isReconnecting = false;
            }
            else
            {
                // Example: the child dies with the counter at 0, so it is relaunched and the
                // counter becomes 1; when it dies again, VideoLoadFailed is raised and the counter
                // goes back to 0.
                if (_processRestartAttempts > 0)
                {
                    RaiseEvent(new RoutedEventArgs(VideoLoadFailedEvent, this));
                    _processRestartAttempts = 0;
                }
                else
                {
                    LogMessage("Attempting to relaunch child process.", TraceEventType.Error);
                    _isReconnecting = true;
                    VideoSetup();
                    _processRestartAttempts++;
                    _isReconnecting = false;
                }
            }
            // Cleared on every path so a later unexpected disconnect is not mistaken for a
            // requested one.
            _isDisconnecting = false;
        }

        /// <summary>
        /// Marshals incoming messages the same way as disconnects: posted to the UI thread from
        /// EventThread, otherwise processed at once with errors logged.
        /// </summary>
        private void _processManager_NewMessageReceived(string messageText)
        {
            if (System.Threading.Thread.CurrentThread.Name == "EventThread" && System.Windows.Application.Current != null)
                MonitorUtilities.PushToUIThreadBI(ProcessMessage, messageText);          // Called on the EventLoopThread. Need to post to the UI thread
            else
            {
                try
                {
                    ProcessMessage(messageText);                                         // Called on the UI thread.
                }
                catch (Exception ex)
                {
                    LogMessage("Could not process message on background thread. Exception: " + ex.Message + "\nMessage: " + messageText, TraceEventType.Error);
                }
            }
        }


        /// <summary>
        /// Parses the message text, then either stores data the child reported and raises the
        /// matching routed event, or just relays the child's notification as an event.
        /// </summary>
        private void ProcessMessage(string messageText)
        {
            VideoExecutableMessage message = new VideoExecutableMessage(messageText);
            switch (message.CommandID)
            {
                case VideoExecutableCommand.GetStoresPresets:
                    StoresPresets = message.ToObject<bool>();
                    break;

                case VideoExecutableCommand.GetPresets:
                    _presetList = message.ToObject<List<Preset>>();
                    break;

                case VideoExecutableCommand.GetSupportsPresets:
                    SupportsPresets = message.ToObject<bool>();
                    RaiseEvent(new RoutedEventArgs(PTZUpdatedEvent, this));
                    break;

                case VideoExecutableCommand.GetSupportsZoom:
                    SupportsZoom = message.ToObject<bool>();
                    RaiseEvent(new RoutedEventArgs(PTZUpdatedEvent, this));
                    break;

                case VideoExecutableCommand.ConfigError:
                    RaiseEvent(new RoutedEventArgs(ConfigErrorEvent, this));
                    break;

                case VideoExecutableCommand.StreamFailed:
                    RaiseEvent(new RoutedEventArgs(StreamFailedEvent, this));
                    break;

                case VideoExecutableCommand.VideoLoadFailed:
                    RaiseEvent(new RoutedEventArgs(VideoLoadFailedEvent, this));
                    break;

                // The host goes into VideoScreen only here, so the reparented window stays out of
                // the visual tree until the child says it has drawn.
                case VideoExecutableCommand.DisplayLoaded:
                    HasVideo = true;
                    VideoScreen.Child = _videoHost;
                    RaiseEvent(new RoutedEventArgs(DisplayLoadedEvent, this));
                    break;

                case VideoExecutableCommand.CameraRequested:
                    RaiseEvent(new RoutedEventArgs(RequestCameraEvent, this));
                    break;

                case VideoExecutableCommand.VideoDisconnected:
                    RaiseEvent(new RoutedEventArgs(VideoDisconnectedEvent, this));
                    break;

                case VideoExecutableCommand.AudioError:
                    VideoEventArgs audioErr = new VideoEventArgs(AudioErrorEvent, this);
                    audioErr.EventCode = message.ToObject<ErrorEvent>();
                    RaiseEvent(audioErr);
                    break;

                case VideoExecutableCommand.DoorbellError:
                    RaiseEvent(new RoutedEventArgs(DoorbellErrorEvent, this));
                    break;

                case VideoExecutableCommand.DoorbellFinished:
                    RaiseDoorbellFinished();
                    break;

                case VideoExecutableCommand.MouseMove:
                    RaiseEvent(new RoutedEventArgs(MouseMoveEvent, this));
                    break;

                // InvalidateMeasure makes MeasureOverride run again, so GetDesiredVideoSize uses
                // the new ratio.
                case VideoExecutableCommand.AspectRatioChanged:
                    _aspectRatio = message.ToObject<double>();
                    InvalidateMeasure();
                    RaiseEvent(new RoutedEventArgs(AspectRatioChangedEvent, this));
                    break;

                case VideoExecutableCommand.PartyDisconnected:
                    RaiseEvent(new RoutedEventArgs(PartyDisconnectedEvent, this));
                    break;
                // UpdatePreset changes only the position of a preset already in the local list by
                // that name; it does not add a missing one.
                case VideoExecutableCommand.PresetAdded:
                    Preset newPreset = message.ToObject<Preset>();
                    UpdatePreset(newPreset);
                    PresetEventArgs arg1 = new PresetEventArgs(newPreset);
                    arg1.RoutedEvent = PresetAddedEvent;
                    RaiseEvent(arg1);
                    break;
                case VideoExecutableCommand.PresetRemoved:
                    Preset removedPreset = message.ToObject<Preset>();
                    PresetEventArgs arg2 = new PresetEventArgs(removedPreset);
                    arg2.RoutedEvent = PresetRemovedEvent;
                    RaiseEvent(arg2);
                    break;
                case VideoExecutableCommand.PTZUpdated:
                    SupportsPresets = message.ToObject<bool>();
                    RaiseEvent(new RoutedEventArgs(PTZUpdatedEvent, this));
                    break;
                case VideoExecutableCommand.MousePTZControlUpdated:
                    IsMousePTZEnabled = message.ToObject<bool>();
                    RaiseEvent(new RoutedEventArgs(MousePTZControlUpdatedEvent, this));
                    break;
                case VideoExecutableCommand.SupportsZoomUpdated:
                    SupportsZoom = message.ToObject<bool>();
                    RaiseEvent(new RoutedEventArgs(SupportsZoomUpdatedEvent, this));
                    break;
                // The child's reply to the Disconnect command sent by a full DisposeDisplay; the
                // manager is closed if still connected, and completing the task releases the
                // waiting dispose.
                case VideoExecutableCommand.Disconnect:
                    if (_processManager.Status == ProcessManagerState.Connected)
                        _processManager.Disconnect();

                    isProcessManagerDisconnected.SetResult(true);
                    break;
                case VideoExecutableCommand.WebcamsUpdated:
                    _webcams = message.ToObject<SerializableDictionary<string, string>>();
                    RaiseEvent(new RoutedEventArgs(WebcamsChangedEvent, this));
                    break;
                case VideoExecutableCommand.MicsUpdated:
                    _mics = message.ToObject<SerializableDictionary<string, string>>();
                    RaiseEvent(new RoutedEventArgs(MicsChangedEvent, this));
                    break;
                case VideoExecutableCommand.SpeakersUpdated:
                    _speakers = message.ToObject<SerializableDictionary<string, string>>();
                    RaiseEvent(new RoutedEventArgs(SpeakersChangedEvent, this));
                    break;
                case VideoExecutableCommand.UnableInviteConference:
                    RaiseEvent(new RoutedEventArgs(UnableInviteConferenceEvent, this));
                    break;
                case VideoExecutableCommand.CouldNotReachCamera:
                    RaiseEvent(new RoutedEventArgs(CouldNotReachCameraEvent, this));
                    break;
                // Scanned keystrokes seen by the child window are passed to the application's
                // keystroke handler, if one is set.
                case VideoExecutableCommand.ReceivedKeystrokeScan:
                    MessageLogging.Log("Keystrokes received from external video process: " + message.ToObject<string>(), System.Diagnostics.TraceEventType.Verbose);
                    AppShell.App?.HandleKeystrokeInput?.Invoke(message.ToObject<string>());
                    break;
                case VideoExecutableCommand.GetFDICameraFromServer:
                    RaiseEvent(new RoutedEventArgs(GetFDICameraFromServerEvent, this));
                    break;
                // Text from the child's log is written to this process's log, minus trailing
                // newlines.
                case VideoExecutableCommand.LogMessages:
                    MessageLogging.LogLiteralMessage(message.ToObject<string>().TrimEnd('\n'), false);
                    break;
                default:
                    LogMessage("Unrecognized commandID: " + message.CommandID.ToString() + "  XML string: " + messageText, TraceEventType.Warning);
                    break;
            }
        }

        /// <summary>
        /// Moves the child window to the aspect-fitted size only when both dimensions are positive;
        /// if that throws, the element is arranged at zero size and the error is logged.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            try
            {
                if (MonitorUtilities.XGreaterThanY(finalSize.Height, 0) && MonitorUtilities.XGreaterThanY(finalSize.Width, 0))
                {
                    Size desired = GetDesiredVideoSize(finalSize);
                    ResizeVideoProcess(desired);
                }
            }
            catch (Exception e)
            {
                LogMessage("Exception when attempting to arrange ExternalVideoDisplay, collapsing the video feed: " + e.Message, TraceEventType.Error);
                return base.ArrangeOverride(new Size(0, 0));
            }
            return base.ArrangeOverride(finalSize);
        }

        /// <summary>
        /// Infinite constraints go straight to the base; zero or negative ones measure as 0 x 0;
        /// otherwise the base measures at the aspect-fitted size. Any exception collapses the
        /// result to 0 x 0.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            Size ret;
            try
            {
                if (Double.IsPositiveInfinity(constraint.Height) || Double.IsPositiveInfinity(constraint.Width))
                {
                    ret = base.MeasureOverride(constraint);
                }
                //If it is collapsed, don't bother trying to get the aspect ratio and resizing the video as this
                //process has the potential to boost us into unstable state if not handled correctly
                else if (MonitorUtilities.XLessThanOrEqualToY(constraint.Height, 0) || MonitorUtilities.XLessThanOrEqualToY(constraint.Width, 0))
                {
                    ret = base.MeasureOverride(new Size(0, 0));
                }
                else
                {
                    Size desired = GetDesiredVideoSize(constraint);
                    ret = base.MeasureOverride(desired);
                }
            }
            catch (Exception e)
            {
                LogMessage("Exception when attempting to measure ExternalVideoDisplay, collapsing the video feed: " + e.Message, TraceEventType.Error);
                ret = new Size(0, 0);
            }

            return ret;
        }

        /// <summary>
        /// Fits the largest box of AspectRatio inside the constraint. Example: 800 x 600 at ratio
        /// 1.778 gives a desired width of 1066.7, which exceeds 800, so the result is 800 x 450.
        /// 1200 x 600 gives 1066.7 x 600. With ratio 0 the width becomes 0 and the height stays as
        /// given.
        /// </summary>
        public override Size GetDesiredVideoSize(Size constraint)
        {
            double cHeight = constraint.Height;
            double cWidth = constraint.Width;

            if (Double.IsPositiveInfinity(cHeight) || Double.IsPositiveInfinity(cWidth))
                return constraint;

            var EmptySize = new Size(0, 0);
            if (EmptySize.Equals(constraint))
                return constraint;

            double desiredWidth = cHeight * AspectRatio;
            double desiredHeight = 0;
            // Skipping the division at ratio 0 avoids an infinite height; at that ratio the width
            // branch is taken whenever the width is positive.
            if (!MonitorUtilities.XEqualsY(AspectRatio, 0))
                desiredHeight = cWidth / AspectRatio;

            Size ret = new Size(0, 0);

            if (cWidth > desiredWidth)
            {
                ret.Height = cHeight;
                ret.Width = desiredWidth;
            }
            else
            {
                ret.Height = desiredHeight;
                ret.Width = cWidth;
            }
            return ret;
        }

        /// <summary>
        /// Sets the size of the child process window. Child processes have borders by default, which will be clipped unintentionally in this process so ignore the first and last 3 pixels
        /// </summary>
        private void ResizeVideoProcess(Size size)
        {
            // Returns without moving anything when there is no process or no window yet, or when
            // the process has exited and reading its handle throws InvalidOperationException.
            if (_videoProcess == null)
                return;

            IntPtr MainWindowHandle = IntPtr.Zero;
            try
            {
                MainWindowHandle = _videoProcess.MainWindowHandle;
                if (MainWindowHandle == IntPtr.Zero)
                    return;
            }
            catch (InvalidOperationException ex)
            {
                LogMessage("Exception trying to access MainWindowHandle: " + ex.Message, TraceEventType.Error);
                return;
            }

            // Places the window three pixels up and left and makes it six pixels larger in each
            // direction. Example: if 400 x 300 units convert to 400 x 300 pixels at VideoScale 1,
            // the window spans 406 x 306 from (-3, -3), so three pixels of frame fall outside the
            // panel on every side.
            int offset = 3;
            MoveWindow(MainWindowHandle, -offset, -offset, DPIManager.WPFUnitsToPixels(size.Width * VideoScale) + (offset * 2), DPIManager.WPFUnitsToPixels(size.Height * VideoScale) + (offset * 2), true);    //Sizing it this way fixes at least one bug that occurs when changing display modes where the child thinks it is displaying in full

        }
        #region IVideoDisplay
        /// <summary>
        /// These IVideoDisplay members only forward a command; with no connected child they do
        /// nothing.
        /// </summary>
        public override void EndControlInit()
        {
            SendMessageToProcess(VideoExecutableCommand.EndControlInit);
        }

        /// <summary>
        /// Tells the child process to tear down the video feed and re-setup the feed.
        /// </summary>
        public override void ResetVideo()
        {
            // Tell the child process to tear down the video feed and re-setup the feed
            SendMessageToProcess(VideoExecutableCommand.ResetVideo);
        }

        public override void Pause(bool pause)
        {
            SendMessageToProcess(VideoExecutableCommand.Pause, pause);
        }

        /// <summary>
        /// Always detaches the host from VideoScreen and empties its panel. A partial dispose
        /// leaves the child running. FullDispose also disposes the host, asks a connected child to
        /// disconnect, waits for its acknowledgement, and then unhooks the global input handler and
        /// the timer.
        /// </summary>
        public override void DisposeDisplay(bool FullDispose, bool EndConnection)
        {
            // Done for both partial and full disposal: the host leaves the visual tree and its
            // panel is detached, so the child window is no longer shown.
            try
            {
                VideoScreen.Child = null;
                if (_videoHost != null)
                {
                    _videoHost.Child = null;
                    _videoHost.LayoutError -= VideoHost_LayoutError;
                }
            }
            catch { }//we dont care if this fails because we should be in the process of disposing, and if we are neck deep in leaks we wont even know if it fails which is what we are trying to solve

            if (FullDispose)
            {
                if (_videoHost != null)
                {
                    _videoHost.Dispose();
                    _videoHost = null;
                }

                // Set before the command so that the Disconnect triggered by the child's reply
                // logs a normal close and does not relaunch.
                _isDisconnecting = true;
                if (_processManager is { Status: ProcessManagerState.Connected })
                {
                    SendMessageToProcess(VideoExecutableCommand.Disconnect);
                    // Wait to receive Disconnect message from Child process. OnVideoLoadFailed dispatched message is received after Disconnect has been disconnected, so we need to wait to ensure that message is processed.
                    KeepApplicationAlive.WaitOnTask(isProcessManagerDisconnected.Task); //if we don't wait, its possible for this to never execute, which is a resource leak
                }

                // Remove subscriber to PreProcessInput event.
                InputManager.Current.PreProcessInput -= Current_PreProcessInput;

                // The timer is stopped and unhooked so it can no longer tick on a disposed
                // display.
                if(_IsMovingToAnotherParentTimer != null)
                {
                    _IsMovingToAnotherParentTimer.Stop();
                    _IsMovingToAnotherParentTimer.Tick -= _IsMovingToAnotherParentTimer_Tick;
                    _IsMovingToAnotherParentTimer = null;
                }
            }

            HasVideo = false;
        }

        /// <summary>
        /// The base class runs its part first, then the child is told to do its own partial
        /// cleanup.
        /// </summary>
        public override void PartialDispose()
        {
            base.PartialDispose();
            SendMessageToProcess(VideoExecutableCommand.PartialDispose);
        }

        /// <summary>
        /// Keeps the child informed whenever the display enters or leaves view.
        /// </summary>
        protected override void OnIsShownInViewChanged()
        {
            base.OnIsShownInViewChanged();
            SendMessageToProcess(VideoExecutableCommand.SetIsShownInView, IsShownInView);
        }

        public override void InitPTZ()
        {
            SendMessageToProcess(VideoExecutableCommand.InitPTZ, String.Empty);
        }

        /// <summary>
        /// Zooms the camera in or out by the specified amount.
        /// </summary>
        /// <param name="amount">The amount to zoom.  Positive zooms in, negative zooms out.</param>
        public override void Zoom(int amount)
        {
            SendMessageToProcess(VideoExecutableCommand.Zoom, amount);
        }

        /// <summary>
        /// Returns a list of the presets available for the current camera.
        /// </summary>
        /// <returns>A list of the presets available for the current camera.</returns>
        public override List<Preset> GetPresets()
        {
            // Returns the cached list only when the camera stores presets; otherwise a new empty
            // list.
            return StoresPresets ? _presetList : new List<Preset>();
        }

        /// <summary>
        /// Tells the child process to go to a specific preset on the current camera.
        /// </summary>
        /// <param name="preset">The preset to go to.</param>
        public override void GoToPreset(Preset preset)
        {
            if (preset != null)
                SendMessageToProcess(VideoExecutableCommand.GoToPreset, preset);
        }

        /// <summary>
        /// Tells the child process to add a preset to the current camera.
        /// </summary>
        /// <param name="presetName">The name of the new preset.</param>
        public override void AddNewPreset(string presetName)
        {
            // The local list is updated before the child confirms, so GetPresets shows the new
            // name at once; the command is sent whether or not presets are stored locally.
            if (StoresPresets)
                _presetList.Add(new Preset(presetName));
            SendMessageToProcess(VideoExecutableCommand.AddNewPreset, presetName);
        }

        /// <summary>
        /// Tells the child process to remove a preset from the camera.
        /// </summary>
        /// <param name="preset">The preset to remove.</param>
        public override void DeletePreset(string preset)
        {
            // Removes every local entry with that exact name, then tells the child.
            if (StoresPresets)
                _presetList.RemoveAll(x => x.PresetName == preset);
            SendMessageToProcess(VideoExecutableCommand.DeletePreset, preset);
        }

        /// <summary>
        /// Copies the reported CameraPosition onto the local preset of the same name; nothing
        /// changes if no entry matches.
        /// </summary>
        private void UpdatePreset(Preset preset)
        {
            if (StoresPresets)
            {
                var existingPreset = _presetList.Find(x => x.PresetName == preset.PresetName);
                if (existingPreset != null)
                    existingPreset.CameraPosition = preset.CameraPosition;
            }
        }

        /// <summary>
        /// Returns the IP of the current camera, or an empty string if there is no camera
        /// </summary>
        /// <returns></returns>
        public override string GetIP()
        {
            if (_patCamera == null)
                return "";
            else
                return _patCamera.IpAddress;
        }

        /// <summary>
        /// Tells the child process to pause or resume the video feed(s).
        /// </summary>
        /// <param name="Pause">True to pause the feed(s), false to resume.</param>
        public override void PauseVideo(bool Pause)
        {
            SendMessageToProcess(VideoExecutableCommand.PauseVideo, Pause);
        }

        public override void AudioTransmit(bool Transmit)
        {
            SendMessageToProcess(VideoExecutableCommand.AudioTransmit, Transmit);
        }

        public override void ToggleAudio(bool Transmit, bool Receive)
        {
            ToggleAudioParams data = new ToggleAudioParams();
            data.Transmit = Transmit;
            data.Receive = Receive;
            SendMessageToProcess(VideoExecutableCommand.ToggleAudio, data);
        }

        public override void SendDoorbell()
        {
            // When no manager exists or it is not connected, the doorbell is deferred through
            // _sendDoorbellAfterConnected and sent from VideoSetup.
            if (_processManager is null or { Status: not ProcessManagerState.Connected })
            {
                //the external video has just been connected, we should delay sending doorbell until we are connected.
                _sendDoorbellAfterConnected = true;
                return;
            }
            SendMessageToProcess(VideoExecutableCommand.SendDoorbell);
        }

        public override void SendFDIUrlToVideoDisplay(string fdiID, string fdiURL)
        {
            // The URL is forwarded only when the ID matches this display's FDIID and the child is
            // connected; each mismatch or disconnect is logged as a warning.
            if (fdiID == FDIID)
            {
                if (_processManager is null or { Status: not ProcessManagerState.Connected })
                {
                    MessageLogging.Log("The process is no longer connected, FDI URL will not be sent to the disconnected process.", TraceEventType.Warning);
                    return;
                }

                SendMessageToProcess(VideoExecutableCommand.SendFDICameraToProcess, fdiURL);
            }
            else
            {
                MessageLogging.Log("The ID of the FDI does not match the FDI ExternalVideoDisplay was expecting. Not passing the URL to the process.", TraceEventType.Warning);
            }
        }
        public override void StartPrivacyMode()
        {
            _privacyOn = true;
            SendMessageToProcess(VideoExecutableCommand.StartPrivacyMode);
        }

        /// <summary>
        /// Sends the end command, then raises a change event for each device list already known so
        /// listeners can reapply device selection.
        /// </summary>
        public override void EndPrivacyMode(bool noReconnect)
        {
            _privacyOn = false;
            SendMessageToProcess(VideoExecutableCommand.EndPrivacyMode, noReconnect);
            if (_webcams != null)
            {
                RaiseEvent(new RoutedEventArgs(WebcamsChangedEvent, this));
            }
            if (_mics != null)
            {
                RaiseEvent(new RoutedEventArgs(MicsChangedEvent, this));
            }
            if (_speakers != null)
            {
                RaiseEvent(new RoutedEventArgs(SpeakersChangedEvent, this));
            }
        }

        /// <summary>
        /// Commands without a payload go out with an empty string as their data.
        /// </summary>
        private void SendMessageToProcess(VideoExecutableCommand commandID)
        {
            SendMessageToProcess(commandID, String.Empty);
        }

        /// <summary>
        /// Sends a message to the video child process if it is connected.
        /// </summary>
        /// <typeparam name="T">The type of the data object.</typeparam>
        /// <param name="commandID">The command type to send the child process.</param>
        /// <param name="data">The data object to be sent wrapped in the command object.</param>
        private void SendMessageToProcess<T>(VideoExecutableCommand commandID, T data)
        {
            // The message is built even when it will not be sent; it goes out only while
            // connected, and a send failure is logged and not rethrown.
            VideoExecutableMessage message = VideoExecutableMessage.Create(commandID, data);
            if (_processManager is { Status: ProcessManagerState.Connected })
            {
                try
                {
                    _processManager.SendMessage(message.ToString());
                }
                catch (Exception e)
                {
                    MessageLogging.Log("Failed sending message " + commandID.ToString() + " to video child: " + e.Message, TraceEventType.Error);
                }
            }
        }
        /// <summary>
        /// Key and name travel as one comma-joined string; for example key "k1" and name "Front"
        /// give "k1,Front".
        /// </summary>
        public override void SetWebcam(string key, string name)
        {
            SendMessageToProcess(VideoExecutableCommand.SelectWebcam, key + "," + name);
        }

        public override void SetMic(string key, string name)
        {
            SendMessageToProcess(VideoExecutableCommand.SelectMic, key + "," + name);
        }

        public override void SetSpeaker(string key, string name)
        {
            SendMessageToProcess(VideoExecutableCommand.SelectSpeaker, key + "," + name);
        }

        public override void RedrawVideo(Size size)
        {

        }

        /// <summary>
        /// Still-image capture is not provided by this display, so it always returns null.
        /// </summary>
        public override string? CaptureImage()
        {
            return null;
        }

        #endregion

    }
}
