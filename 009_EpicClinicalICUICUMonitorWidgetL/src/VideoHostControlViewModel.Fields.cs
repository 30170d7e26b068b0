// The fields and properties half of VideoHostControlViewModel (the methods half is
// VideoHostControlViewModel.cs), read and set by VideoHostControl and by the Mon*/VA*
// view models that derive from it. Properties the toolbar and overlays bind to raise PropertyChanged
// when their value changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public abstract partial class VideoHostControlViewModel
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void Notify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Fields

        private Window _owner;
        internal VideoDisplay _remVideo;
        internal VideoDisplay _locVideo;
        private VideoDisplay _doorbellVD;
        private VDCamera _remoteCamera;
        private VDCamera _localCamera;
        protected int _locCameraCount = -1;
        protected int _remCameraCount;
        protected bool _locCameraOk;
        protected bool _remCameraOk;
        protected bool _noCamera;
        protected bool _firstPauseStatusCalculation = true;
        private bool _remoteVideoSetup;
        private bool _remVideoHasBeenLoaded;
        private bool _disposingVideo;
        private ErrorEvent _disposeRemoteVideoWithError;
        private bool _isLoading;
        private bool _isPaused;
        private bool _isSecured;
        private bool _isPipSwapping;
        private bool _pipSwapped;
        private bool _videoHidden;
        private bool _showingMenu;
        private bool _transmitAudio;
        private bool _ignoreMicCheckEvent;
        private bool _loadingDefaultVolume;
        private bool _preventLoadingDefaultVolume;
        private bool _shouldHideMoreMenuAfterTimerExpires;
        private bool _shouldHidePeoplePaneAfterTimerExpires;
        private bool _HasConnectedUsersChangedSinceLastLog;
        private int _volume;
        private int _transmitVolume;
        private Preset _homePreset;
        private Preset _standbyPreset;
        private GetVideoConnectedUsersResponse _getVideoConnectedUsersResponse;
        private PopupWindow _muteOverlay;
        private PopupWindow _ErrorPopup;
        private PopupWindow _OptionsControl;
        private PopupWindow _PTZControl;
        private PopupWindow _pipExpandCollapse;
        private PopupWindow _optionsPanel;
        private PopupWindow _ptzPanel;
        private SliderPopup _transmitSlider;
        private SliderPopup _receiveSlider;
        private PeoplePanePopup _peoplePane;
        private MoreMenuPopup _moreMenu;
        private ConnectionStatusPopup _connectionStatusPopup;
        private DispatcherTimer _disconnectAfterHiddenTimer;
        private DispatcherTimer _hideMoreMenuOnDeactivate;
        private DispatcherTimer _hidePeoplePaneOnDeactivate;
        protected DispatcherTimer _showConnectingTimer;

        #endregion

        #region Model and devices

        public VideoDataModel Model { get; set; }

        public FeatureEnableModel FeatureModel { get; set; } = new FeatureEnableModel();

        public ICommunicator Communicator { get; set; }

        public AdditionalVideoData AdditionalData { get; set; }

        public CameraTypeHardware CameraSpecificHardware { get; set; }

        public PatientContext PatContext { get; set; }

        public VDCamera RemoteCamera
        {
            get { return _remoteCamera; }
            set
            {
                _remoteCamera = value;
                Notify(nameof(RemoteCamera));
            }
        }

        public VDCamera LocalCamera
        {
            get { return _localCamera; }
            set
            {
                _localCamera = value;
                Notify(nameof(LocalCamera));
            }
        }

        public List<VDCamera> RemoteCameras { get; set; }

        public List<VDCamera> LocalCameras { get; set; }

        public int FilteredDeviceCount { get; set; } = -1;

        public bool ForceCameraRefresh { get; set; }

        public DateTime CameraAssociationTime { get; set; }

        public List<PrerecordedSoundEntry> PrerecordedSounds { get; set; }

        public string DebugPath { get; set; }

        public bool IsVideoVisit { get; set; }

        public string Title { get; set; }

        public string UniqID { get; set; }

        public string DebugInfoText { get; set; } = string.Empty;

        public bool ReinitializeVideoOnLoad { get; set; }

        public VideoErrorMessageState ErrorMessageState { get; set; }

        #endregion

        #region Window and overlays

        public Window Owner { get; set; }

        public IntPtr WindowHandle { get; set; }

        public double VideoScale { get; set; } = 1;

        public SolidColorBrush MainWindowBackgroundBrush { get; set; }

        public PresetList PresetListSidebar { get; set; }

        public Action ParentRemoteVideoDelegate { get; set; }

        public Action ParentLocalVideoDelegate { get; set; }

        public Action UnparentRemoteVideoDelegate { get; set; }

        public Action UnparentLocalVideoDelegate { get; set; }

        public Action<Window> PositionCameraSelectionDelegate { get; set; }

        public Action<PopupWindow> PositionErrorPopupDelegate { get; set; }

        public Action ReArrangeVideoDelegate { get; set; }

        public Action ResizeVideoDelegate { get; set; }

        public Action SwapPipDelegate { get; set; }

        public Func<bool> IsAttachedToPresentationSource { get; set; }

        public Func<bool> IsLocalAttachedToPS { get; set; }

        #endregion

        #region Toolbar and state flags

        private bool _isMonitor;
        public bool IsMonitor
        {
            get { return _isMonitor; }
            set
            {
                if (_isMonitor != value)
                {
                    _isMonitor = value;
                    Notify(nameof(IsMonitor));
                }
            }
        }

        private bool _isTwoWayOn;
        public bool IsTwoWayOn
        {
            get { return _isTwoWayOn; }
            set
            {
                if (_isTwoWayOn != value)
                {
                    _isTwoWayOn = value;
                    Notify(nameof(IsTwoWayOn));
                }
            }
        }

        private bool _isPlaying;
        public bool IsPlaying
        {
            get { return _isPlaying; }
            set
            {
                if (_isPlaying != value)
                {
                    _isPlaying = value;
                    Notify(nameof(IsPlaying));
                    OnIsPlayingChanged();
                }
            }
        }

        private bool _isShownInView;
        public bool IsShownInView
        {
            get { return _isShownInView; }
            set
            {
                if (_isShownInView != value)
                {
                    _isShownInView = value;
                    Notify(nameof(IsShownInView));
                    OnIsShownInViewChanged();
                }
            }
        }

        private bool _isWatchList;
        public bool IsWatchList
        {
            get { return _isWatchList; }
            set
            {
                if (_isWatchList != value)
                {
                    _isWatchList = value;
                    Notify(nameof(IsWatchList));
                }
            }
        }

        private bool _lowBandwidthMode;
        public bool LowBandwidthMode
        {
            get { return _lowBandwidthMode; }
            set
            {
                if (_lowBandwidthMode != value)
                {
                    _lowBandwidthMode = value;
                    Notify(nameof(LowBandwidthMode));
                }
            }
        }

        private bool _lockControls;
        public bool LockControls
        {
            get { return _lockControls; }
            set
            {
                if (_lockControls != value)
                {
                    _lockControls = value;
                    Notify(nameof(LockControls));
                }
            }
        }

        private bool _lockEnabled;
        public bool LockEnabled
        {
            get { return _lockEnabled; }
            set
            {
                if (_lockEnabled != value)
                {
                    _lockEnabled = value;
                    Notify(nameof(LockEnabled));
                }
            }
        }

        private bool _privacyMode;
        public bool PrivacyMode
        {
            get { return _privacyMode; }
            set
            {
                if (_privacyMode != value)
                {
                    _privacyMode = value;
                    Notify(nameof(PrivacyMode));
                }
            }
        }

        private bool _mute;
        public bool Mute
        {
            get { return _mute; }
            set
            {
                if (_mute != value)
                {
                    _mute = value;
                    Notify(nameof(Mute));
                }
            }
        }

        private bool _micChecked;
        public bool MicChecked
        {
            get { return _micChecked; }
            set
            {
                if (_micChecked != value)
                {
                    _micChecked = value;
                    Notify(nameof(MicChecked));
                }
            }
        }

        private bool _muteChecked;
        public bool MuteChecked
        {
            get { return _muteChecked; }
            set
            {
                if (_muteChecked != value)
                {
                    _muteChecked = value;
                    Notify(nameof(MuteChecked));
                }
            }
        }

        private bool _pauseChecked;
        public bool PauseChecked
        {
            get { return _pauseChecked; }
            set
            {
                if (_pauseChecked != value)
                {
                    _pauseChecked = value;
                    Notify(nameof(PauseChecked));
                }
            }
        }

        private bool _showMoreChecked;
        public bool ShowMoreChecked
        {
            get { return _showMoreChecked; }
            set
            {
                if (_showMoreChecked != value)
                {
                    _showMoreChecked = value;
                    Notify(nameof(ShowMoreChecked));
                }
            }
        }

        private bool _showPeoplePaneChecked;
        public bool ShowPeoplePaneChecked
        {
            get { return _showPeoplePaneChecked; }
            set
            {
                if (_showPeoplePaneChecked != value)
                {
                    _showPeoplePaneChecked = value;
                    Notify(nameof(ShowPeoplePaneChecked));
                }
            }
        }

        private bool _showPeoplePaneOnHover;
        public bool ShowPeoplePaneOnHover
        {
            get { return _showPeoplePaneOnHover; }
            set
            {
                if (_showPeoplePaneOnHover != value)
                {
                    _showPeoplePaneOnHover = value;
                    Notify(nameof(ShowPeoplePaneOnHover));
                }
            }
        }

        private bool _showPipBorder;
        public bool ShowPipBorder
        {
            get { return _showPipBorder; }
            set
            {
                if (_showPipBorder != value)
                {
                    _showPipBorder = value;
                    Notify(nameof(ShowPipBorder));
                }
            }
        }

        private bool _toolbarEnabled;
        public bool ToolbarEnabled
        {
            get { return _toolbarEnabled; }
            set
            {
                if (_toolbarEnabled != value)
                {
                    _toolbarEnabled = value;
                    Notify(nameof(ToolbarEnabled));
                }
            }
        }

        private bool _toolbarVisible;
        public bool ToolbarVisible
        {
            get { return _toolbarVisible; }
            set
            {
                if (_toolbarVisible != value)
                {
                    _toolbarVisible = value;
                    Notify(nameof(ToolbarVisible));
                }
            }
        }

        private bool _touchScreenMode;
        public bool TouchScreenMode
        {
            get { return _touchScreenMode; }
            set
            {
                if (_touchScreenMode != value)
                {
                    _touchScreenMode = value;
                    Notify(nameof(TouchScreenMode));
                }
            }
        }

        private bool _separateFeeds;
        public bool SeparateFeeds
        {
            get { return _separateFeeds; }
            set
            {
                if (_separateFeeds != value)
                {
                    _separateFeeds = value;
                    Notify(nameof(SeparateFeeds));
                }
            }
        }

        private bool _separateAudio;
        public bool SeparateAudio
        {
            get { return _separateAudio; }
            set
            {
                if (_separateAudio != value)
                {
                    _separateAudio = value;
                    Notify(nameof(SeparateAudio));
                }
            }
        }

        private bool _showBannerText;
        public bool ShowBannerText
        {
            get { return _showBannerText; }
            set
            {
                if (_showBannerText != value)
                {
                    _showBannerText = value;
                    Notify(nameof(ShowBannerText));
                }
            }
        }

        private bool _showConnectionStatus;
        public bool ShowConnectionStatus
        {
            get { return _showConnectionStatus; }
            set
            {
                if (_showConnectionStatus != value)
                {
                    _showConnectionStatus = value;
                    Notify(nameof(ShowConnectionStatus));
                }
            }
        }

        private bool _isCameraButtonEnabled;
        public bool IsCameraButtonEnabled
        {
            get { return _isCameraButtonEnabled; }
            set
            {
                if (_isCameraButtonEnabled != value)
                {
                    _isCameraButtonEnabled = value;
                    Notify(nameof(IsCameraButtonEnabled));
                }
            }
        }

        private bool _showCameraListButton;
        public bool ShowCameraListButton
        {
            get { return _showCameraListButton; }
            set
            {
                if (_showCameraListButton != value)
                {
                    _showCameraListButton = value;
                    Notify(nameof(ShowCameraListButton));
                }
            }
        }

        private bool _showDoorbellButton;
        public bool ShowDoorbellButton
        {
            get { return _showDoorbellButton; }
            set
            {
                if (_showDoorbellButton != value)
                {
                    _showDoorbellButton = value;
                    Notify(nameof(ShowDoorbellButton));
                }
            }
        }

        private bool _showAudioControls;
        public bool ShowAudioControls
        {
            get { return _showAudioControls; }
            set
            {
                if (_showAudioControls != value)
                {
                    _showAudioControls = value;
                    Notify(nameof(ShowAudioControls));
                }
            }
        }

        private bool _showReconnectButton;
        public bool ShowReconnectButton
        {
            get { return _showReconnectButton; }
            set
            {
                if (_showReconnectButton != value)
                {
                    _showReconnectButton = value;
                    Notify(nameof(ShowReconnectButton));
                }
            }
        }

        private bool _showPrivacyButton;
        public bool ShowPrivacyButton
        {
            get { return _showPrivacyButton; }
            set
            {
                if (_showPrivacyButton != value)
                {
                    _showPrivacyButton = value;
                    Notify(nameof(ShowPrivacyButton));
                }
            }
        }

        private bool _showTalkButton;
        public bool ShowTalkButton
        {
            get { return _showTalkButton; }
            set
            {
                if (_showTalkButton != value)
                {
                    _showTalkButton = value;
                    Notify(nameof(ShowTalkButton));
                }
            }
        }

        private bool _showVidPauseButton;
        public bool ShowVidPauseButton
        {
            get { return _showVidPauseButton; }
            set
            {
                if (_showVidPauseButton != value)
                {
                    _showVidPauseButton = value;
                    Notify(nameof(ShowVidPauseButton));
                }
            }
        }

        private bool _showMicButton;
        public bool ShowMicButton
        {
            get { return _showMicButton; }
            set
            {
                if (_showMicButton != value)
                {
                    _showMicButton = value;
                    Notify(nameof(ShowMicButton));
                }
            }
        }

        private bool _showPrerecordedSoundButton;
        public bool ShowPrerecordedSoundButton
        {
            get { return _showPrerecordedSoundButton; }
            set
            {
                if (_showPrerecordedSoundButton != value)
                {
                    _showPrerecordedSoundButton = value;
                    Notify(nameof(ShowPrerecordedSoundButton));
                }
            }
        }

        private bool _showScreenshotButton;
        public bool ShowScreenshotButton
        {
            get { return _showScreenshotButton; }
            set
            {
                if (_showScreenshotButton != value)
                {
                    _showScreenshotButton = value;
                    Notify(nameof(ShowScreenshotButton));
                }
            }
        }

        private bool _showLockButton;
        public bool ShowLockButton
        {
            get { return _showLockButton; }
            set
            {
                if (_showLockButton != value)
                {
                    _showLockButton = value;
                    Notify(nameof(ShowLockButton));
                }
            }
        }

        private bool _showReloadButton;
        public bool ShowReloadButton
        {
            get { return _showReloadButton; }
            set
            {
                if (_showReloadButton != value)
                {
                    _showReloadButton = value;
                    Notify(nameof(ShowReloadButton));
                }
            }
        }

        private bool _showReposButton;
        public bool ShowReposButton
        {
            get { return _showReposButton; }
            set
            {
                if (_showReposButton != value)
                {
                    _showReposButton = value;
                    Notify(nameof(ShowReposButton));
                }
            }
        }

        private bool _showPresets;
        public bool ShowPresets
        {
            get { return _showPresets; }
            set
            {
                if (_showPresets != value)
                {
                    _showPresets = value;
                    Notify(nameof(ShowPresets));
                }
            }
        }

        private bool _showZoomPanel;
        public bool ShowZoomPanel
        {
            get { return _showZoomPanel; }
            set
            {
                if (_showZoomPanel != value)
                {
                    _showZoomPanel = value;
                    Notify(nameof(ShowZoomPanel));
                }
            }
        }

        private bool _presetSidebar;
        public bool PresetSidebar
        {
            get { return _presetSidebar; }
            set
            {
                if (_presetSidebar != value)
                {
                    _presetSidebar = value;
                    Notify(nameof(PresetSidebar));
                }
            }
        }

        private bool _presetsEnabled;
        public bool PresetsEnabled
        {
            get { return _presetsEnabled; }
            set
            {
                if (_presetsEnabled != value)
                {
                    _presetsEnabled = value;
                    Notify(nameof(PresetsEnabled));
                }
            }
        }

        private bool _pipCollapsed;
        public bool PipCollapsed
        {
            get { return _pipCollapsed; }
            set
            {
                if (_pipCollapsed != value)
                {
                    _pipCollapsed = value;
                    Notify(nameof(PipCollapsed));
                }
            }
        }

        private bool _collapseVideoOnError;
        public bool CollapseVideoOnError
        {
            get { return _collapseVideoOnError; }
            set
            {
                if (_collapseVideoOnError != value)
                {
                    _collapseVideoOnError = value;
                    Notify(nameof(CollapseVideoOnError));
                }
            }
        }

        private bool _allowHeaderClick;
        public bool AllowHeaderClick
        {
            get { return _allowHeaderClick; }
            set
            {
                if (_allowHeaderClick != value)
                {
                    _allowHeaderClick = value;
                    Notify(nameof(AllowHeaderClick));
                }
            }
        }

        private bool _shouldAllowConnectionStatusMessage;
        public bool ShouldAllowConnectionStatusMessage
        {
            get { return _shouldAllowConnectionStatusMessage; }
            set
            {
                if (_shouldAllowConnectionStatusMessage != value)
                {
                    _shouldAllowConnectionStatusMessage = value;
                    Notify(nameof(ShouldAllowConnectionStatusMessage));
                }
            }
        }

        private bool _automaticPTZ;
        public bool AutomaticPTZ
        {
            get { return _automaticPTZ; }
            set
            {
                if (_automaticPTZ != value)
                {
                    _automaticPTZ = value;
                    Notify(nameof(AutomaticPTZ));
                }
            }
        }

        #endregion

        #region Steps each context supplies

        protected virtual void Disconnect()
        {
        }

        protected abstract void SetupFeatures(FeatureEnableModel featureEnable);

        public abstract void MicrophoneOn();

        public abstract void MicrophoneOff();

        public virtual void RemoteVideoDisplayCreated()
        {
        }

        protected virtual void Connect()
        {
        }

        protected virtual void Reconnect()
        {
        }

        public virtual void Quit()
        {
        }

        public virtual void CleanUp()
        {
        }

        protected virtual void ClearSlate()
        {
        }

        internal virtual void Lock()
        {
        }

        public virtual void GenerateAuthTicket(FlashVideoDisplay.RoleType Role)
        {
        }

        protected virtual void SetupLocalVideo()
        {
        }

        public virtual void DisposeLocalVideo()
        {
            if (_locVideo == null)
            {
                return;
            }
            UnparentLocalVideoDelegate?.Invoke();
            _locVideo.DisposeDisplay(true, true);
            _locVideo = null;
        }

        protected virtual void LocalVideoDisplayLoaded()
        {
        }

        protected virtual void RemoteVideoDisplayLoaded(VideoReturnData retData)
        {
        }

        protected virtual void UpdateRemoteCamera(string devID)
        {
        }

        protected virtual void OnRemoteCameraUpdated(string previousDeviceID)
        {
        }

        protected virtual void LocalVideoError(ErrorObject errorObj)
        {
        }

        protected virtual void LocalAudioError(ErrorObject errorObj)
        {
        }

        public virtual void RemoteAudioError(ErrorObject errorObj)
        {
        }

        internal virtual void RemoteVideo_ECALUnableToOutputAudio(object sender, VideoEventArgs e)
        {
        }

        internal virtual void RemoteVideo_ECALUnableToUseMic(object sender, VideoEventArgs e)
        {
        }

        public virtual void MuteOn()
        {
        }

        public virtual void MuteOff()
        {
        }

        public virtual void AddPreset(Preset preset)
        {
        }

        public virtual void DeletePreset(string name)
        {
        }

        public virtual void UpdateScreenshot()
        {
        }

        public virtual void PlayPrerecordedSound(PrerecordedSoundEntry sound)
        {
        }

        protected virtual bool ShouldFilterPrerecordedSounds()
        {
            return false;
        }

        protected virtual bool ShouldShowPeoplePane()
        {
            return false;
        }

        protected virtual bool ShouldShowPeoplePaneHoverTarget()
        {
            return false;
        }

        protected virtual void CalcNewPauseStatus(PauseAction action)
        {
        }

        protected virtual void OnIsPlayingChanged()
        {
        }

        protected virtual void OnIsShownInViewChanged()
        {
        }

        protected virtual void VideoViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        internal virtual VideoTransferredState GetStateToTransfer()
        {
            return null;
        }

        #endregion
    }
}
