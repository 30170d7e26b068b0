// The base of every video display (the Axis, media element, Vidyo, web and external-process displays).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public abstract partial class VideoDisplay : UserControl
    {
        #region Routed events

        public static readonly RoutedEvent ActualStateUpdatedEvent = EventManager.RegisterRoutedEvent(
            "ActualStateUpdated", RoutingStrategy.Bubble, typeof(EventHandler<VideoStateEventArgs>), typeof(VideoDisplay));

        internal event EventHandler<VideoStateEventArgs> ActualStateUpdated
        {
            add { AddHandler(ActualStateUpdatedEvent, value); }
            remove { RemoveHandler(ActualStateUpdatedEvent, value); }
        }

        public static readonly RoutedEvent AspectRatioChangedEvent = EventManager.RegisterRoutedEvent(
            "AspectRatioChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler AspectRatioChanged
        {
            add { AddHandler(AspectRatioChangedEvent, value); }
            remove { RemoveHandler(AspectRatioChangedEvent, value); }
        }

        public static readonly RoutedEvent AudioErrorEvent = EventManager.RegisterRoutedEvent(
            "AudioError", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler AudioError
        {
            add { AddHandler(AudioErrorEvent, value); }
            remove { RemoveHandler(AudioErrorEvent, value); }
        }

        public static readonly RoutedEvent ClearErrorEvent = EventManager.RegisterRoutedEvent(
            "ClearError", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler ClearError
        {
            add { AddHandler(ClearErrorEvent, value); }
            remove { RemoveHandler(ClearErrorEvent, value); }
        }

        public static readonly RoutedEvent ConfigErrorEvent = EventManager.RegisterRoutedEvent(
            "ConfigError", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler ConfigError
        {
            add { AddHandler(ConfigErrorEvent, value); }
            remove { RemoveHandler(ConfigErrorEvent, value); }
        }

        public static readonly RoutedEvent CouldNotReachCameraEvent = EventManager.RegisterRoutedEvent(
            "CouldNotReachCamera", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler CouldNotReachCamera
        {
            add { AddHandler(CouldNotReachCameraEvent, value); }
            remove { RemoveHandler(CouldNotReachCameraEvent, value); }
        }

        public static readonly RoutedEvent DebugInfoLineAddedEvent = EventManager.RegisterRoutedEvent(
            "DebugInfoLineAdded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler DebugInfoLineAdded
        {
            add { AddHandler(DebugInfoLineAddedEvent, value); }
            remove { RemoveHandler(DebugInfoLineAddedEvent, value); }
        }

        public static readonly RoutedEvent DisplayLoadedEvent = EventManager.RegisterRoutedEvent(
            "DisplayLoaded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler DisplayLoaded
        {
            add { AddHandler(DisplayLoadedEvent, value); }
            remove { RemoveHandler(DisplayLoadedEvent, value); }
        }

        public static readonly RoutedEvent DoorbellEvent = EventManager.RegisterRoutedEvent(
            "Doorbell", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler Doorbell
        {
            add { AddHandler(DoorbellEvent, value); }
            remove { RemoveHandler(DoorbellEvent, value); }
        }

        public static readonly RoutedEvent DoorbellErrorEvent = EventManager.RegisterRoutedEvent(
            "DoorbellError", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler DoorbellError
        {
            add { AddHandler(DoorbellErrorEvent, value); }
            remove { RemoveHandler(DoorbellErrorEvent, value); }
        }

        public static readonly RoutedEvent DoorbellFinishedEvent = EventManager.RegisterRoutedEvent(
            "DoorbellFinished", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler DoorbellFinished
        {
            add { AddHandler(DoorbellFinishedEvent, value); }
            remove { RemoveHandler(DoorbellFinishedEvent, value); }
        }

        public static readonly RoutedEvent ECALUnableToOutputAudioEvent = EventManager.RegisterRoutedEvent(
            "ECALUnableToOutputAudio", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler ECALUnableToOutputAudio
        {
            add { AddHandler(ECALUnableToOutputAudioEvent, value); }
            remove { RemoveHandler(ECALUnableToOutputAudioEvent, value); }
        }

        public static readonly RoutedEvent ECALUnableToUseMicEvent = EventManager.RegisterRoutedEvent(
            "ECALUnableToUseMic", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler ECALUnableToUseMic
        {
            add { AddHandler(ECALUnableToUseMicEvent, value); }
            remove { RemoveHandler(ECALUnableToUseMicEvent, value); }
        }

        public static readonly RoutedEvent GetFDICameraFromServerEvent = EventManager.RegisterRoutedEvent(
            "GetFDICameraFromServer", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler GetFDICameraFromServer
        {
            add { AddHandler(GetFDICameraFromServerEvent, value); }
            remove { RemoveHandler(GetFDICameraFromServerEvent, value); }
        }

        public static readonly RoutedEvent MicsChangedEvent = EventManager.RegisterRoutedEvent(
            "MicsChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler MicsChanged
        {
            add { AddHandler(MicsChangedEvent, value); }
            remove { RemoveHandler(MicsChangedEvent, value); }
        }

        public static readonly RoutedEvent MousePTZControlUpdatedEvent = EventManager.RegisterRoutedEvent(
            "MousePTZControlUpdated", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler MousePTZControlUpdated
        {
            add { AddHandler(MousePTZControlUpdatedEvent, value); }
            remove { RemoveHandler(MousePTZControlUpdatedEvent, value); }
        }

        public static readonly RoutedEvent PTZUpdatedEvent = EventManager.RegisterRoutedEvent(
            "PTZUpdated", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler PTZUpdated
        {
            add { AddHandler(PTZUpdatedEvent, value); }
            remove { RemoveHandler(PTZUpdatedEvent, value); }
        }

        public static readonly RoutedEvent PartyDisconnectedEvent = EventManager.RegisterRoutedEvent(
            "PartyDisconnected", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler PartyDisconnected
        {
            add { AddHandler(PartyDisconnectedEvent, value); }
            remove { RemoveHandler(PartyDisconnectedEvent, value); }
        }

        public static readonly RoutedEvent PresetAddedEvent = EventManager.RegisterRoutedEvent(
            "PresetAdded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler PresetAdded
        {
            add { AddHandler(PresetAddedEvent, value); }
            remove { RemoveHandler(PresetAddedEvent, value); }
        }

        public static readonly RoutedEvent PresetRemovedEvent = EventManager.RegisterRoutedEvent(
            "PresetRemoved", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler PresetRemoved
        {
            add { AddHandler(PresetRemovedEvent, value); }
            remove { RemoveHandler(PresetRemovedEvent, value); }
        }

        public static readonly RoutedEvent ReportNonFatalErrorEvent = EventManager.RegisterRoutedEvent(
            "ReportNonFatalError", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler ReportNonFatalError
        {
            add { AddHandler(ReportNonFatalErrorEvent, value); }
            remove { RemoveHandler(ReportNonFatalErrorEvent, value); }
        }

        public static readonly RoutedEvent RequestCameraEvent = EventManager.RegisterRoutedEvent(
            "RequestCamera", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler RequestCamera
        {
            add { AddHandler(RequestCameraEvent, value); }
            remove { RemoveHandler(RequestCameraEvent, value); }
        }

        public static readonly RoutedEvent SpeakersChangedEvent = EventManager.RegisterRoutedEvent(
            "SpeakersChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler SpeakersChanged
        {
            add { AddHandler(SpeakersChangedEvent, value); }
            remove { RemoveHandler(SpeakersChangedEvent, value); }
        }

        public static readonly RoutedEvent StatusChangeMessageUpdatedEvent = EventManager.RegisterRoutedEvent(
            "StatusChangeMessageUpdated", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler StatusChangeMessageUpdated
        {
            add { AddHandler(StatusChangeMessageUpdatedEvent, value); }
            remove { RemoveHandler(StatusChangeMessageUpdatedEvent, value); }
        }

        public static readonly RoutedEvent StreamFailedEvent = EventManager.RegisterRoutedEvent(
            "StreamFailed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler StreamFailed
        {
            add { AddHandler(StreamFailedEvent, value); }
            remove { RemoveHandler(StreamFailedEvent, value); }
        }

        public static readonly RoutedEvent SupportsZoomUpdatedEvent = EventManager.RegisterRoutedEvent(
            "SupportsZoomUpdated", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler SupportsZoomUpdated
        {
            add { AddHandler(SupportsZoomUpdatedEvent, value); }
            remove { RemoveHandler(SupportsZoomUpdatedEvent, value); }
        }

        public static readonly RoutedEvent UnableInviteConferenceEvent = EventManager.RegisterRoutedEvent(
            "UnableInviteConference", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler UnableInviteConference
        {
            add { AddHandler(UnableInviteConferenceEvent, value); }
            remove { RemoveHandler(UnableInviteConferenceEvent, value); }
        }

        public static readonly RoutedEvent VideoDisconnectedEvent = EventManager.RegisterRoutedEvent(
            "VideoDisconnected", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler VideoDisconnected
        {
            add { AddHandler(VideoDisconnectedEvent, value); }
            remove { RemoveHandler(VideoDisconnectedEvent, value); }
        }

        public static readonly RoutedEvent VideoLoadFailedEvent = EventManager.RegisterRoutedEvent(
            "VideoLoadFailed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler VideoLoadFailed
        {
            add { AddHandler(VideoLoadFailedEvent, value); }
            remove { RemoveHandler(VideoLoadFailedEvent, value); }
        }

        public static readonly RoutedEvent WebcamsChangedEvent = EventManager.RegisterRoutedEvent(
            "WebcamsChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VideoDisplay));

        public event RoutedEventHandler WebcamsChanged
        {
            add { AddHandler(WebcamsChangedEvent, value); }
            remove { RemoveHandler(WebcamsChangedEvent, value); }
        }

        /// <summary>Raised when a display has loaded; says whether the camera should go to its home preset.</summary>
        public class DisplayLoadedArgs : RoutedEventArgs
        {
            public DisplayLoadedArgs(RoutedEvent routedEvent, object source)
                : base(routedEvent, source)
            {
            }

            public bool ShouldTriggerAutoPTZToHome { get; set; }
        }

        #endregion

        #region State

        /// <summary>Per display type: whether a display of that type is showing external video.</summary>
        public static Dictionary<Type, bool> HasExtVideo { get; set; }

        /// <summary>The sound file a doorbell plays to the patient's room.</summary>
        public static string DoorbellMedia { get; set; } = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Doorbell.wav");

        protected VDCamera _patCamera;
        protected string _screenIdentifier;
        protected bool _supportScreenShot;
        private bool _isShownInView = true;

        public bool HasExternalVideo
        {
            get { return HasExtVideo != null && HasExtVideo.TryGetValue(GetType(), out bool has) && has; }
            set
            {
                if (HasExtVideo == null)
                {
                    HasExtVideo = new Dictionary<Type, bool>();
                }
                HasExtVideo[GetType()] = value;
            }
        }

        public bool SupportScreenShot
        {
            get { return _supportScreenShot; }
        }

        public string DuplexMode { get; set; }

        public string GetDeviceID()
        {
            return _patCamera?.DeviceID;
        }

        internal virtual ECALState ActualState
        {
            get { return null; }
        }

        public bool HasVideo { get; set; }
        public bool IsRemote { get; set; }
        public bool IsMonitor { get; set; }
        public bool IsVideoVisit { get; set; }
        public bool AutoShow { get; set; }
        public bool CanHide { get; set; }
        public bool ShowPiPTag { get; set; }
        public bool NoMouseEvents { get; set; }
        public bool LocalUIEnabled { get; set; }
        public bool StoresPresets { get; set; }
        public bool SupportsAudio { get; set; }
        public bool PausedAtStart { get; set; }
        public bool DisposeOnUnload { get; set; }
        public bool CreatedPTZControl { get; set; }
        public bool PTZHandlerNeeded { get; set; }
        public bool VideoHidden { get; set; }
        public double VideoScale { get; set; } = 1;
        public string ErrorMessage { get; set; }
        public string LogDirectory { get; set; }
        public string LoggingKey { get; set; }
        public string VideoKey { get; set; }
        public string FDIID { get; set; }
        public AdditionalVideoData AdditionalData { get; set; }
        public VDCamera LocalCamera { get; set; }
        public VideoReturnData ReturnData { get; set; }

        /// <summary>Set by the control the display is parented to; takes the display out of its tree.</summary>
        public Action UnParentMe { get; set; }

        public bool IsShownInView
        {
            get { return _isShownInView; }
            set
            {
                if (_isShownInView != value)
                {
                    _isShownInView = value;
                    OnIsShownInViewChanged();
                }
            }
        }

        #endregion

        #region Helpers

        public void LogMessage(string message, TraceEventType type)
        {
            LogMessage(message, String.Empty, type);
        }

        /// <summary>Logs a message with its details (a stack trace or an inner exception).</summary>
        public void LogMessage(string message, string details, TraceEventType type)
        {
            if (Application.Current != null)
            {
                MessageLogging.Log(message, details, type, LogEntryType.Widget, LoggingKey, false);
            }
        }

        /// <summary>A display that has already loaded says so again, for a parent that attached after it loaded.</summary>
        public void CheckDisplayLoaded()
        {
            if (HasVideo)
            {
                RaiseEvent(new DisplayLoadedArgs(DisplayLoadedEvent, this));
            }
        }

        protected void RaiseDoorbellEvent()
        {
            RaiseEvent(new RoutedEventArgs(DoorbellEvent, this));
        }

        protected void RaiseDoorbellFinished()
        {
            RaiseEvent(new RoutedEventArgs(DoorbellFinishedEvent, this));
        }

        public virtual void SetAuthTicket(string ticket)
        {
        }

        #endregion

        protected VideoDisplay()
        {
            Loaded += Main_Loaded;
            Unloaded += VideoDisplay_Unloaded;
        }

        #region Display life cycle

        protected abstract void Main_Loaded(object sender, RoutedEventArgs e);

        protected abstract void VideoDisplay_Unloaded(object sender, RoutedEventArgs e);

        protected abstract void CreateVideoDisplay();

        protected abstract void VideoSetup();

        public abstract void EndControlInit();

        public virtual void AfterDisplayLoaded()
        {
        }

        public abstract void DisposeDisplay(bool dispose = true, bool endConnection = true);

        public virtual void PartialDispose()
        {
        }

        public abstract void ResetVideo();

        public abstract void RedrawVideo(Size size);

        public virtual Size GetDesiredVideoSize(Size constraint)
        {
            return constraint;
        }

        public virtual Size GetDesiredVideoSize(Size constraint, FixedDimension fd)
        {
            return GetDesiredVideoSize(constraint);
        }

        protected virtual void OnIsShownInViewChanged()
        {
        }

        #endregion

        #region Audio and video

        public abstract bool Mute { get; set; }

        public abstract int Volume { get; set; }

        public abstract bool IsTransmitAudio { get; set; }

        public virtual int TransmitVolume { get; set; }

        public abstract void AudioTransmit(bool Transmit);

        public abstract void ToggleAudio(bool Transmit, bool Receive);

        public abstract void Pause(bool pause = true);

        public abstract void PauseVideo(bool Pause);

        public abstract void StartPrivacyMode();

        public abstract void EndPrivacyMode(bool noReconnect = false);

        public abstract void SendDoorbell();

        public abstract string GetIP();

        public virtual string CaptureImage()
        {
            return null;
        }

        public virtual double AspectRatio
        {
            get { return (double)4 / 3; }
        }

        public virtual Rect PiPCoords
        {
            get { return Rect.Empty; }
        }

        public virtual bool LowBandwidthMode { get; set; }

        public virtual bool IsMultiParty { get; set; }

        public virtual void HandleMultiParty(bool isMultiPartyOn)
        {
        }

        public virtual bool UsesConferencing
        {
            get { return false; }
        }

        public virtual bool IsWatchList { get; set; }

        public virtual bool IsDraggable { get; set; }

        public virtual bool IsMovingToAnotherParent { get; set; }

        public virtual SerializableDictionary<string, string> Webcams
        {
            get { return null; }
        }

        public virtual SerializableDictionary<string, string> Mics
        {
            get { return null; }
        }

        public virtual SerializableDictionary<string, string> Speakers
        {
            get { return null; }
        }

        public virtual void SetWebcam(string key, string name)
        {
        }

        public virtual void SetMic(string key, string name)
        {
        }

        public virtual void SetSpeaker(string key, string name)
        {
        }

        public virtual void SetFDICamera(string fdiUrl)
        {
        }

        public virtual void SendFDIUrlToVideoDisplay(string fdiID, string fdiURL)
        {
        }

        internal virtual string CalculateConnectionStatusMessage()
        {
            return string.Empty;
        }

        internal virtual ECALState CalculateECALState()
        {
            return null;
        }

        #endregion

        #region Pan, tilt, zoom and presets

        public abstract void InitPTZ();

        public abstract void Zoom(int amount);

        public virtual void KeyboardPTZ(Key input)
        {
        }

        public virtual bool UsingKeyboardPTZ
        {
            get { return false; }
        }

        public virtual bool IsMousePTZEnabled { get; set; }

        public virtual bool SupportsZoom { get; set; }

        public virtual bool SupportsPresets { get; set; }

        public abstract List<Preset> GetPresets();

        public virtual void AddNewPreset(string presetName)
        {
        }

        public abstract void DeletePreset(string presetName);

        public virtual void GoToPreset(Preset preset)
        {
        }

        #endregion
    }
}
