// The remote display of VideoHostControlViewModel:
// creating the remote display (directly, or through VideoManager for the monitor's shared
// feeds), wiring its events to the steps of the context, handing it between panels, and placing
// the overlays VideoHostControl asks for.
using System;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public abstract partial class VideoHostControlViewModel
    {
        #region Remote display

        /// <summary>The monitor's feeds are shared between its panels through VideoManager.</summary>
        internal bool ShouldUseVideoManager(VDCamera camera)
        {
            return camera != null && !string.IsNullOrEmpty(camera.DeviceID) && IsMonitor && VideoManager.EpicVideoManager != null;
        }

        private void CreateVideoInstance(VDCamera cam)
        {
            if (cam == null)
            {
                _remVideo = null;
                return;
            }
            if (ShouldUseVideoManager(cam))
            {
                _remVideo = VideoManager.EpicVideoManager.GetRemoteVideoDisplay(cam, AdditionalData?.ConferenceID, IsWatchList, this,
                    CameraAssociationTime, GetPatientIdentification(), out VideoTransferredState transferredState);
            }
            else
            {
                Type displayType = cam.VideoCntrl;
                _remVideo = displayType == null ? null : Activator.CreateInstance(displayType, cam) as VideoDisplay;
                if (_remVideo != null)
                {
                    SyncPropertiesToRemoteVideoDisplay(_remVideo, cam);
                }
            }
        }

        /// <summary>Gives a remote display what this panel knows of the video.</summary>
        internal void SyncPropertiesToRemoteVideoDisplay(VideoDisplay display, VDCamera camera)
        {
            if (display == null)
            {
                return;
            }
            display.IsRemote = true;
            display.IsMonitor = IsMonitor;
            display.IsWatchList = IsWatchList;
            display.IsVideoVisit = IsVideoVisit;
            display.AdditionalData = AdditionalData;
            display.LogDirectory = DebugPath;
            display.LoggingKey = UniqID;
            display.VideoScale = VideoScale;
            display.LowBandwidthMode = LowBandwidthMode;
            display.LocalCamera = LocalCamera;
            display.DuplexMode = camera?.DuplexMode;
            display.IsMultiParty = camera?.IsMultiParty ?? false;
        }

        private void AddRemoteEventHandlers()
        {
            _remVideo.Loaded += _remVideo_Loaded;
            _remVideo.GetFDICameraFromServer += RemVideo_GetFDICamera;
            _remVideo.DisplayLoaded += RemVideo_DisplayLoaded;
            _remVideo.ConfigError += RemVideo_ConfigError;
            _remVideo.VideoLoadFailed += RemVideo_VideoLoadFailed;
            _remVideo.StreamFailed += RemVideo_VideoLoadFailed;
            _remVideo.CouldNotReachCamera += RemVideo_CouldNotReachCamera;
            _remVideo.UnableInviteConference += RemVideo_UnableInviteConference;
            _remVideo.AudioError += RemVideo_AudioError;
            _remVideo.ECALUnableToOutputAudio += RemVideo_ECALUnableToOutputAudio;
            _remVideo.ECALUnableToUseMic += RemVideo_ECALUnableToUseMic;
        }

        private void RemoveRemoteEventHandlers()
        {
            _remVideo.Loaded -= _remVideo_Loaded;
            _remVideo.GetFDICameraFromServer -= RemVideo_GetFDICamera;
            _remVideo.DisplayLoaded -= RemVideo_DisplayLoaded;
            _remVideo.ConfigError -= RemVideo_ConfigError;
            _remVideo.VideoLoadFailed -= RemVideo_VideoLoadFailed;
            _remVideo.StreamFailed -= RemVideo_VideoLoadFailed;
            _remVideo.CouldNotReachCamera -= RemVideo_CouldNotReachCamera;
            _remVideo.UnableInviteConference -= RemVideo_UnableInviteConference;
            _remVideo.AudioError -= RemVideo_AudioError;
            _remVideo.ECALUnableToOutputAudio -= RemVideo_ECALUnableToOutputAudio;
            _remVideo.ECALUnableToUseMic -= RemVideo_ECALUnableToUseMic;
        }

        private void RemVideo_DisplayLoaded(object sender, RoutedEventArgs e)
        {
            RemoteVideoDisplayLoaded(_remVideo?.ReturnData);
        }

        private void RemVideo_ConfigError(object sender, RoutedEventArgs e)
        {
            RemoteVideoError(new ErrorObject(ErrorEvent.ConfigError, (e as VideoEventArgs)?.ToString()));
        }

        private void RemVideo_VideoLoadFailed(object sender, RoutedEventArgs e)
        {
            RemoteVideoError(new ErrorObject(ErrorEvent.VideoFailError, null));
        }

        private void RemVideo_CouldNotReachCamera(object sender, RoutedEventArgs e)
        {
            RemoteVideoError(new ErrorObject(ErrorEvent.CouldNotReachCamera, null));
        }

        private void RemVideo_UnableInviteConference(object sender, RoutedEventArgs e)
        {
            RemoteVideoError(new ErrorObject(ErrorEvent.UnableInviteConferenceError, null));
        }

        private void RemVideo_AudioError(object sender, RoutedEventArgs e)
        {
            RemoteAudioError(new ErrorObject(ErrorEvent.AudioRecieveError, null));
        }

        private void RemVideo_ECALUnableToOutputAudio(object sender, RoutedEventArgs e)
        {
            RemoteVideo_ECALUnableToOutputAudio(sender, e as VideoEventArgs);
        }

        private void RemVideo_ECALUnableToUseMic(object sender, RoutedEventArgs e)
        {
            RemoteVideo_ECALUnableToUseMic(sender, e as VideoEventArgs);
        }

        /// <summary>VideoManager moved the shared display to another panel: this one lets go of it.</summary>
        internal void UnSetupRemoteVideo()
        {
            if (_remVideo != null)
            {
                RemoveRemoteEventHandlers();
            }
            _remVideo = null;
            _remoteVideoSetup = false;
            _remVideoHasBeenLoaded = false;
            IsPlaying = false;
        }

        internal void UnSetupLocalVideo()
        {
            _locVideo = null;
        }

        /// <summary>Only one watched feed plays sound: the others are muted.</summary>
        internal void SilenceIfNotThisDevice(string devID)
        {
            if (_remVideo != null && RemoteCamera?.DeviceID != devID)
            {
                _remVideo.Mute = true;
                Mute = true;
                MuteChecked = true;
            }
        }

        /// <summary>A panel that took over a display in error shows that error.</summary>
        internal void RaiseDisposeRemoteVideoError()
        {
            if (DisposeRemoteVideoWithError != ErrorEvent.None)
            {
                RemoteVideoError(new ErrorObject(DisposeRemoteVideoWithError, null));
            }
        }

        #endregion

        #region State of the toolbar

        protected void UpdateRemoteCameraList()
        {
            _remCameraCount = RemoteCameras?.Count ?? 0;
            UpdateCameraSelection();
        }

        protected void UpdateConnectionStatusMessageVisibility()
        {
            ShowConnectionStatus = ShouldAllowConnectionStatusMessage && _remVideo != null &&
                !string.IsNullOrEmpty(_remVideo.CalculateConnectionStatusMessage());
        }

        private void UpdateReconnect()
        {
            ShowReconnectButton = FeatureModel.EnableReconnect && DisposeRemoteVideoWithError != ErrorEvent.None;
            UpdateToolbar();
        }

        private void UpdatePrivacy()
        {
            ShowPrivacyButton = FeatureModel.EnablePrivacy && !LockControls && DisposeRemoteVideoWithError == ErrorEvent.None;
            UpdateToolbar();
        }

        private void UpdateAudio()
        {
            ShowAudioControls = FeatureModel.EnableAudio && (_remVideo?.SupportsAudio ?? false) && DisposeRemoteVideoWithError == ErrorEvent.None;
            UpdateToolbar();
        }

        /// <summary>The toolbar shows while the context enables it.</summary>
        protected virtual bool ShouldShowToolbar()
        {
            return ToolbarEnabled;
        }

        /// <summary>The video gives way while an error collapses it or privacy hides it.</summary>
        protected void SetVideoVisibility()
        {
            _videoHidden = (CollapseVideoOnError && VideoMessageIsError) || PrivacyMode;
            if (_remVideo != null)
            {
                _remVideo.VideoHidden = _videoHidden;
                _remVideo.Visibility = _videoHidden ? Visibility.Hidden : Visibility.Visible;
            }
            ReArrangeVideoDelegate?.Invoke();
        }

        internal void UpdateDraggableProperty()
        {
            if (_remVideo != null)
            {
                _remVideo.IsDraggable = TouchScreenMode && FeatureModel.EnableRemotePTZ && !LockControls && !PrivacyMode;
            }
        }

        internal void DisableDraggablePTZ()
        {
            if (_remVideo != null)
            {
                _remVideo.IsDraggable = false;
            }
        }

        #endregion

        #region Overlays

        private void InitPTZ()
        {
            _ptzPanel = new PopupWindow();
            _ptzPanel.SetOwningWindow(_owner);
        }

        private void CreateOptionsControl()
        {
            _OptionsControl = new PopupWindow();
            _OptionsControl.SetOwningWindow(_owner);
        }

        private void TogglePipButtons(bool show)
        {
            if (show)
            {
                _pipExpandCollapse?.Show();
            }
            else
            {
                _pipExpandCollapse?.Hide();
            }
        }

        internal void HidePipControls()
        {
            _pipExpandCollapse?.Hide();
        }

        internal void HideZoomControls()
        {
            _ptzPanel?.Hide();
            _PTZControl?.Hide();
        }

        internal void HidePresetPopup()
        {
            _optionsPanel?.Hide();
            _OptionsControl?.Hide();
        }

        internal void PlaceAndShowPipControls()
        {
            if (_pipExpandCollapse != null && _remVideo != null && !_remVideo.PiPCoords.IsEmpty)
            {
                _pipExpandCollapse.Show();
            }
        }

        internal void PlaceAndShowZoomControls()
        {
            if (ShowZoomPanel)
            {
                _ptzPanel?.Show();
            }
        }

        /// <summary>The slider stands centred above the button at the given screen point.</summary>
        internal void PlaceAndShowTransmitSlider(Point buttonTop)
        {
            if (_transmitSlider != null)
            {
                _transmitSlider.Place(new Point(buttonTop.X - _transmitSlider.OriginalWidth * VideoScale / 2, buttonTop.Y - _transmitSlider.OriginalHeight * VideoScale));
                _transmitSlider.ShowOverlay();
            }
        }

        internal void PlaceAndShowReceiveSlider(Point buttonTop)
        {
            if (_receiveSlider != null)
            {
                _receiveSlider.Place(new Point(buttonTop.X - _receiveSlider.OriginalWidth * VideoScale / 2, buttonTop.Y - _receiveSlider.OriginalHeight * VideoScale));
                _receiveSlider.ShowOverlay();
            }
        }

        /// <summary>The people pane opens beside the toolbar's top right corner.</summary>
        internal void PlaceAndShowPeoplePane(Point topLeft)
        {
            if (_peoplePane != null && ShowPeoplePaneChecked)
            {
                _peoplePane.Place(topLeft);
                _peoplePane.ShowOverlay();
            }
        }

        /// <summary>The menu spans the given screen rectangle, its bottom on the toolbar.</summary>
        internal void PlaceAndShowMoreMenu(Point topLeft, Point bottomRight)
        {
            if (_moreMenu != null && ShowMoreChecked)
            {
                _moreMenu.SetWidth(Math.Max(0, bottomRight.X - topLeft.X));
                _moreMenu.Place(new Point(topLeft.X, topLeft.Y - _moreMenu.GetHeight()));
                _moreMenu.ShowOverlay();
            }
        }

        internal void PlaceAndShowConnectionStatusMenu(Point topLeft, Point bottomRight)
        {
            if (_connectionStatusPopup != null && ShowConnectionStatus)
            {
                _connectionStatusPopup.SetWidth(Math.Max(0, bottomRight.X - topLeft.X));
                _connectionStatusPopup.Place(topLeft);
                _connectionStatusPopup.ShowOverlay();
            }
        }

        #endregion
    }
}
