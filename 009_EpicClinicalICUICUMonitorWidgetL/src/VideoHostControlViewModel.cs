/*
 * Drives a video widget's toolbar, overlays, privacy behavior and audio levels around a remote
 * VideoDisplay and an optional local picture-in-picture display. SetupMainVideo builds the remote
 * display, attaches its handlers and lazily creates the popups: the volume sliders, more menu,
 * connection status and people pane. Each popup is hooked to the host window handle with the
 * MainWindowMoved callback, and UpdateOverlayWindow re-hooks them all when the host window
 * changes. Privacy, secure and hide/show calls switch the display's privacy mode, move the camera
 * to standby or home presets, and then refresh the UI. The more menu and people pane close after a
 * delay through timers and flags, so a quick return cancels the pending hide.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ServiceObjects;
using System.Windows.Controls.Primitives;
using Logging = Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public abstract partial class VideoHostControlViewModel : INotifyPropertyChanged
    {
        #region Internal Methods

        /// <summary>
        /// Decides whether the camera selection button is shown and enabled. It needs more than one
        /// remote camera, more than one local camera (unless the remote camera is FDI), or more
        /// than one webcam, mic or speaker. It also needs privacy mode off, controls unlocked and
        /// the feature enabled. Example: FilteredDeviceCount = -1 and _locCameraCount = 2 give a
        /// count of 2, so with a non-FDI remote camera and no privacy or lock the button is shown.
        /// </summary>
        protected void UpdateCameraSelection()
        {
            var showCameraSelection = false;
            //_locCameraCount will always be -1 at this point because we call populate local cameras before the local camera id is passed
            //so _locCameraCount will be -1. FilteredDeviceCount if set will be the correct number of filtered cameras available.
            //locCameraCount will change when a device is unplugged and we are able to query devices at any point.

            //_remCameraCount will always be at least 1 if it is the local camera. Using this secondary count to find if we need to show
            //the camera select option.
            var locCameraCount = FilteredDeviceCount > -1 ? FilteredDeviceCount : _locCameraCount;
            // A null hardware list gives a null Count, and null compared with 1 is false, so
            // missing lists never count toward showing the button.
            if (_remCameraCount > 1 || (locCameraCount > 1 && !(_remoteCamera != null && _remoteCamera.IsFDICamera)) ||
                CameraSpecificHardware?.Webcams?.Count > 1 || CameraSpecificHardware?.Mics?.Count > 1 ||
                CameraSpecificHardware?.Speakers?.Count > 1)
            {
                if (!PrivacyMode && !LockControls && FeatureModel.EnableCameraSelection)
                {
                    showCameraSelection = true;
                }
            }

            // The enabled state takes the first evaluation of the condition; ShowCameraListButton
            // is set from the flag as it stands after the second.
            IsCameraButtonEnabled = showCameraSelection;
            if (_remCameraCount > 1 || (locCameraCount > 1 && !(_remoteCamera != null && _remoteCamera.IsFDICamera)) ||
                CameraSpecificHardware?.Webcams?.Count > 1 || CameraSpecificHardware?.Mics?.Count > 1 ||
                CameraSpecificHardware?.Speakers?.Count > 1)
            {
                if (!PrivacyMode && !LockControls && FeatureModel.EnableCameraSelection)
                {
                    showCameraSelection = true;
                }
            }

            // ShowCameraListButton is written only when it differs from the computed value.
            if (ShowCameraListButton != showCameraSelection)
            {
                ShowCameraListButton = showCameraSelection;
            }
        }

        void UpdateToolbar()
        {
            ToolbarVisible = ToolbarVisiblility();
        }

        /// <summary>
        /// True only when ShouldShowToolbar allows it and at least one toolbar button is shown. If
        /// every Show flag is false, the toolbar stays hidden even when ShouldShowToolbar returns
        /// true.
        /// </summary>
        bool ToolbarVisiblility()
        {
            return ShouldShowToolbar() &&
                   (ShowDoorbellButton || ShowAudioControls || ShowReconnectButton || ShowPrivacyButton || ShowTalkButton || ShowCameraListButton ||
                    ShowVidPauseButton || ShowMicButton || ShowPrerecordedSoundButton || ShowScreenshotButton || ShowLockButton);
        }

        /// <summary>
        /// Does nothing, not even updating UniqID, while Model is null.
        /// </summary>
        public void UpdateMemberID(string memberID)
        {
            // Updates the MemberID that is attached to voice widgets both to the unique id in the widget (UniqID) and the problem controls Model's MemberID
            if (Model != null)
            {
                UniqID = memberID;
                Model.MemberID = memberID;
            }
        }

        /**
         *  Called after an rds ip server change so the next poll will trigger a new call to populate local cameras 
         */
        internal void ForceViewModelToRefreshCameras()
        {
            ForceCameraRefresh = true;
        }

        internal void CameraRemovedError()
        {
            // Reports the removal through RemoteVideoError with an empty message. The base
            // implementation ignores it, so only overriding subclasses react.
            RemoteVideoError(new ErrorObject(ErrorEvent.CameraRemovedError, ""));
        }

        /// <summary>
        /// Empty hook that subclasses override to present remote video errors.
        /// </summary>
        protected virtual void RemoteVideoError(ErrorObject errorObject)
        {
        }

        /// <summary>
        /// IsTwoWayOn is read by HideVideo, which schedules a disconnect, and by TransmitVolume,
        /// which decides mic checking.
        /// </summary>
        protected void StartTalk()
        {
            //Start talking with remote user
            IsTwoWayOn = true;
        }

        protected void EndTalk()
        {
            //Stop talking with remote user
            IsTwoWayOn = false;
        }

        public void CheckMic()
        {
            // If we are being notified to show in the toolbar, a camera was just attached. 
            // Add in a special check to make sure the microphone volume isn't 0, which means this mic has already been shut off. 
            // Affects instances where user previously unplugged a camera, reset the volume to 0, and then plugged the camera back in.
            if (SupportsTransmitVolume)
            {
                // When the camera supports transmit volume and it is at 0, the mic is left
                // unchecked.
                if (TransmitVolume == 0)
                {
                    return;
                }
            }

            // The flag is set only for the length of the MicChecked assignment, so code that
            // checks _ignoreMicCheckEvent can tell the change came from here. It is cleared right
            // after.
            _ignoreMicCheckEvent = true;
            MicChecked = true;
            _ignoreMicCheckEvent = false;
        }

        protected void UnCheckMic()
        {
            //Stop sending to remote user
            _ignoreMicCheckEvent = true;
            // The transmit slider is hidden at once (the default) before the mic is unchecked,
            // under the same flag bracket as CheckMic.
            HideTransmitSlider();
            MicChecked = false;
            _ignoreMicCheckEvent = false;
        }

        protected void UpdateLocalAuthTicket(string ticket)
        {
            // A no-op when no local display exists.
            _locVideo?.SetAuthTicket(ticket);
        }

        protected void UpdateRemoteAuthTicket(string ticket)
        {
            _remVideo?.SetAuthTicket(ticket);
        }

        protected void ToggleToolbar(bool enable)
        {
            ToolbarEnabled = enable;
        }

        /// <summary>
        /// Toggle and display the mute overlay above the remote video display if the remote video is multiparty and remote audio is muted
        /// </summary>
        protected void ToggleMuteOverlay(bool Show)
        {
            // The overlay is created on first show and kept for later toggles. Repositioning runs
            // after Show because the placement reads the overlay's ActualHeight.
            if (Show)
            {
                if (_muteOverlay == null)
                {
                    SetupMuteOverlay();
                }
                _muteOverlay.Show();
                RepositionMuteOverlay();
            }
            else
            {
                _muteOverlay?.Hide();
            }
        }

        // Sets up the mute overlay popup window
        private void SetupMuteOverlay()
        {
            // Builds a 16-unit-high red strip showing the Muted text, with an arrow cursor outside
            // touch mode. It is owned by the current host window and registered with
            // OverlayControlManager so MainWindowMoved is raised for it, the same way
            // UpdateOverlayWindow re-hooks it later.
            _muteOverlay = new PopupWindow
            {
                SmallText = true,
                Text = Resources.Muted
            };
            _muteOverlay.ForceHeight(16);
            _muteOverlay.SetBackColor(Brushes.Red);
            if (!TouchScreenMode)
                _muteOverlay.Cursor = Cursors.Arrow;
            _muteOverlay.Owner = _owner;
            OverlayControlManager.HookhWnd((int)new WindowInteropHelper(_muteOverlay).Handle, (int)WindowHandle,
                MainWindowMoved);
        }

        // Repositions the mute overlay so it aligns with the upper left corner of the 
        // remote video display content. Ensures the mute overlay width is equal to the picture-in-picture width.
        private void RepositionMuteOverlay()
        {
            // In a combined feed the overlay sits along the bottom of the picture-in-picture
            // rectangle inside the remote display. With separate feeds it sits along the bottom of
            // the local display. Screen pixel coordinates are converted to WPF units before they
            // are assigned.
            if (_muteOverlay != null)
            {
                if (RemoteVideoDisplay == null)
                {
                    return;
                }

                // PointToScreen throws InvalidOperationException when the visual is not connected
                // to a presentation source. That case is logged at verbose level and the overlay
                // keeps its previous position.
                try
                {
                    if (!SeparateFeeds)
                    {
                        var outMostPoint =
                            RemoteVideoDisplay.PointToScreen(new Point(0, 0)); // Get the screen point of the parent control
                        var picInPic = _remVideo.PiPCoords;
                        // Example: display origin (100, 200) and PiP Left 10, Bottom 90 give a
                        // left of 110 and a bottom of 290 pixels. With a 1:1 conversion and an
                        // overlay height of 16, Top = 290 - 2 - 16 = 272.
                        if (picInPic != Rect.Empty)
                        {
                            var left = outMostPoint.X + picInPic.Left;
                            var bottom = outMostPoint.Y + picInPic.Bottom;
                            var remVideoPipDisplayLeftWpfUnits = DPIManager.PixelsToWPFUnits((int)left);
                            var remVideoPipDisplayBottomWpfUnits = DPIManager.PixelsToWPFUnits((int)bottom);
                            _muteOverlay.Left = remVideoPipDisplayLeftWpfUnits;
                            _muteOverlay.Top = remVideoPipDisplayBottomWpfUnits - 2 - _muteOverlay.ActualHeight; // subtract 2 to reduce the height by the number of pixels in the border thickness
                            picInPic.Width = DPIManager.PixelsToWPFUnits((int)picInPic.Width);
                            // MaxWidth only ever grows here, so ForceWidth is never capped below
                            // the PiP width.
                            if (picInPic.Width > _muteOverlay.MaxWidth)
                            {
                                _muteOverlay.MaxWidth = picInPic.Width;
                            } // If the required width is wider than current max, increase it to match new required width
                            _muteOverlay.ForceWidth(picInPic.Width);
                        }

                        // For multiparty remote video the overlay is hidden right after being
                        // positioned.
                        if (_remVideo.IsMultiParty)
                            _muteOverlay?.Hide();
                    }
                    else
                    {
                        // With separate feeds the overlay moves only while the local display
                        // exists and is visible.
                        if (LocalVideoDisplay != null && LocalVideoDisplay.IsVisible)
                        {
                            var outMostPoint =
                                LocalVideoDisplay.PointToScreen(new Point(0, 0)); // Get the screen point of the parent control
                            var left = DPIManager.PixelsToWPFUnits((int)outMostPoint.X);
                            var bottom = DPIManager.PixelsToWPFUnits((int)(outMostPoint.Y + LocalVideoDisplay.ActualHeight));
                            _muteOverlay.Left = left;
                            _muteOverlay.Top = bottom - 2 - _muteOverlay.ActualHeight; // subtract 2 to reduce height by the number of pixels in the border thickness
                            _muteOverlay.ForceWidth(LocalVideoDisplay.ActualWidth);
                        }
                    }
                }
                catch (InvalidOperationException ex)
                {
                    MessageLogging.Log("Exception in " + MessageLogging.GetCallerMemberName("RepositionMuteOverlay") + ": " + ex.Message, TraceEventType.Verbose);
                }
            }
        }

        /// <summary>
        /// Toggles the Menu Plus slider if it was showing before the location change. Called by VideoGadgetWidget when the location changed event fires.
        /// </summary>
        public void HandleLocationChange()
        {
            if (_showingMenu)
            {
                ToggleMenu(true);
            }
        }

        /// <summary>
        ///     This function should determine whether we should mute the mic when a global mute button is clicked.
        /// </summary>
        private bool ShouldUnCheckMicOnPrivacy()
        {
            // Separate feeds always mute the mic on privacy. Otherwise only a remote camera whose
            // coerced type string equals the Generic enum value as an integer string does.
            if (SeparateFeeds)
                return true;

            return RemoteCamera != null && RemoteCamera.CoercedCameraType == ((int)VDCameraTypes.CameraType.Generic).ToString();
        }

        /// <summary>
        /// This is the internal virtual method called when global privacy button is pressed to allow subclass-specific privacy handling
        /// </summary>
        internal virtual void PrivacyOn()
        {
            // oldVideoHidden starts true, so with no remote display the standby preset is never
            // requested. Order: start privacy on the display, possibly uncheck the mic, hide the
            // video, refresh the UI, hide the zoom and PiP controls, move to standby only if the
            // video was visible before, clear the slate, then update visibility.
            var oldVideoHidden = true;
            ShowPresets = false;
            if (_remVideo != null)
            {
                oldVideoHidden = _remVideo.VideoHidden;
                _remVideo?.StartPrivacyMode();
                if (ShouldUnCheckMicOnPrivacy())
                {
                    MicChecked = false;
                }

                _remVideo.VideoHidden = true;
            }

            UpdateUI();
            HideZoomControls();
            HidePipControls();
            TogglePipButtons(false);
            if (!oldVideoHidden)
            {
                AutoPTZRemoteVideoToStandby();
            }

            ClearSlate();
            SetVideoVisibility();
        }

        /// <summary>
        ///     This is the internal virtual method called when privacy button is pressed to off privacy during the Two Way Talk.
        /// </summary>
        internal virtual void PrivacyOff()
        {
            // SetupMainVideo returns at once while PrivacyMode is true, so the rebuild branches
            // below only take effect when PrivacyMode is already cleared.
            if (_remVideo != null)
            {
                // special case for doorbell
                if (_doorbellVD == _remVideo)
                {
                    // For the doorbell display the main video is rebuilt and the aspect-ratio and
                    // loaded events are raised again on it, so their handlers run for the rebuilt
                    // state.
                    SetupMainVideo();
                    _remVideo.RaiseEvent(new RoutedEventArgs(VideoDisplay.AspectRatioChangedEvent, _remVideo));
                    _remVideo.RaiseEvent(new RoutedEventArgs(VideoDisplay.DisplayLoadedEvent, _remVideo));
                    UpdateRemoteCameraList();
                }

                if (SupportsTransmitVolume)
                {
                    _transmitSlider?.ShowOverlay();
                }
                if (SupportsVolume)
                {
                    _receiveSlider?.ShowOverlay();
                }
            }
            else if (ReinitializeVideoOnLoad)
            {
                SetupMainVideo();
            }
            else if (RemoteCamera != null)
            {
                SetupMainVideo();
                RemoteVideoDisplay?.CheckDisplayLoaded();
                UpdateRemoteCameraList();
            }

            // Privacy mode is ended on whichever display is current after any rebuild above.
            _remVideo?.EndPrivacyMode(false);
            if (_remVideo != null)
                _remVideo.VideoHidden = false;
            ShowPresets = true;
            UpdateUI();
            // In touch mode with a draggable display, _showingMenu is reset first so
            // ToggleMenu(true) does not return early and the menu is actually shown.
            if (RemoteVideoDisplay != null && (TouchScreenMode && RemoteVideoDisplay.IsDraggable))
            {
                _showingMenu = false;
                ToggleMenu(true);
            }

            SetVideoVisibility();
        }

        /// <summary>
        /// Standby is requested only after the remote display has raised its Loaded event, tracked
        /// by _remVideoHasBeenLoaded.
        /// </summary>
        internal void AutoPTZRemoteVideoToStandby()
        {
            if (_standbyPreset != null)
            {
                if (_remVideo != null && _remVideoHasBeenLoaded)
                {
                    AutoPTZToPreset(_standbyPreset);
                }
            }
        }

        internal void AutoPTZRemoteVideoToHome()
        {
            // The home preset is skipped while privacy mode is on.
            if (_homePreset != null && (!PrivacyMode))
            {
                AutoPTZToPreset(_homePreset);
            }
        }

        /// <summary>
        /// Does nothing unless AutomaticPTZ is on. When it is on, the feature-tracking event is
        /// sent even if there is no remote display.
        /// </summary>
        private void AutoPTZToPreset(Preset preset)
        {
            if (AutomaticPTZ)
            {
                _remVideo?.GoToPreset(preset);
                SendFeatureTracking(VideoFeatureTracking.AutoPTZ);
            }
        }

        /// <summary>
        ///     Is this video currently secure?
        /// </summary>
        public bool IsSecured
        {
            get { return _isSecured; }
        }

        /// <summary>
        ///     Indicate that this video is secure, meaning that no more information should be sent to it's audit log.
        /// </summary>
        public void Secure()
        {
            _isSecured = true;
            PrivacyOn();
            AutoPTZRemoteVideoToStandby();
        }

        /// <summary>
        ///     Indicate that this video is NOT secure, meaning that it can log to the audit log.
        /// </summary>
        protected void ResetAfterSecure()
        {
            // Only acts after Secure. If privacy mode is still on, privacy is left in place and
            // only the flag is cleared.
            if (!_isSecured) return;
            if (!PrivacyMode)
            {
                PrivacyOff();
                AutoPTZRemoteVideoToHome();
            }

            _isSecured = false;
        }

        /// <summary>
        /// Created on first use with a 2-second interval. Its tick stops the timer before
        /// disconnecting, so it fires once per Start.
        /// </summary>
        private DispatcherTimer DisconnectAfterHiddenTimer
        {
            get
            {
                if (_disconnectAfterHiddenTimer == null)
                {
                    _disconnectAfterHiddenTimer = new DispatcherTimer();
                    _disconnectAfterHiddenTimer.Interval = new TimeSpan(0, 0, 2); // 2 seconds
                    _disconnectAfterHiddenTimer.Tick += _disconnectAfterHiddenTimer_Tick;
                }

                return _disconnectAfterHiddenTimer;
            }
        }

        private void _disconnectAfterHiddenTimer_Tick(object sender, EventArgs e)
        {
            DisconnectAfterHiddenTimer.Stop();
            Disconnect();
        }

        /// <summary>
        /// During two-way talk, hiding schedules a disconnect 2 seconds later; ShowVideo within
        /// that window stops the timer. _videoHidden keeps StartPrivacyMode from being called again
        /// on repeated hides.
        /// </summary>
        internal void HideVideo()
        {
            if (IsTwoWayOn)
                DisconnectAfterHiddenTimer.Start();
            if (_remVideo != null)
            {
                if (!_videoHidden)
                {
                    _remVideo.StartPrivacyMode();
                    _videoHidden = true;
                }
            }
        }

        internal void ShowVideo()
        {
            if (_remVideo != null)
            {
                // The pending disconnect is cancelled only when the video was actually hidden
                // through HideVideo.
                if (_videoHidden)
                {
                    DisconnectAfterHiddenTimer.Stop();
                    _remVideo.EndPrivacyMode();
                    _videoHidden = false;
                }
            }
        }

        private void PTZVisible()
        {
            if (_remVideo != null && _remVideo.PTZHandlerNeeded)
            {
                ToggleMenu(true);
            }
        }

        private void RemVideo_GetFDICamera(object sender, EventArgs e)
        {
            GetFDICamera();
        }

        /// <summary>
        /// Sends the display's FDI id to the server through SendMessage and passes the id and the
        /// returned URL back to the display.
        /// </summary>
        private void GetFDICamera()
        {
            if (_remVideo != null)
            {
                string fdiID = _remVideo.FDIID;
                string fdiUrl = SendMessage(CommunicationMessage.GetFDICameraFromServer, fdiID, true);
                _remVideo.SendFDIUrlToVideoDisplay(fdiID, fdiUrl);
            }
        }

        #endregion
        #region Overrideable Methods

        protected virtual void UpdateLocalCamera(string selectedCameraID)
        {
        }

        protected virtual void UpdateDefaultCamera(string defaultCameraID)
        {
        }

        #endregion
        /// <summary>
        /// Ignores a null window or the current owner. Otherwise the overlays that already exist
        /// are re-owned and re-hooked to the new window. Popups not yet created are skipped and are
        /// later built against the new owner.
        /// </summary>
        internal void UpdateOverlayWindow(Window newWindow)
        {
            if (newWindow == null)
            {
                return;
            }

            if (_owner == newWindow)
            {
                return;
            }

            // WindowHandle is updated first because every HookhWnd call below reads it.
            WindowHandle = new WindowInteropHelper(newWindow).Handle;
            Owner = newWindow;
            if (_PTZControl != null)
            {
                _PTZControl.SetOwningWindow(_owner);
                OverlayControlManager.HookhWnd((int)new WindowInteropHelper(_PTZControl).Handle, (int)WindowHandle,
                    MainWindowMoved);
            }

            if (_OptionsControl != null)
            {
                _OptionsControl.SetOwningWindow(_owner);
                OverlayControlManager.HookhWnd((int)new WindowInteropHelper(_OptionsControl).Handle, (int)WindowHandle,
                    MainWindowMoved);
            }

            if (_pipExpandCollapse != null)
            {
                _pipExpandCollapse.SetOwningWindow(_owner);
                OverlayControlManager.HookhWnd((int)new WindowInteropHelper(_pipExpandCollapse).Handle, (int)WindowHandle,
                    MainWindowMoved);
            }

            if (_ErrorPopup != null)
            {
                _ErrorPopup.Owner = _owner;
                OverlayControlManager.HookhWnd((int)new WindowInteropHelper(_ErrorPopup).Handle, (int)WindowHandle,
                    MainWindowMoved);
            }

            if (_muteOverlay != null)
            {
                _muteOverlay.Owner = _owner;
                OverlayControlManager.HookhWnd((int)new WindowInteropHelper(_muteOverlay).Handle, (int)WindowHandle,
                    MainWindowMoved);
            }

            _transmitSlider?.UpdateOverlayWindow(_owner, (int)WindowHandle, MainWindowMoved);
            _receiveSlider?.UpdateOverlayWindow(_owner, (int)WindowHandle, MainWindowMoved);
            _moreMenu?.UpdateOverlayWindow(_owner, (int)WindowHandle, MainWindowMoved);
            _peoplePane?.UpdateOverlayWindow(_owner, (int)WindowHandle, MainWindowMoved);
            _connectionStatusPopup?.UpdateOverlayWindow(_owner, (int)WindowHandle, MainWindowMoved);
        }

        /// <summary>
        /// Returns at once when the requested state matches _showingMenu. Showing needs a remote
        /// display: _showingMenu becomes true when the zoom panel applies or the reposition button
        /// shows the options control.
        /// </summary>
        protected void ToggleMenu(bool show)
        {
            if (_showingMenu == show)
            {
                return;
            }

            if (show)
            {
                if (ShowZoomPanel)
                {
                    if (RemoteVideoDisplay != null)
                        _showingMenu = true;
                }

                if (RemoteVideoDisplay != null)
                {
                    // The screenshot button is turned off when the current display cannot take
                    // screenshots.
                    if (!RemoteVideoDisplay.SupportScreenShot)
                        ShowScreenshotButton = false;

                    if (ShowReposButton)
                    {
                        if (_OptionsControl == null)
                            CreateOptionsControl();
                        _OptionsControl.Show();
                        // Measuring with unbounded size gives the options control its desired size
                        // before SetOverlayPositions places it.
                        _OptionsControl.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                        _showingMenu = true;
                    }
                }

                SetOverlayPositions();
            }
            else
            {
                _OptionsControl?.Hide();
                _PTZControl?.Hide();
                if (_optionsPanel != null)
                    _optionsPanel.Hide();
                if (_ptzPanel != null)
                    _ptzPanel.Hide();
                _showingMenu = false;
            }
        }

        /// <summary>
        /// Logs each connected user once per change. An empty or null response returns without
        /// clearing the change flag, so a later non-empty list is still logged.
        /// </summary>
        private void LogParticipants()
        {
            // Only log participants if there has been a change since last time we logged participants
            if (!_HasConnectedUsersChangedSinceLastLog)
            {
                return;
            }
            if (_getVideoConnectedUsersResponse == null ||
                _getVideoConnectedUsersResponse.ConnectedUsers == null ||
                _getVideoConnectedUsersResponse.ConnectedUsers.Length == 0)
            {
                return;
            }

            MessageLogging.Log("The following users are also connected to this patient's video stream:", TraceEventType.Verbose);
            foreach (var connectedUser in _getVideoConnectedUsersResponse.ConnectedUsers)
            {
                MessageLogging.Log("User:" + connectedUser.Name + " [" + connectedUser.UserID + "] at Workstation: " + connectedUser.WorkstationID, TraceEventType.Verbose);
            }

            _HasConnectedUsersChangedSinceLastLog = false;
        }

        protected void UpdateConnectedUsers(GetVideoConnectedUsersResponse response)
        {
            // An equal non-null response is ignored. A null response is stored but does not mark a
            // change, so LogParticipants then logs nothing.
            if (response != null && response.Equals(_getVideoConnectedUsersResponse))
            {
                return;
            }
            _getVideoConnectedUsersResponse = response;
            if (response != null)
            {
                _HasConnectedUsersChangedSinceLastLog = true;
            }
        }

        /// <summary>
        /// The receive/incoming volume level. If the local user is muted we should unmute when changing the volume via the slider
        /// </summary>
        public int Volume
        {
            get { return _volume; }
            // Every assignment is pushed to the remote display, saved and notified, even if the
            // value is unchanged.
            set
            {
                _volume = value;
                if (_remVideo != null)
                {
                    _remVideo.Volume = Volume;
                    if (Mute && !IsWatchList)          // If we are muted and we adjust the volume away from the mute setting, uncheck mute, but not in watchlist where nothing talks natively
                    {                                // We also check to see if the user has manually set the volume above 0, in which case we won't uncheck mute
                        if (Volume > 0 && !_loadingDefaultVolume)    // Added check for _loadingDefaultVolume to tell if the volume was
                        {                            // set via the _loadDefaultVolume function and only toggle the mute button
                            // _preventLoadingDefaultVolume is set only while MuteChecked is
                            // cleared.
                            _preventLoadingDefaultVolume = true;    // if it wasn't.
                            MuteChecked = false;
                            _preventLoadingDefaultVolume = false;
                        }
                    }
                }
                SaveVolume();
                Notify("Volume");
            }
        }

        /// <summary>
        /// The value is mirrored to the remote display when one exists.
        /// </summary>
        internal bool TransmitAudio
        {
            get { return _transmitAudio; }
            set
            {
                _transmitAudio = value;

                if (_remVideo != null)
                    _remVideo.IsTransmitAudio = _transmitAudio;
            }
        }

        /// <summary>
        /// The transmit/outgoing volume level
        /// </summary>
        public int TransmitVolume
        {
            get { return _transmitVolume; }
            set
            {
                // A new value is accepted only if it differs and there is a remote display,
                // transmit volume support and an enabled transmit slider. Otherwise it is dropped
                // without saving or notifying.
                if (value != _transmitVolume)
                {
                    if (_remVideo != null)
                    {
                        if (SupportsTransmitVolume && (_transmitSlider != null && _transmitSlider.IsEnabled))
                        {
                            _transmitVolume = value;
                            _remVideo.TransmitVolume = _transmitVolume;
                            // Example: with audio transmitting, moving the slider to 0 unchecks
                            // the mic. With TransmitAudio off, a value of 40 checks it, but when
                            // the talk button is shown only during two-way talk.
                            if (TransmitAudio && _transmitVolume == 0)
                            {
                                MicChecked = false;
                            }

                            var shouldUncheckMic = !TransmitAudio && _transmitVolume > 0;
                            if (ShowTalkButton)
                                shouldUncheckMic = shouldUncheckMic && IsTwoWayOn;
                            if (shouldUncheckMic)
                            {
                                MicChecked = true;
                            }

                            SaveTransmitVolume();
                            Notify("TransmitVolume");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only USB and DivaExternal camera types, compared as integer strings of the enum, support
        /// transmit volume. Without a remote camera it is false.
        /// </summary>
        internal bool SupportsTransmitVolume
        {
            get
            {
                if (RemoteCamera != null)
                {
                    var camType = RemoteCamera.CoercedCameraType;
                    if (camType == (((int)VDCameraTypes.CameraType.USB)).ToString() || camType == (((int)VDCameraTypes.CameraType.DivaExternal)).ToString())
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// False when there is no remote display.
        /// </summary>
        internal bool SupportsVolume => RemoteVideoDisplay?.SupportsAudio ?? false;


        /// <summary>
        /// Returns null while the video is being disposed. When the PiP is swapped, the local
        /// display acts as the remote one.
        /// </summary>
        internal VideoDisplay RemoteVideoDisplay
        {
            get
            {
                if (_disposingVideo)
                {
                    return null;
                }
                return _pipSwapped ? _locVideo : _remVideo;
            }
        }

        /// <summary>
        /// Unlike RemoteVideoDisplay, this is not blocked during disposal.
        /// </summary>
        internal VideoDisplay LocalVideoDisplay
        {
            get { return _pipSwapped ? _remVideo : _locVideo; }
        }

        public bool RemoteSetupError { get; set; }

        public bool PipSwapped
        {
            get { return _pipSwapped; }
        }

        internal ErrorEvent DisposeRemoteVideoWithError
        {
            get { return _disposeRemoteVideoWithError; }
            // Each assignment refreshes the reconnect, privacy and audio state so they reflect the
            // new error.
            set
            {
                _disposeRemoteVideoWithError = value;
                UpdateReconnect();
                UpdatePrivacy();
                UpdateAudio();
            }
        }

        internal bool DisposeLocalVideoWithError { get; set; }
        protected string DefaultCameraID { get; set; }
        #region Setup Methods

        /// <summary>
        /// Skipped in privacy mode. Clearing the error first keeps an earlier failure from
        /// affecting the new display, and _isLoading brackets the whole setup.
        /// </summary>
        protected virtual void SetupMainVideo()
        {
            if (PrivacyMode)
                return;

            _isLoading = true;
            DisposeRemoteVideoWithError = ErrorEvent.None;
            // setup the main video - rebroadcast if avail
            SetupMainVideo(RemoteCamera);
            RemoteVideoDisplayCreated();
            Playing();
            _isLoading = false;
        }

        protected virtual void Playing()
        {
            WriteAudit(AuditActionEnum.ViewAction);
        }

        protected virtual void BeforeCreateVideoInstance(VDCamera cam)
        {
        }

        /// <summary>
        /// Returns when there is no remote camera or setup is already flagged as done. PTZ is
        /// initialized, the subclass hook runs, and then the display instance is created.
        /// </summary>
        private void SetupMainVideo(VDCamera cam)
        {
            if (RemoteCamera == null || _remoteVideoSetup) return;

            if (_ptzPanel == null)
                InitPTZ();

            BeforeCreateVideoInstance(cam);
            CreateVideoInstance(cam);

            // A created display gets event handlers, is parented through the delegate, and
            // receives the current volume. A failed creation sets _noCamera.
            if (_remVideo != null)
            {
                AddRemoteEventHandlers();

                ParentRemoteVideoDelegate?.Invoke();
                _remVideo.IsMovingToAnotherParent = false;
                _remVideo.Volume = Volume;
                _noCamera = false;
            }
            else
            {
                _noCamera = true;
            }

            if (_remVideo != null)
            {
                _remVideo.LocalCamera = LocalCamera;
                _remVideo.PausedAtStart = _isPaused;
                // The new display's privacy state is set to match PrivacyMode, and its
                // paused-at-start flag is taken from _isPaused.
                if (PrivacyMode)
                    _remVideo.StartPrivacyMode();
                else
                {
                    _remVideo.EndPrivacyMode();
                }
                // Displays without mouse events get the menu opened at once.
                if (_remVideo.NoMouseEvents)
                {
                    ToggleMenu(true);
                }
            }

            UpdateUI();
            if (SupportsTransmitVolume)
            {
                // The stored transmit volume is written straight to the field, bypassing the
                // setter's slider and mic checks.
                _transmitVolume = LoadTransmitVolume();
                if (_transmitSlider == null)
                {
                    // The slider is bound to the TransmitVolume property by name. Its visibility
                    // handler re-enables the PiP expand/collapse control.
                    _transmitSlider = new SliderPopup(VideoScale, 35, 110, this, TransmitVolume, "TransmitVolume");
                    _transmitSlider.Initialize(_owner, (int)WindowHandle, MainWindowMoved);
                    _transmitSlider.Content.IsVisibleChanged += _transmitVolumeSlider_IsVisibleChanged;
                }
                _transmitSlider?.ShowOverlay();
            }

            if (SupportsVolume)
            {
                if (_receiveSlider == null)
                {
                    _receiveSlider = new SliderPopup(VideoScale, 35, 110, this, Volume, "Volume");
                    _receiveSlider.Initialize(_owner, (int)WindowHandle, MainWindowMoved);
                }

                _receiveSlider?.ShowOverlay();
            }

            // The remaining popups are created once and reused on later setups. They are released
            // only by their Destroy methods.
            if (_moreMenu == null)
            {
                _moreMenu = new MoreMenuPopup(this);
                _moreMenu.Initialize(_owner, (int)WindowHandle, MainWindowMoved);
                _moreMenu.Popup.Deactivated += MoreMenu_Deactivated;
            }

            if (_connectionStatusPopup == null)
            {
                _connectionStatusPopup = new ConnectionStatusPopup(this);
                _connectionStatusPopup.Initialize(_owner, (int)WindowHandle, MainWindowMoved);
            }

            if (_peoplePane == null)
            {
                _peoplePane = new PeoplePanePopup(this);
                _peoplePane.Initialize(_owner, (int)WindowHandle, MainWindowMoved);
                // The people pane is capped at 200 units wide in the watch list and 400 otherwise.
                if (IsWatchList)
                    _peoplePane.Popup.MaxWidth = 200;
                else
                    _peoplePane.Popup.MaxWidth = 400;
                _peoplePane.Popup.Deactivated += PeoplePane_Deactivated;
                _peoplePane.Content.MouseEnter += PeoplePane_MouseEnter;
                _peoplePane.Content.MouseLeave += PeoplePane_MouseLeave;
            }

            SetVideoVisibility();
            UpdateConnectionStatusMessageVisibility();
        }

        #region Popups
        
        /// <summary>
        /// Deactivation only schedules the hide. The tick hides the menu only if the flag is still
        /// set when the timer expires.
        /// </summary>
        private void MoreMenu_Deactivated(object sender, EventArgs e)
        {
            _shouldHideMoreMenuAfterTimerExpires = true;
            _hideMoreMenuOnDeactivate.Start();
        }

        private void HideMoreMenu_Tick(object sender, EventArgs e)
        {
            _hideMoreMenuOnDeactivate.Stop();
            if (_shouldHideMoreMenuAfterTimerExpires)
            {
                HideMoreMenu();
            }
        }

        /// <summary>
        /// Starts the delayed hide; PreventPeoplePaneFromHiding stops the timer and clears the
        /// flag, cancelling it.
        /// </summary>
        public void HidePeoplePaneIfNoNewEventSoon()
        {
            _shouldHidePeoplePaneAfterTimerExpires = true;
            _hidePeoplePaneOnDeactivate.Start();
        }

        public void PreventPeoplePaneFromHiding()
        {
            _hidePeoplePaneOnDeactivate.Stop();
            _shouldHidePeoplePaneAfterTimerExpires = false;
        }
        
        /// <summary>
        /// In hover mode deactivation is ignored, and mouse leave and enter drive the delayed hide
        /// instead.
        /// </summary>
        private void PeoplePane_Deactivated(object sender, EventArgs e)
        {
            if (!ShowPeoplePaneOnHover)
            {
                HidePeoplePaneIfNoNewEventSoon();
            }
        }

        private void HidePeoplePane_Tick(object sender, EventArgs e)
        {
            _hidePeoplePaneOnDeactivate.Stop();
            if (_shouldHidePeoplePaneAfterTimerExpires)
            {
                HidePeoplePane();
            }
        }
        
        private void PeoplePane_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (ShowPeoplePaneOnHover)
            {
                _shouldHidePeoplePaneAfterTimerExpires = true;
                _hidePeoplePaneOnDeactivate.Start();
            }
        }

        private void PeoplePane_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (ShowPeoplePaneOnHover)
            {
                _shouldHidePeoplePaneAfterTimerExpires = false;
                _hidePeoplePaneOnDeactivate.Stop();
            }
        }

        /// <summary>
        /// When the transmit slider content becomes hidden, the PiP expand/collapse control is
        /// enabled again.
        /// </summary>
        private void _transmitVolumeSlider_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_pipExpandCollapse != null)
            {
                if (e.NewValue != null)
                {
                    bool newValue = (bool) e.NewValue;
                    if (!newValue)
                    {
                        _pipExpandCollapse.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shown only in the watch list, while attached to a presentation source and while the
        /// remote display has video. Opening one slider closes the other.
        /// </summary>
        public void ShowReceiveSlider()
        {
            if (SupportsVolume && _receiveSlider != null)
            {
                if (IsWatchList)
                {
                    if (IsAttachedToPresentationSource?.Invoke() ?? false)
                    {
                        if (RemoteVideoDisplay?.HasVideo ?? false)
                        {
                            _receiveSlider.ShowContent();
                            HideTransmitSlider();
                        }
                    }
                }
            }
        }

        public void ShowTransmitSlider()
        {
            if (SupportsTransmitVolume && _transmitSlider != null)
            {
                _transmitSlider.ShowContent();
                HideReceiveSlider();
            }
        }

        /// <summary>
        /// Hides at once by default; passing false starts a fade-out instead.
        /// </summary>
        public void HideTransmitSlider(bool hideImmediately = true)
        {
            if (hideImmediately)
                _transmitSlider?.HideControl();
            else
                _transmitSlider?.StartFadeOut();
        }

        public void HideReceiveSlider(bool hideImmediately = true)
        {
            if (hideImmediately)
                _receiveSlider?.HideControl();
            else
                _receiveSlider?.StartFadeOut();
        }

        /// <summary>
        /// Closing the more menu and people pane is done by clearing their bound checked flags.
        /// </summary>
        public void HideMoreMenu()
        {
            ShowMoreChecked = false;
        }

        public void HideConnectionStatusMessage()
        {
            ShowConnectionStatus = false;
        }

        public void HidePeoplePane()
        {
            ShowPeoplePaneChecked = false;
        }
        
        /// <summary>
        /// Handlers are removed before Destroy, and the field is nulled so the next SetupMainVideo
        /// creates a new slider.
        /// </summary>
        private void DestroyTransmitVolumeSlider()
        {
            if (_transmitSlider != null)
            {
                _transmitSlider.Content.IsVisibleChanged -= _transmitVolumeSlider_IsVisibleChanged;
                _transmitSlider.Destroy();
                _transmitSlider = null;
            }
        }

        private void DestroyReceiveVolumeSlider()
        {
            if (_receiveSlider != null)
            {
                _receiveSlider.Destroy();
                _receiveSlider = null;
            }
        }

        private void DestroyMoreMenu()
        {
            if (_moreMenu != null)
            {
                _moreMenu.Popup.Deactivated -= MoreMenu_Deactivated;
                _moreMenu.Destroy();
                _moreMenu = null;
            }
        }

        private void DestroyConnectionStatusPopup()
        {
            if (_connectionStatusPopup != null)
            {
                _connectionStatusPopup.Destroy();
                _connectionStatusPopup = null;
            }
        }

        private void DestroyPeoplePane()
        {
            if (_peoplePane != null)
            {
                _peoplePane.Popup.Deactivated -= PeoplePane_Deactivated;
                _peoplePane.Content.MouseEnter -= PeoplePane_MouseEnter;
                _peoplePane.Content.MouseLeave -= PeoplePane_MouseLeave;
                _peoplePane.Destroy();
                _peoplePane = null;
            }
        }

        #endregion // End Popups

        /// <summary>
        /// Marks the display as loaded, which allows standby PTZ moves. A display set to start
        /// paused clears _isPaused, calls Pause, unparents and returns without updating the
        /// connection status.
        /// </summary>
        private void _remVideo_Loaded(object sender, RoutedEventArgs e)
        {
            _remVideoHasBeenLoaded = true;
            if (_isPaused)
            {
                _isPaused = false;
                Pause();
                UnparentRemoteVideoDelegate?.Invoke();
                return;
            }
            else
            {
                //If there is a PiP, reload so in sync
                if (LocalVideoDisplay != null && !_pipSwapped)
                {
                    ReloadLocalVideo();
                    _isPipSwapping = false;
                }
            }
            
            UpdateConnectionStatusMessageVisibility();
        }

        #endregion
    }
}
