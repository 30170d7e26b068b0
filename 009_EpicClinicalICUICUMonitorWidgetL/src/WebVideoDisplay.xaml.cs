/*
 * Hosts an ECALWebView inside VideoScreen to show a camera feed from a URL held on the camera's
 * FdiLink. When no URL is known, it raises GetFDICameraFromServerEvent, and SetFDICamera later
 * stores the URL and navigates to it. Mute, microphone and volume are stored locally and pushed to
 * the web view whenever it exists. SetupWebView copies the stored values into a new view. The web
 * view's error, state, status and debug callbacks are turned into routed events. Debug lines are
 * kept in a rolling buffer of at most 500 lines. Layout fits the display to a fixed 16:9 ratio.
 * _fullyLoaded guards creation and is reset by DisposeDisplay so the display can be built again.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Interop;

    using Epic.Clinical.ICU.ICUMonitor.Logging;
    using Epic.Clinical.ICU.ICUMonitor.Services;
    using Epic.Clinical.ICU.ICUMonitor.Utilities;

    public class WebVideoDisplay : VideoDisplay
    {
        private ECALWebView _webView;
        /// <summary>
        /// Rolling debug log, trimmed from the front by TrimLineIfAtLimit.
        /// </summary>
        private readonly System.Text.StringBuilder _debugInfoText = new System.Text.StringBuilder();
        /// <summary>
        /// Set by CreateVideoDisplay and cleared by DisposeDisplay; it stops the web view setup
        /// from running twice per load.
        /// </summary>
        private bool _fullyLoaded;
        private bool _privacyON;
        private bool _isTransmitAudio;
        private bool _mute;
        private VDCamera _camera;
        private int _volume;

        private const int LINE_COUNT_LIMIT = 500;
        /// <summary>
        /// Running count of lines held in _debugInfoText, maintained by _webView_LogDebugInfo and
        /// TrimLineIfAtLimit.
        /// </summary>
        private int _currentLineCount;
        private static double _defaultAspectRatio = 16.0 / 9;

        /// <summary>
        /// Constructors chain from here to the camera one to the default one, so
        /// InitializeComponent runs before the camera and screen identifier are stored.
        /// </summary>
        public WebVideoDisplay(VDCamera cam, string screenIdentifier)
            :this( cam )
        {
            this._screenIdentifier = screenIdentifier;
        }

        public WebVideoDisplay(VDCamera cam)
            : this()
        {
            this._patCamera = cam;
        }

        public WebVideoDisplay():base()
        {
            this.InitializeComponent();

            this.SupportsAudio = true;
        }

        #region Properties
        /// <summary>
        /// MuteMic is the inverse of transmit, so true here unmutes the microphone.
        /// </summary>
        public override bool IsTransmitAudio
        {
            get { return _isTransmitAudio; }
            set
            {

                _isTransmitAudio = value;
                if (this._webView != null)
                {
                    this._webView.MuteMic = !this._isTransmitAudio;
                }
            }
        }
        
        public override bool Mute
        {
            get { return _mute; }
            set
            {
                if (_mute != value)
                {
                    _mute = value;
                }
                if (this._webView != null)
                {
                    this._webView.Mute = value;
                }
            }
        }

        /// <summary>
        /// Only the first assignment stores the camera. Any later assignment keeps the existing
        /// camera and shows the video again through ToggleVideo(true).
        /// </summary>
        public VDCamera Camera
        {
            get
            {
                return this._camera;
            }
            set
            {
                // Only initialize once
                if (_camera == null)
                {
                    this._camera = value;
                    LoadNewCamera();
                    
                }
                else
                {
                    ToggleVideo(true);
                }
            }
        }

        public override  double AspectRatio
        {
            get { return _defaultAspectRatio; }
        }

       

        #endregion

        #region Event Handlers
        /// <summary>
        /// Returns null until the web view exists.
        /// </summary>
        internal override ECALState CalculateECALState()
        {
            if(this._webView == null)
            {
                return null;
            }
            return this._webView.ActualState;
        }
        /// <summary>
        /// The flag is read before CreateVideoDisplay sets it. So the URL refresh runs only when
        /// the display was already loaded before this Loaded event and the link has no URL.
        /// </summary>
        protected override void Main_Loaded(object sender, RoutedEventArgs e)
        {
            bool shouldRefreshFDILink = _fullyLoaded;

            CreateVideoDisplay();

            if (shouldRefreshFDILink && _patCamera != null && _patCamera.FdiLink != null && String.IsNullOrEmpty(_patCamera.FdiLink.Url))
            {
                this.RefreshFDILinkUrl();
            }

        }
        #endregion

        #region Methods

        /// <summary>
        /// _fullyLoaded is set first, so reentry during setup does nothing. The second routed event
        /// makes the layout resize.
        /// </summary>
        protected override void CreateVideoDisplay()
        {
            if (!_fullyLoaded)
            {
                _fullyLoaded = true;

                VideoSetup();

                this.HasVideo = true;

                this.RaiseEvent(new RoutedEventArgs(DisplayLoadedEvent, this));

                // Raise the AspectRatio change event once to retrigger a resize.
                this.RaiseEvent(new RoutedEventArgs(AspectRatioChangedEvent, this));
            }
        }

        /// <summary>
        /// Raises DisplayLoadedEvent after the web view is set up.
        /// </summary>
        protected override void VideoSetup()
        {
            SetupWebView();

            this.RaiseEvent(new RoutedEventArgs(DisplayLoadedEvent, this));
        }

        // Our event handlers.     
        protected override void VideoDisplay_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// A display that was not loaded while hidden is built the first time it becomes visible.
        /// </summary>
        protected override void OnIsShownInViewChanged()
        {
            base.OnIsShownInViewChanged();

            if (this.IsShownInView && !_fullyLoaded)
            {
                CreateVideoDisplay();
            }
        }

        /// <summary>
        /// Ends the connection but keeps the web view so it can be reused.
        /// </summary>
        public override void PartialDispose()
        {
            base.PartialDispose();
            DisposeDisplay(false, true);
        }

        /// <summary>
        /// A full dispose detaches every handler, cleans up the web view and drops it. Exceptions
        /// in that part are swallowed. The finally block acts only if a web view remains and the
        /// connection must end: it clears the link URL, so the next setup asks for a new one, and
        /// navigates to an empty page. Load state is reset at the end of every call, so the next
        /// Loaded or visibility change rebuilds the display.
        /// </summary>
        public override void DisposeDisplay(bool FullDispose, bool EndConnection)
        {
            try
            {
                this.IsDraggable = false;

                if (FullDispose)
                {
                    try
                    {
                        VideoScreen.Child = null;
                    }
                    catch { }

                    if (this._webView != null)
                    {
                        this._webView.ReportErrorMessage -= _webView_ReportErrorMessage;
                        this._webView.ReportClearError -= _webView_ReportClearError;
                        this._webView.RequireReload -= RefreshFDILinkUrl;
                        this._webView.ReportActualStateChanged -= _webView_ReportActualStateChanged;
                        this._webView.ReportConnectionStatusMessageChanged -= _webView_ReportConnectionStatusMessageChanged;
                        this._webView.LogDebugInfo -= _webView_LogDebugInfo;

                        this._webView.CleanUp();
                        this._webView = null;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (this._webView != null && EndConnection)
                {
                    if (this._patCamera != null)
                    {
                        this._patCamera.FdiLink.Url = null;
                    }
                    this._webView.NavigateToEmptyPage();
                }
            }

            _fullyLoaded = false;
            HasVideo = false;
        }

        /// <summary>
        /// On first creation, it wires all six callbacks, copies the stored mute, mic and volume,
        /// places the view in VideoScreen, then navigates or requests a URL. Later calls only
        /// request a URL when the link has none.
        /// </summary>
        private void SetupWebView()
        {
            if (_webView == null)
            {
                this._webView = new ECALWebView();
                this._webView.VendorType = GetCameraVendorType(this._patCamera.DeviceType);
                this._webView.ClientID = this._patCamera?.FdiLink?.ClientID;
                this._webView.RequireReload += RefreshFDILinkUrl;
                this._webView.ReportErrorMessage += _webView_ReportErrorMessage;
                this._webView.ReportClearError += _webView_ReportClearError;
                this._webView.ReportActualStateChanged += _webView_ReportActualStateChanged;
                this._webView.ReportConnectionStatusMessageChanged += _webView_ReportConnectionStatusMessageChanged;
                this._webView.LogDebugInfo += _webView_LogDebugInfo;
                this._webView.LoggingKey = this.LoggingKey;
                this._webView.Mute = this.Mute;
                this._webView.MuteMic = !this.IsTransmitAudio;
                this._webView.Volume = this.Volume;
                
                this.VideoScreen.Child = this._webView;
                if (String.IsNullOrEmpty(this._patCamera.FdiLink.Url))
                {
                    this.RefreshFDILinkUrl();
                }
                else
                {
                    this.NavigateToUrl(this._patCamera.FdiLink.Url);
                }

            }
            else if (String.IsNullOrEmpty(this._patCamera?.FdiLink?.Url))
            {
                this.RefreshFDILinkUrl();
            }
        }

        /// <summary>
        /// Returns the VendorType of the first configured identifier whose DeviceType matches
        /// exactly. An empty type, missing configuration or no match all return the default vendor
        /// type.
        /// </summary>
        internal static ECALVendorType GetCameraVendorType(string deviceType)
        {
            if (String.IsNullOrEmpty(deviceType))
            {
                return ECALVendorType.TrueConnect;
            }

            if (ServiceLayer.Instance?.InitializationInfo.ECALVendorIdentifiers != null)
            {
                foreach (ECALVendorIdentifier vendorID in ServiceLayer.Instance.InitializationInfo.ECALVendorIdentifiers)
                {
                    if (vendorID.DeviceType == deviceType)
                    {
                        return vendorID.VendorType;
                    }
                }
            }

            //default to true connect if we don't have a defined vendor object
            return ECALVendorType.TrueConnect;
        }

        /// <summary>
        /// A URL arriving with no web view is logged as a warning and dropped.
        /// </summary>
        private void NavigateToUrl(string url)
        {
            if (this._webView != null)
            {
                this._webView.Navigate(url);
            }
            else
            {
                this.LogMessage("WebView was null, but we received a new fdi URL", TraceEventType.Warning);
            }
        }

        /// <summary>
        /// A URL for a different FDIID is ignored and logged, so a reply meant for another display
        /// isn't shown here.
        /// </summary>
        public override void SendFDIUrlToVideoDisplay(string fdiID, string fdiURL)
        {
            if(fdiID == this.FDIID)
            {
                this.SetFDICamera(fdiURL);
            }
            else
            {
                this.LogMessage("The ID of the FDI does not match the FDI WebVideoDisplay was expecting. Not attempting to navigate.", TraceEventType.Warning);
            }
        }

        /// <summary>
        /// Only raises the request event; the URL is applied when SetFDICamera runs.
        /// </summary>
        private void RefreshFDILinkUrl()
        {
            this.RaiseEvent(new RoutedEventArgs(GetFDICameraFromServerEvent, this));
        }

        /// <summary>
        /// The URL is stored on the link before navigating, so a later SetupWebView or Main_Loaded
        /// sees it and does not ask for it again.
        /// </summary>
        public override void SetFDICamera(string fdiUrl)
        {
            this._patCamera.FdiLink.Url = fdiUrl;
            this.NavigateToUrl(fdiUrl);
        }
        #region ECAL Members
        // This is only used to set the talk and listen for a specific camera.
        public override void ToggleAudio(bool Transmit, bool Recieve)
        {
            // The Mute setter also pushes the value to the web view.
            this.Mute = !Recieve;

            if (this._webView != null)
            {
                this._webView.MuteMic = !Transmit;
            }
            
        }

        /// <summary>
        /// Get and set the volume 
        /// </summary>
        public override int Volume
        {
            get
            {
                return _volume;
            }
            set
            {
                this._volume = value;

                if (this._webView != null)
                {
                    this._webView.Volume = value;
                }
            }
        }

        /// <summary>
        /// Entering privacy calls Pause(true), which mutes both listening and talking.
        /// </summary>
        public override void StartPrivacyMode()
        {
            if (_privacyON == false)
            {
                _privacyON = true;
                this.Pause(_privacyON);
            }
        }

        /// <summary>
        /// Pause(false) does nothing, so the audio settings stay as privacy left them.
        /// </summary>
        public override void EndPrivacyMode(bool noReconnect)
        {
            if (_privacyON)
            {
                _privacyON = false;
                this.Pause(_privacyON);
            }
        }
        #endregion
        #endregion


        #region Layout

        /// <summary>
        /// An unbounded constraint goes straight to the base. Otherwise the children are measured
        /// at the 16:9 fit, and that fit is returned. Any exception gives a zero size.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            Size s;

            try
            {
                if (constraint.Height == double.PositiveInfinity || constraint.Width == double.PositiveInfinity)
                {
                    s = base.MeasureOverride(constraint);
                }
                else
                {
                     
                    s = GetDesiredVideoSize(constraint);

                    base.MeasureOverride(s);
                }
            }
            catch (Exception)
            {
                s = new Size(0, 0);
            }

            return s;
        }

        /// <summary>
        /// Picks the largest 16:9 box that fits inside the constraint. For 1000x400, the width for
        /// the height is 711.1, which is less than 1000, so the result is 711.1x400. For 800x600,
        /// the width for the height is 1066.7, which is not less than 800, so the height becomes
        /// 800/(16/9)=450 and the result is 800x450.
        /// </summary>
        private Size GetDesiredVideoSize(Size constraint)
        {
            double _height = constraint.Height;
            double _width = constraint.Width;

            // This will happen when the WebVideoDisplay is hosted in a scrollviewer
            if (_height == double.PositiveInfinity || _width == double.PositiveInfinity)
            {
                return constraint;
            }

            double _hIntended = _height * _defaultAspectRatio;
            double _wIntended = _width / _defaultAspectRatio;

            Size desiredSize = new Size();

            if (_width > _hIntended)
            {
                desiredSize.Height = _height;
                desiredSize.Width = _hIntended;
            }
            else
            {
                desiredSize.Height = _wIntended;
                desiredSize.Width = _width;
            }

            return desiredSize;
        }

        public override void RedrawVideo(Size size)
        {
            return;
        }

        #endregion
        #region PTZ Methods

        /// <summary>
        /// Only pausing has an effect, and it mutes audio in both directions; the video itself is
        /// not paused.
        /// </summary>
        public override void Pause(bool doPause)
        {
            if (doPause)
            {
                this.ToggleAudio(false, false);
            }
            return;
        }
        #endregion

        #region Web Event Hookups
        private void _webView_ReportClearError()
        {
            RoutedEventArgs outgoing = new RoutedEventArgs(ClearErrorEvent, this);
            this.RaiseEvent(outgoing);
        }
        /// <summary>
        /// Null arguments are ignored; every other error type is mapped and raised.
        /// </summary>
        private void _webView_ReportErrorMessage(ECALErrorArgs errorArgs)
        {
            if(errorArgs == null)
            {
                return;
            }
            VideoEventArgs outgoing = this.GetVideoEventArgsFromECALErrorArgs(errorArgs);

            if(outgoing != null)
            {
                this.RaiseEvent(outgoing);
            }
        }

        /// <summary>
        /// Microphone and audio-output failures get their own events. CameraUnavailable and every
        /// other type are reported as non-fatal errors, and all cases pass the message along.
        /// </summary>
        private VideoEventArgs GetVideoEventArgsFromECALErrorArgs(ECALErrorArgs errorArgs)
        {
            VideoEventArgs outgoing = null;
            switch (errorArgs.ErrorType)
            {
                case ECALErrorType.UnableToUseMic:
                    outgoing = new VideoEventArgs(ECALUnableToUseMicEvent, this);
                    outgoing.EventCode = ErrorEvent.ECALUnableToUseMic;
                    outgoing.ErrorMessage = errorArgs.Message;
                    break;
                case ECALErrorType.UnableToOutputAudio:
                    outgoing = new VideoEventArgs(ECALUnableToOutputAudioEvent, this);
                    outgoing.EventCode = ErrorEvent.ECALUnableToOutputAudio;
                    outgoing.ErrorMessage = errorArgs.Message;
                    break;
                case ECALErrorType.CameraUnavailable:
                default:
                    outgoing = new VideoEventArgs(ReportNonFatalErrorEvent, this);
                    outgoing.EventCode = ErrorEvent.ReportNonFatalError;
                    outgoing.ErrorMessage = errorArgs.Message;
                    break;
            }
            return outgoing;
        }

        private void _webView_ReportConnectionStatusMessageChanged()
        {
            this.RaiseEvent(new RoutedEventArgs(StatusChangeMessageUpdatedEvent, this));
        }

        /// <summary>
        /// Empty until the web view exists.
        /// </summary>
        internal override string CalculateConnectionStatusMessage()
        {
            if(this._webView == null)
            {
                return string.Empty;
            }
            return this._webView.ConnectionStatusMessage;
        }
        private void _webView_ReportActualStateChanged()
        {
            VideoStateEventArgs ve = new VideoStateEventArgs(ActualStateUpdatedEvent, this, this.ActualState);
            this.RaiseEvent(ve);
        }

 
        #endregion
        /// <summary>
        /// Handles the adding and storing of the debug info from ecal. 
        /// </summary>
        /// <param name="line"></param>
        private void _webView_LogDebugInfo(string line)
        {
            VideoDebugInfoEventArgs ve;
            try
            {
                // A text with one '\n' counts as two lines. LinesCount("a\nb") is 1, plus 1 is 2.
                int numberOfNewLines = LinesCount(line) + 1; //AddLine has implicit line beginning, need to account for one more line than ct

                TrimLineIfAtLimit(numberOfNewLines);

                _debugInfoText.AppendLine(line);
                _currentLineCount += numberOfNewLines;
            }
            catch(Exception e)
            {
                // A bookkeeping failure is logged, but the line is still raised as an event below.
                this.LogMessage($"Exception in {MessageLogging.GetCallerMemberName()}: {e.Message}", TraceEventType.Verbose);
            }


            ve = new VideoDebugInfoEventArgs(DebugInfoLineAddedEvent, this, line);
            this.RaiseEvent(ve);

        }
        /// <summary>
        /// Keeps track of our number of lines, and trims if we are about to exceed the threshold.
        /// </summary>
        /// <param name="numberOfLinesToReserve">the number of lines we need to make space for</param>
        private void TrimLineIfAtLimit( int numberOfLinesToReserve)
        {
            // With 499 lines stored and 2 to add, 1 line must go. The loop advances past the first
            // '\n', and the removal drops everything up to and including it.
            int numberOfLinesWeNeedToTrim = _currentLineCount + numberOfLinesToReserve - LINE_COUNT_LIMIT;
            if(numberOfLinesWeNeedToTrim <= 0)
            {
                //we're not at the limit, just return
                return;
            }

            string currentString = _debugInfoText.ToString();
            int endOfLine = 0;
            int numberOfLinesTrimmed =0;
            while (numberOfLinesTrimmed < numberOfLinesWeNeedToTrim && (endOfLine = currentString.IndexOf('\n',endOfLine)) != -1)
            {
                ++numberOfLinesTrimmed;
                ++endOfLine;
                //added to make sure the indexOf check to move past the \n
            }
            _debugInfoText.Remove(0, endOfLine);// remove what we determined we need to remove

            _currentLineCount -= numberOfLinesWeNeedToTrim;
        }
     
        /// <summary>
        /// Counts '\n' characters only, so a line without one counts as 0.
        /// </summary>
        private int LinesCount(string s)
        {
            int linesCount = 0;
            int endOfLine = 0;
            while ((endOfLine = s.IndexOf('\n', endOfLine)) != -1)
            {
                ++linesCount;
                ++endOfLine;
                //added to make sure the indexOf check to move past the \n
            }
            return linesCount;
        }

        /// <summary>
        /// Showing makes the web view visible, hides the error text and calls ResetVideo. Hiding
        /// shows the error text only when the display cannot be hidden.
        /// </summary>
        private void ToggleVideo(bool showVideo)
        {
            if (showVideo)
            {
                if (this._webView != null)
                {
                    this._webView.Visibility = Visibility.Visible;
                }
                this.ErrorText.Visibility = Visibility.Hidden;

                ResetVideo();
            }
            else
            {
                if (this._webView != null)
                {
                    this._webView.Visibility = Visibility.Hidden;
                } 
                if (!CanHide)
                {
                    this.ErrorText.Visibility = Visibility.Visible;
                }
            }
        }
       
        #region Camera Controls

        /// <summary>
        /// Once the display is loaded, the web view is asked to re-sync its error state.
        /// </summary>
        public override void AfterDisplayLoaded()
        {
            base.AfterDisplayLoaded();

            if (this._webView != null)
            {
                this._webView.SyncErrorState();
            }
        }
        /// <summary>
        /// Image capture, IP lookup, PTZ, zoom, doorbell and presets have no effect in this
        /// web-based display; they return null or do nothing.
        /// </summary>
        public override string CaptureImage()
        {
            return null;
        }
        public override void PauseVideo(bool Pause)
        {
            return;
        }
        public override string GetIP()
        {
            return null;
        }

        public override void InitPTZ()
        {
            return;
        }

        // Camera Control Methods
        public override void Zoom(int amount)
        {
            return;
        }

        /// <summary>
        /// Changes only the web view's microphone; the stored IsTransmitAudio keeps its value.
        /// </summary>
        public override void AudioTransmit(bool Transmit)
        {
            if (this._webView != null)
            {
                this._webView.MuteMic = !Transmit;
            }
            return;
        }

        public override void SendDoorbell()
        {
            return;
        }

        public override void EndControlInit()
        {
            return;
        }

        #endregion

        private void LoadNewCamera()
        {
            
        } 

        public override void ResetVideo()
        {
        }

        public override List<Preset> GetPresets()
        {
            return null;
        }

        public override void DeletePreset(string preset)
        {
            return;
        }
    }
}
