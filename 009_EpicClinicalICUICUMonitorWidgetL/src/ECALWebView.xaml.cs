using Microsoft.Web.WebView2.Core;
using System;
using System.Windows;
using System.Windows.Controls;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

using Epic.Clinical.ICU.ICUMonitor.Services;
using System.IO;
using System.Diagnostics;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using System.Threading.Tasks;
using System.Windows.Threading;
using Epic.Clinical.ICU.ServiceObjects;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Epic.Clinical.ICU.ICUMonitor.MonitorView;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;
using System.Windows.Controls.Primitives;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Embeds WebView2, hosting a page that in turn uses Turn's JavaScript SDK to provide access to
    /// their video and audio conferencing capabilities.
    /// </summary>
    public partial class ECALWebView : WebView2Shared, ISetWebPageVolume
    {
        private const string AllowLocalVideoFeatureTrackingID = "341677";

        /// <summary>
        /// Fires every 500 ms once started by ReceivedValidInitializationMessage, and is stopped
        /// and unhooked in OnCleanUp.
        /// </summary>
        private DispatcherTimer _resendMessagesTimer = new DispatcherTimer();

        /// <summary>
        /// Starts a new session
        /// </summary>
        public static void GenerateSessionID()
        {
            ECALMessageTracker.GenerateSessionID();
        }

        /// <summary>
        /// The WebView2 control.
        /// </summary>
        public override Microsoft.Web.WebView2.Wpf.WebView2 WebView
        {
            get
            {
                return _webView;
            }
        }

        /// <summary>
        /// Implements ISetWebPageVolume.
        /// </summary>
        private int _volume = 100;
        public int Volume
        {
            get { return _volume; }
            set
            {
                // Clamps to the range 0 to 100, so for example -5 becomes 0 and 250 becomes 100.
                // The tracker is only told when the clamped value actually changes.
                int internalValue = value;
                if (internalValue < 0)
                {
                    internalValue = 0;
                }
                if (internalValue > 100)
                {
                    internalValue = 100;
                }

                if (_volume != internalValue)
                {
                    _volume = internalValue;

                    _messageTracker.SetVolume(_volume);
                }
            }
        }

        // Mute and Unmute the Audio
        private bool _mute = false;
        public bool Mute
        {
            get { return _mute; }
            // The mute state is sent to the tracker on every set, even when the value is
            // unchanged, so assigning the same value again re-sends it.
            set
            {
                if (_mute != value)
                {
                    _mute = value;
                }
                _messageTracker.SetOutputMute(value);
            }
        }

        // Mute and Unmute the Microphone
        private bool _muteMic = true;
        public bool MuteMic
        {
            get { return _muteMic; }
            // The mute state is sent to the tracker on every set, even when the value is
            // unchanged.
            set
            {
                if (_muteMic != value)
                {
                    _muteMic = value;
                }
                _messageTracker.SetInputMute(value);
            }
        }

        /// <summary>
        /// Which type of ECALWebView we are using
        /// </summary>
        public ECALVendorType VendorType { get; set; }

        /// <summary>
        /// ID of the client which we are displaying
        /// </summary>
        public string ClientID
        {
            get
            {
                return _messageTracker.ClientID;
            }
            set
            {
                _messageTracker.ClientID = value;
            }
        }

        /// <summary>
        /// Key used when logging messages.
        /// </summary>
        public string LoggingKey { get; set; } = string.Empty;

        /// <summary>
        /// Event to request that the web page be reloaded.
        /// </summary>
        public event Action RequireReload;

        /// <summary>
        /// Event to report an error.
        /// </summary>
        public event Action<ECALErrorArgs> ReportErrorMessage;

        /// <summary>
        /// Event to inform about some debug info
        /// </summary>
        public event Action<string> LogDebugInfo;

        /// <summary>
        /// Event to clear error screen.
        /// </summary>
        public event Action ReportClearError;

        /// <summary>
        /// Event to inform that our actual state has changed in some way
        /// </summary>
        public event Action ReportActualStateChanged;

        /// <summary>
        /// Event to inform that our ConnectionStatusMessage has changed
        /// </summary>
        public event Action ReportConnectionStatusMessageChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        public ECALWebView()
        {
            InitializeComponent();
            // The tracker is created before Initialize runs, because the property setters and
            // message handling depend on it.
            _messageTracker = new ECALMessageTracker(this);
            _resendMessagesTimer.Tick += _resendMessagesTimer_Tick;
            _resendMessagesTimer.Interval = TimeSpan.FromMilliseconds(500);
            Initialize();
        }

        /// <summary>
        /// See base class description
        /// </summary>
        protected override void OnComponentDoesNotExist()
        {
            base.OnComponentDoesNotExist();
            _missingWebView2RuntimeComponent.Visibility = Visibility.Visible;
            _webView.Visibility = Visibility.Collapsed;
        }

        private string getJavascript()
        {
            // Looks first in the application base directory, then falls back to Widgets\Scripts.
            // ReadAllText throws if the file is in neither place.
            string jsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EpicMonitorWebView.js");
            if (!File.Exists(jsPath))
            {
                jsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Widgets", "Scripts", "EpicMonitorWebView.js");
            }
            return File.ReadAllText(jsPath);
        }

        private string getAxisSDKJavascript()
        {
            string jsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EmbeddableClientIntegrationKit.umd.js");
            if (!File.Exists(jsPath))
            {
                jsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Widgets", "Scripts", "EmbeddableClientIntegrationKit.umd.js");
            }
            return File.ReadAllText(jsPath);
        }

        private string getAxisImplementationJavascript()
        {
            string jsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AxisImplementation.js");
            if (!File.Exists(jsPath))
            {
                jsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Widgets", "Scripts", "AxisImplementation.js");
            }
            return File.ReadAllText(jsPath);
        }

        private string getAxisJavascript()
        {
            string jsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EpicAxis.js");
            if (!File.Exists(jsPath))
            {
                jsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Widgets", "Scripts", "EpicAxis.js");
            }
            return File.ReadAllText(jsPath);
        }

        /// <summary>
        /// See base class description
        /// </summary>
        protected override async Task OnCoreInitialized()
        {
            // The base script is always registered first. For Axis, the SDK is added before the
            // implementation and the implementation before EpicAxis.js, so each document runs them
            // in that order.
            _ = await _webView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(getJavascript());
            if (VendorType == ECALVendorType.Axis)
            {
                _ = await _webView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(getAxisSDKJavascript());
                _ = await _webView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(getAxisImplementationJavascript());
                _ = await _webView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(getAxisJavascript());
            }
        }

        /// <summary>
        /// See base class description
        /// </summary>
        /// <param name="ex"></param>
        protected override void OnCoreInitializationError(Exception ex)
        {
            base.OnCoreInitializationError(ex);
            if (ex == null)
            {
                LogMessage("Loading CoreWebView2 was unsuccessful", TraceEventType.Error);
            }
            else
            {
                LogMessage(AppShell.App.GetErrorTextFromException(ex, "Loading CoreWebView2 was unsuccessful: {0}", string.Empty, false), TraceEventType.Error);
            }
        }

        /// <summary>
        /// Allows microphone permission, allows camera permission only when local video access is allowed, and denies everything else
        /// </summary>
        /// <param name="e">Arguments that specify the permission request, such as kind which specifies the permission that was requested.</param>
        public override void OnPermissionRequest(CoreWebView2PermissionRequestedEventArgs e)
        {
            // Camera access depends on the flag set through SetAllowLocalVideoAccess. Every other
            // permission kind is denied.
            if (e.PermissionKind == CoreWebView2PermissionKind.Microphone)
            {
                e.State = CoreWebView2PermissionState.Allow; // permission granted
            }
            else if ((e.PermissionKind == CoreWebView2PermissionKind.Camera) && _AllowLocalVideoAccess)
            {
                e.State = CoreWebView2PermissionState.Allow; // permission granted
            }
            else
            {
                e.State = CoreWebView2PermissionState.Deny; // permission denied
            }
        }

        /// <summary>
        /// Request that the page get reloaded (most likely in response to a permissions change)
        /// </summary>
        public override void RefreshWebPage()
        {
            if (RequireReload != null)
            {
                RequireReload();
            }
        }

        /// <summary>
        /// Called when we receive notice that the web view process dies.
        /// </summary>
        public override void OnProcessFailed()
        {
            base.OnProcessFailed();
            RaiseEvent(new RoutedEventArgs(VideoDisplay.VideoLoadFailedEvent, this));
        }

        /// <summary>
        /// See base class description
        /// </summary>
        public override void OnCleanUp()
        {
            base.OnCleanUp();
            _resendMessagesTimer.Stop();
            _resendMessagesTimer.Tick -= _resendMessagesTimer_Tick;
            _messageTracker.Reset();
        }

        /// <summary>
        /// Navigates the web view to the specified URI.
        /// </summary>
        /// <param name="uri">URI of the WebPage</param>
        public void Navigate(string uri)
        {
            Navigate(new BrowserNavigationArguments() { URI = uri });
        }

        /// <summary>
        /// Navigates The Web View To a blank page
        /// </summary>
        public void NavigateToEmptyPage()
        {
            NavigateToEmptyPage(new BrowserNavigationArguments());
        }

        /// <summary>
        /// Called when the web view navigation completes.
        /// </summary>
        protected override void OnNavigationCompleted()
        {
            base.OnNavigationCompleted();
            if (VendorType == ECALVendorType.Axis)
            {
                // ClientID is serialized with JsonConvert so that it is embedded as a quoted,
                // escaped JavaScript string literal. A null ClientID is sent as an empty string.
                _webView.ExecuteScriptAsync("AxisImplementation.GetInstance().setClientID(" + JsonConvert.SerializeObject(ClientID ?? string.Empty) + ");");
            }
        }

        /// <summary>
        /// See base class description
        /// </summary>
        public override void OnNavigateToBlankWebPage()
        {
            base.OnNavigateToBlankWebPage();
            _messageTracker.Reset();
            ActualStateChanged();
        }

        /// <summary>
        /// See base class description
        /// </summary>
        /// <param name="args">The browser navigation arguments for the page.</param>
        public override void OnStartNavigateToPage(BrowserNavigationArguments args)
        {
            base.OnStartNavigateToPage(args);

            // Tracker state is cleared before the new page loads, so replies meant for the old
            // page are not matched against the new one.
            _messageTracker.Reset();
            ActualStateChanged();

            // The view is shown only if neither the WebView nor the missing-runtime notice is
            // visible yet. It then requests a widget resize so the layout can account for it.
            if (!(_missingWebView2RuntimeComponent.Visibility == Visibility.Visible || _webView.Visibility == Visibility.Visible))
            {
                _webView.Visibility = Visibility.Visible;
                var resizeArgs = new RoutedEventArgs(Widget.RequestWidgetResizeEvent);
                RaiseEvent(resizeArgs);
            }
        }

        /// <summary>
        /// Requests that the web page get reloaded.
        /// </summary>
        public void ReloadWebPage()
        {
            if (RequireReload != null)
            {
                RequireReload();
            }
        }

        private bool ShouldResendInvalidResponsesThisTime { get; set; } = false;

        /// <summary>
        /// Runs every 500 ms. Invalid-response resends alternate with this, so they happen about
        /// once per second.
        /// </summary>
        private void _resendMessagesTimer_Tick(object sender, EventArgs e)
        {
            _messageTracker?.ResendMessagesWithoutAResponse();
            _messageTracker?.ResendExpectedState();
            UpdateConnectionStatusMessage();

            // Throttling resending of invalid responses to every other time because
            // doing all of these together was causing a timeout and resetting things.
            if (ShouldResendInvalidResponsesThisTime)
            {
                _messageTracker?.ResendCommandsWithPreviousInvalidResponses();
            }
            ShouldResendInvalidResponsesThisTime = !ShouldResendInvalidResponsesThisTime;
        }

        /// <summary>
        /// Called when we receive a message from the JavaScript on the web page.
        /// </summary>
        /// <param name="e">The message and source of the message.</param>
        protected override void OnMessageReceived(CoreWebView2WebMessageReceivedEventArgs e)
        {
            base.OnMessageReceived(e);
            // The message is first read as a string. If that throws, which happens when the page
            // posted a non-string value, the message is reprocessed from its JSON form.
            try
            {
                LogDebugInfo?.Invoke(GetTimestampPrefix() + e.TryGetWebMessageAsString());
                _messageTracker.ProcessMessage(e.TryGetWebMessageAsString());
            }
            catch (Exception)
            {
                try
                {
                    LogDebugInfo?.Invoke(GetTimestampPrefix() + e.WebMessageAsJson);
                    _messageTracker.ProcessMessage(e.WebMessageAsJson);
                }
                catch (Exception ex2)
                {
                    LogMessage("Error trying to unpack message received from web page: " + ex2.Message, TraceEventType.Error);
                }
            }
        }

        /// <summary>
        /// Calls the event to post a message to the web page using PostWebMessageAsJson.
        /// </summary>
        /// <param name="message">The message to send.</param>
        public void PostMessage(string message)
        {
            // Messages posted before the core is initialized are dropped silently. The tracker's
            // resend timer takes care of delivering them again.
            if (_webView == null || _webView.CoreWebView2 == null)
            {
                return;
            }
            _webView.CoreWebView2.PostWebMessageAsJson(message);
            LogDebugInfo?.Invoke(GetTimestampPrefix() + message);
        }

        private string GetTimestampPrefix()
        {
            return DateTime.Now.ToString("hh:mm:ss.fff tt") + " - ";
        }

        /// <summary>
        /// Tells us to start sending messages to our web page, since we know the webpage has
        /// loaded, received the InitializationCommand, and is now able to handle incoming messages
        /// </summary>
        public void ReceivedValidInitializationMessage()
        {
            _resendMessagesTimer.Start();
        }

        /// <summary>
        /// Returns true only when more than 1 second has passed since the expected change. An
        /// instant in the future returns false.
        /// </summary>
        private bool HasBeenLongEnough(DateTime expectedStateChangeInstant)
        {
            if (expectedStateChangeInstant > DateTime.UtcNow)
            {
                // Time is holding still or time traveling; this shouldn't happen
                return false;
            }
            return ((DateTime.UtcNow - expectedStateChangeInstant) > TimeSpan.FromSeconds(1));
        }

        /// <summary>
        /// Updates the connection status message from the difference between the expected and actual state.
        /// </summary>
        private void UpdateConnectionStatusMessage()
        {
            // A status text is shown only while a requested mic or output change has been pending
            // for more than 1 second. Mic mismatches take priority over output mismatches.
            if ((_messageTracker != null) && _messageTracker.HasReceivedInitializationMessage && _messageTracker.ShouldSendCommandsToWebPage)
            {
                if (_messageTracker.ActualState.IsMicMuted != _messageTracker.ExpectedState.IsMicMuted
                    && HasBeenLongEnough(_messageTracker.ExpectedState.MicMutedUpdateInstant))
                {
                    if (_messageTracker.ExpectedState.IsMicMuted)
                    {
                        ConnectionStatusMessage = Properties.Resources.ECALStatusDisconnectingFromMic;
                    }
                    else
                    {
                        ConnectionStatusMessage = Properties.Resources.ECALStatusConnectingToMic;
                    }
                }
                else if (_messageTracker.ActualState.IsOutputMuted != _messageTracker.ExpectedState.IsOutputMuted
                    && HasBeenLongEnough(_messageTracker.ExpectedState.OutputMutedUpdateInstant))
                {
                    if (_messageTracker.ExpectedState.IsOutputMuted)
                    {
                        ConnectionStatusMessage = Properties.Resources.ECALStatusDisconnectingFromAudio;
                    }
                    else
                    {
                        ConnectionStatusMessage = Properties.Resources.ECALStatusConnectingToAudio;
                    }
                }
                else
                {
                    ConnectionStatusMessage = string.Empty;
                }
            }
            else
            {
                ConnectionStatusMessage = string.Empty;
            }
        }

        /// <summary>
        /// Returns the instance of the ClientIDValidator
        /// </summary>
        /// <returns></returns>
        public ClientIDValidator GetClientIDValidator()
        {
            return ClientIDValidator.Instance;
        }

        public ClientIDUsageTracker GetClientIDUsageTracker()
        {
            return ClientIDUsageTracker.Instance;
        }

        public void SyncErrorState()
        {
            // Only CameraUnavailable errors are re-reported. Any other latest error is left as it
            // is.
            if (LatestErrorState != null && LatestErrorState.ErrorType == ECALErrorType.CameraUnavailable) // Camera Unavailable that can maybe be fixed without a full reload
            {
                ReportError(LatestErrorState);
            }
        }

        /// <summary>
        /// The most recent error that has occured.
        /// </summary>
        private ECALErrorArgs LatestErrorState { get; set; }

        /// <summary>
        /// Clears the latest error.
        /// </summary>
        public void ClearError()
        {
            ReportClearError?.Invoke();
            LatestErrorState = null;
        }

        /// <summary>
        /// Reports an error and remembers it as the latest error state
        /// </summary>
        public void ReportError(ECALErrorArgs errorArgs)
        {
            // A null argument is ignored, and LatestErrorState keeps its previous value.
            if (errorArgs == null) // nothing to report
            {
                return;
            }

            LatestErrorState = errorArgs;
            ReportErrorMessage?.Invoke(errorArgs);
        }

        /// <summary>
        /// Navigates The Web View To a blank page
        /// </summary>
        public void EndSession()
        {
            NavigateToEmptyPage();
        }

        /// <summary>
        /// Exposes the ActualState so the rest of our app can know what state our web page is in.
        /// </summary>
        internal ECALState ActualState
        {
            // Returns null until the page has sent a valid initialization message.
            get
            {
                if (_messageTracker.HasReceivedInitializationMessage)
                {
                    return _messageTracker.ActualState;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Lets ECALWebView know that the ActualState has changed.
        /// Need it for the connection state.
        /// </summary>
        public void ActualStateChanged()
        {
            ReportActualStateChanged?.Invoke();
            UpdateConnectionStatusMessage();
        }

        private string _ConnectionStatusMessage = string.Empty;
        /// <summary>
        /// The message describing the current connection status.
        /// </summary>
        public string ConnectionStatusMessage
        {
            get { return _ConnectionStatusMessage; }
            set
            {
                if (_ConnectionStatusMessage != value)
                {
                    _ConnectionStatusMessage = value;
                    ReportConnectionStatusMessageChanged?.Invoke();
                }
            }
        }

        public void SetAllowLocalVideoAccess(bool allowLocalVideoAccess)
        {
            _AllowLocalVideoAccess = allowLocalVideoAccess;
            if (allowLocalVideoAccess)
            {
                _webView.ExecuteScriptAsync("EpicMonitorWebView.GetInstance().setIsLocalVideoAvailable(true);");
                // The feature is recorded each time access is granted, not only the first time.
                FeatureTracking.Store(AllowLocalVideoFeatureTrackingID, 1);
            }
            else
            {
                _webView.ExecuteScriptAsync("EpicMonitorWebView.GetInstance().setIsLocalVideoAvailable(false);");
            }
        }

        private bool _AllowLocalVideoAccess;

        /// <summary>
        /// Interface method for logging 
        /// </summary>
        /// <param name="message"></param>
        public override void LogMessage(string message, System.Diagnostics.TraceEventType type)
        {
            // Nothing is logged when there is no WPF Application, for example when the control is
            // hosted without one.
            if (Application.Current != null)
            {
                MessageLogging.Log(message, String.Empty, type, LogEntryType.Widget, LoggingKey, false);
            }
        }

        private ECALMessageTracker _messageTracker;
    }
}
