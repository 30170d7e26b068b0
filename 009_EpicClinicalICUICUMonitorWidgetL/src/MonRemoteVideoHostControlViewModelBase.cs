namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    #region namespaces

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Threading;
    using Epic.Clinical.ICU.ICUMonitor.Logging;
    using Epic.Clinical.ICU.ICUMonitor.Utilities;
    using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;
    using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils;
    using static Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils.VAPIXServiceProvider;
    using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;

    #endregion

    /// <summary>
    /// The view model for Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.IMonVideoHostControl
    /// </summary>
    public abstract class MonRemoteVideoHostControlViewModelBase : MonVideoHostControlViewModelBase
    {
        #region protected members        

        /// <summary>
        /// Timer to prevent vidyo false disconnects
        /// </summary>
        protected DispatcherTimer _reconnectTimer = new DispatcherTimer();

        /// <summary>
        /// Boolean flag to determine if current user is using video function.
        /// </summary>
        protected bool _isVideoShowing;

        /// <summary>
        /// Vidyo connection info.
        /// Default is that no info exists.
        /// </summary>
        protected VideoConnectionInfo _connectionInfo = new VideoConnectionInfo(
            VideoConnectionStatus.NotConnected,
            string.Empty);

        /// <summary>
        /// Boolean to indicate whether or not one-time actions have been performed
        /// </summary>
        protected bool _oneTimeSetupPerformed;

        /// <summary>
        /// Boolean to indicate whether or not session is two-way 
        /// </summary>
        protected bool _isTwoWayOn;

        /// <summary>
        /// Used to determine if a reconnect should auto occur after updating remote cameras
        /// </summary>
        protected bool _wasTwoWayOn;

        /// <summary>
        /// Used temporarily to handle Vidyo reconnects, covering  Programmatic Disconnects, due to the change of SetRemoteCamera
        /// </summary>
        protected bool _isReconnecting;

        /// <summary>
        /// Tracks if the current camera has been changed since last loaded
        /// </summary>
        protected bool _currentCameraChanged;

        /// <summary>
        /// Abstraction used to set up the remote video for a given control
        /// </summary>
        protected abstract void TrySetupRemoteVideo();

        protected abstract void _reconnectTimer_Tick(object sender, EventArgs e);

        /// <summary>
        /// Abstraction of actions performed once
        /// </summary>
        protected abstract void OneTimeSetupActions();

        /// <summary>
        /// Abstraction used to check if two-way is available for a given control
        /// </summary>
        protected virtual bool IsVidyoTwoWayAvailable()
        {
            return false;
        }

        /// <summary>
        /// Update the connect settings for this Dyanmic Connector
        /// </summary>
        protected virtual void UpdateConnectSettings()
        {

        }

        private List<Speaker> Speakers;

        /// <summary>
        /// Sound player for RemoteCamera
        /// </summary>
        private VideoManagerSoundPlayer _player;

        private List<VideoManagerSoundPlayer> _speakerPlayers = new List<VideoManagerSoundPlayer>();

        private List<PrerecordedSoundEntry> _AllPrerecordedSounds;

        #endregion

        #region constructor

        /// <summary>
        /// Constructor. Will initialize to a black slate initially
        /// </summary>
        /// <param name="com">ICommunicator object for communicator to send commands</param>
        public MonRemoteVideoHostControlViewModelBase(ICommunicator com)
        {
            Communicator = com;
            Communicator.Receive += Communicator_Receive;

            Model = Communicator.VideoModel;

            SetupFeatures(FeatureModel);
            LoadHardwareFromRegistry();

            // This gives a 500 ms grace period before _reconnectTimer_Tick handles what may be a
            // false disconnect.
            _reconnectTimer.Interval = TimeSpan.FromMilliseconds(500);
            _reconnectTimer.Tick += _reconnectTimer_Tick;

            bool resolved;
            // A reply that is missing or not parseable, including the case with no communicator,
            // leaves hover mode off.
            if (!bool.TryParse(Communicator?.Send(2, CommunicationMessage.GetShowPeoplePaneOnHover), out resolved))
            {
                resolved = false;
            }

            ShowPeoplePaneOnHover = resolved;
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Called when the WorkSpaceViewModel.PropertyChanged happens
        /// </summary>
        /// <param name="sender">sender object from event</param>
        /// <param name="e">event arguments</param>
        protected override void VideoViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.VideoViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case nameof(IsTwoWayOn):
                    Communicator?.Send(2, CommunicationMessage.UpdateIsTwoWayConversationOpen, IsTwoWayOn);
                    break;
                case nameof(RemoteCamera):
                case nameof(PrivacyMode):

                    // Reports that video is being attempted only when a remote camera is set and
                    // privacy is off.
                    Communicator?.Send(
                        2,
                        CommunicationMessage.UpdateIsAttemptingToShowVideo,
                        RemoteCamera != null && !PrivacyMode);
                    break;
                case nameof(IsShownInView):
                    Communicator?.Send(2, CommunicationMessage.UpdateIsShownInView, IsShownInView);
                    break;
            }
        }

        /// <summary>
        /// Message Received From Communicator
        /// </summary>
        /// <param name="message">Received Message</param>
        protected override void Communicator_Receive(CommunicatorReceivedMessage message)
        {
            CommunicationMessage commMessage = (CommunicationMessage)message.MessageID;
            switch (commMessage)
            {
                case CommunicationMessage.RemoteCameraInfo:
                    // Runs on the first RemoteCameraInfo message only. Patient info and local
                    // devices must be loaded before RemoteDevicesLoaded, because that method reads
                    // Model.DefaultDeviceID and the local device list.
                    if (!_oneTimeSetupPerformed)
                    {
                        PatientInfoChanged();
                        OneTimeSetupActions();
                        LocalDevicesLoaded();
                    }

                    // Stamped on every camera info message. RemoteDevicesLoaded passes this value
                    // when cleaning up other instances of the same conference.
                    CameraAssociationTime = DateTime.UtcNow;

                    // RemoteDevicesLoaded runs first and returns true only after a rebuild, so
                    // PrivacyOff runs only when the rebuild left a remote device and privacy is
                    // not active.
                    if (RemoteDevicesLoaded() && Model.RemoteDevice != null && !PrivacyMode)
                    {
                        PrivacyOff();
                    }

                    // Speakers are synced on every camera info message, whether or not the camera
                    // list changed.
                    SyncSpeakersToModel();

                    ResetAfterSecure();
                    break;
                case CommunicationMessage.Secure:
                    Secure();
                    break;
                case CommunicationMessage.UpdatePausedStatus:
                    if ((bool)message.Message)
                    {
                        Pause();

                        // The video is unparented after pausing and reparented after playing, so
                        // the display is never detached while video is playing.
                        UnparentRemoteVideoDelegate?.Invoke();
                    }
                    else
                    {
                        Play();

                        ParentRemoteVideoDelegate?.Invoke();
                    }

                    break;
                case CommunicationMessage.UpdateSuppressVideo:
                    if ((bool)message.Message)
                    {
                        PrivacyOn();
                    }
                    else
                    {
                        // Clearing suppression does nothing while the user's own privacy mode is
                        // on, so a suppress message never overrides a user choice.
                        if (!PrivacyMode)
                        {
                            PrivacyOff();
                        }
                    }

                    break;
                case CommunicationMessage.GetPatientRuleResults:
                {
                    GetPatientRulesResponse response = message.Message as GetPatientRulesResponse;
                    List<PrerecordedSoundEntry> prerecordedSounds = new List<PrerecordedSoundEntry>();
                    // This handles the reply to the request that FilterPrerecordedSounds sends.
                    // Sounds without a rule are always kept, and sounds with a rule are kept only
                    // if the rule passed.
                    foreach (PrerecordedSoundEntry sound in _AllPrerecordedSounds)
                    {
                        // RulePassed returns false for a missing response, a null rule list, or a
                        // rule id that is not in the response, so unanswered rules hide their
                        // sounds.
                        if (string.IsNullOrEmpty(sound.RuleID) || RulePassed(response, sound.RuleID))
                        {
                            prerecordedSounds.Add(sound);
                        }
                    }

                    PrerecordedSounds = prerecordedSounds;
                    break;
                }
                case CommunicationMessage.UpdateRuleResults:
                    FilterPrerecordedSounds();
                    break;
                default:
                    base.Communicator_Receive(message);
                    break;
            }
        }

        /// <summary>
        /// Funciton called when patient information is populated.
        /// </summary>
        protected void PatientInfoChanged()
        {
            if (Model.BTGStatus != BTGStatus.AccessGranted)
            {
                ShowPatErrorMessage(Resources.BTGMessage);
                ToggleToolbar(false);
            }
            else
            {
                ToggleToolbar(true);
            }
        }

        /// <summary>
        /// Function to set information from model to VM
        /// </summary>
        protected void UpdateVMRemoteCameras()
        {
            FilterRemoteDevices();

            RemoteCamera = Model.RemoteDevice;
            RemoteCameras = Model.RemoteDevices;

            if (RemoteCameras.Count > 1)
            {
                SendFeatureTracking(VideoFeatureTracking.MultipleRemoteCameras);
            }
        }

        /// <summary>
        /// Client side filtering of the remote video devices
        /// </summary>
        private void FilterRemoteDevices()
        {
            // Called when we need to hide a camera from the available list
            bool hasInScopeUrology = false;
            List<VDCamera> filteredDevices = new List<VDCamera>();
            // Cameras of this type are reduced to one entry. The first one found in server order
            // is kept, and later ones are dropped.
            string cameraTypeInScopeUrology = 8.ToString() ?? "";

            if (Model.RemoteDevices != null)
            {
                foreach (VDCamera cam in Model.RemoteDevices)
                {
                    if (cam.CoercedCameraType == cameraTypeInScopeUrology)
                    {
                        if (!hasInScopeUrology)
                        {
                            hasInScopeUrology = true;
                            filteredDevices.Add(cam);
                        }
                    }
                    else
                    {
                        filteredDevices.Add(cam);
                    }
                }
            }

            // This replaces the model list, even with an empty list when the source was null.
            // UpdateVMRemoteCameras then reads the filtered list.
            Model.RemoteDevices = filteredDevices;
        }

        /// <summary>
        /// Function to set information from model to VM
        /// </summary>
        protected void UpdateVMLocalCameras()
        {
            // Local cameras are cleared when there is no remote device, or when talk is disabled
            // and the remote camera uses separate feeds.
            if (Model.RemoteDevice == null || (!FeatureModel.EnableTalk && Model.RemoteDevice.SeparateFeeds))
            {
                LocalCamera = null;
                LocalCameras = null;
                return;
            }

            LocalCamera = Model.LocalDevice;
            LocalCameras = Model.LocalDevices;

            // The null-conditional means a null local list is treated the same as one with no more
            // than one entry.
            if (LocalCameras?.Count > 1)
            {
                SendFeatureTracking(VideoFeatureTracking.MultipleLocalCameras);
            }
        }

        /// <summary>
        /// Called when class level Local Vidyo Devices are populated (typically one-time action will only occur after XML loaded).
        /// </summary>
        protected void LocalDevicesLoaded()
        {
            Model.LocalDevices = Model.LocalDevicesFromServer;
            Model.LocalDevice = Model.LocalDevices?.FirstOrDefault();

            LocalCamera = Model.LocalDevice;
            LocalCameras = Model.LocalDevices;

            DefaultCameraID = Model.DefaultDeviceID;
        }

        /// <summary>
        /// Event to close the host control
        /// </summary>
        public override void Quit()
        {
            if (Model != null)
            {
                // The null check makes Quit run only once. Model and Communicator are cleared at
                // the end, and the receive handler is detached so that no more messages arrive.
                base.Quit();

                Disconnect();

                // Disconnect is sent only if a connection was reported, and it is sent before the
                // exit audit and teardown.
                if (_connectionInfo.ConnectionStatus != VideoConnectionStatus.NotConnected)
                {
                    Communicator?.Send(CommunicationMessage.Disconnect);
                }

                if (_isVideoShowing)
                {
                    WriteAudit(Resources.AuditVideoExit);
                }

                Model = null;

                Communicator.Receive -= Communicator_Receive;
                Communicator = null;
            }
        }

        /// <summary>
        /// Called to disconnect the remote camera from the host control
        /// Performed by privacy and by own pause and rework for a port switch
        /// </summary>
        protected void DisconnectRemoteCamera()
        {
            // Remembered so that ReconnectRemoteCamera can restore two-way after the switch.
            // PrivacyOn itself does not preserve this state.
            _wasTwoWayOn = _isTwoWayOn;
            PrivacyOn();
        }

        /// <summary>
        /// Function to reconnect a remote vidyo camera. Will attempt to reconnect two-way stream if necessary for Panorama
        /// </summary>
        internal void ReconnectRemoteCamera()
        {
            // The old remote video must be disposed before setup builds the new one, and privacy
            // is turned off only after the new display exists.
            DisposeRemoteVideo(false);
            SetupRemoteVideo();
            PrivacyOff();

            // Two-way is restored only if it was on at the last DisconnectRemoteCamera call. The
            // flag is reset afterwards so that a later plain reconnect does not restore it again.
            if (_wasTwoWayOn)
            {
                // An explicit Connect is needed only for separate-feed cameras. Otherwise the
                // local video reload alone is done.
                if (RemoteCamera.SeparateFeeds)
                {
                    Connect();
                }

                ReloadLocalVideo();
                _wasTwoWayOn = false;
            }
        }

        /// <summary>
        /// Setup the remote video information after a switch has occurred.
        /// </summary>
        protected void SetupRemoteVideo()
        {
            HideErrorMessage();
            HidePatErrorMessage();
            HideWaitingMessage();

            // Marked not ready until RemoteVideoDisplayLoaded sets it back to true.
            _remCameraOk = false;
            SetupMainVideo();

            if (!PrivacyMode)
            {
                ShowWaitingMessage(Resources.ConnectingCamera, true);
            }

            // Without a display there is nothing to wait for, so the connecting message is removed
            // at once.
            if (RemoteVideoDisplay != null)
            {
                RemoteVideoDisplay.CheckDisplayLoaded();
            }
            else
            {
                HideWaitingMessage();
            }

            LoadDefaultVolume();
            Play();

            UpdateUI();
        }

        /// <summary>
        /// Sets the remote video device based on an event
        /// </summary>
        /// <param name="cameraID"></param>
        protected override void UpdateRemoteCamera(string cameraID)
        {
            // The call is ignored when the id is null, when there is no model, or when the id is
            // already the current device. An id that is not in the list is also ignored further
            // down.
            if (cameraID == null || Model == null || cameraID == Model.RemoteDevice?.DeviceID)
            {
                return;
            }

            VDCamera newRemoteCamera = null;

            // Sets the RemoteCamera location based on the passed in value from the IOnBoard event
            foreach (VDCamera vcam in Model.RemoteDevices)
            {
                if (vcam.DeviceID == cameraID)
                {
                    newRemoteCamera = vcam;
                    break;
                }
            }

            if (newRemoteCamera == null)
            {
                return;
            }

            // Order matters here. Disconnect while the old device is still current, then switch
            // the model, then rebuild the connect settings and local cameras for the new device,
            // and only then reconnect.
            DisconnectRemoteCamera();
            Model.RemoteDevice = newRemoteCamera;
            RemoteCamera = newRemoteCamera;

            UpdateConnectSettings();
            UpdateVMLocalCameras();
            ReconnectRemoteCamera();

            SendFeatureTracking(VideoFeatureTracking.SwitchRemoteCamera);

            base.UpdateRemoteCamera(cameraID);
        }

        /// <summary>
        /// Turns on privacy mode, removing the video or slate for the current user and others in room.
        /// </summary>
        internal override void PrivacyOn()
        {
            HideWaitingMessage();

            // The exit audit is written only if video was showing, and the flag is cleared
            // afterwards, so repeated privacy calls audit once.
            if (_isVideoShowing)
            {
                if (_connectionInfo.ConnectionStatus != VideoConnectionStatus.NotConnected)
                {
                    // This is set before Disconnect so the local camera is still treated as usable
                    // after a deliberate disconnect.
                    _locCameraOk = true;
                    Disconnect();
                }

                WriteAudit(Resources.AuditVideoExit);
            }
            _isVideoShowing = false;

            base.PrivacyOn();
        }

        /// <summary>
        /// Clear the video feed from communicator.
        /// </summary>
        protected override void ClearSlate()
        {
            base.ClearSlate();

            if (_connectionInfo.ConnectionStatus != VideoConnectionStatus.NotConnected)
            {
                Communicator?.Send(CommunicationMessage.Disconnect);
            }
        }

        /// <summary>
        /// Report when sound is muted.
        /// </summary>
        public override void MuteOn()
        {
            // Only when users have clicked on the mute button
            WriteAudit(Resources.AuditMute);
        }

        /// <summary>
        /// Report when sound is un-muted.
        /// </summary>
        public override void MuteOff()
        {
            // Only when users have clicked on the mute button
            WriteAudit(Resources.AuditUnmute);
        }

        /// <summary>
        /// Informs wrapped control video display that it's loaded and can now receive video feed.
        /// </summary>
        /// <param name="retData"></param>
        protected override void RemoteVideoDisplayLoaded(VideoReturnData retData)
        {
            _remCameraOk = true;
            HideWaitingMessage();

            if (DisposeRemoteVideoWithError != ErrorEvent.None)
            {
                DisposeRemoteVideoWithError = ErrorEvent.None;
                HideErrorMessageHeader();
            }
        }

        /// <summary>
        /// Wrapper to allow default timer leeway for vidyo-based timeouts
        /// </summary>
        protected override void Reconnect()
        {
            // A reconnect that is already running, or a timer that is already ticking, absorbs
            // further calls. Disconnects within one 500 ms tick are collapsed into a single
            // attempt.
            if (!_isReconnecting && !_reconnectTimer.IsEnabled)
            {
                HideErrorMessageHeader();
                ShowWaitingMessage(Resources.ConnectingCamera, true);
                _reconnectTimer.Start();
            }
        }

        /// <summary>
        /// Syncs up the Speaker Devices to the model
        /// </summary>
        private void SyncSpeakersToModel()
        {
            Speakers = Model.RemoteSpeakers;
            if (IsShownInView)
            {
                CreateSpeakerSoundPlayers();
                VideoSoundManager.EpicVideoSoundManager.SyncSpeakerSoundPlayers(GetPatientIdentification(), _speakerPlayers);
            }
        }

        /// <summary>
        /// Destroys the Speaker Sound Player
        /// </summary>
        private void DestroySpeakerSoundPlayers()
        {
            _speakerPlayers.Clear();
        }

        /// <summary>
        /// Destroys the Sound Player
        /// </summary>
        private void DestroySoundPlayer()
        {
            _player = null;
        }

        /// <summary>
        /// Creates a new Speaker Sound Player if the current one no longer matches the 
        /// </summary>
        private void CreateSpeakerSoundPlayers()
        {
            // With no speakers, the players are cleared. The diff below then finds nothing removed
            // and nothing added, and returns early.
            if (Speakers == null)
            {
                DestroySpeakerSoundPlayers();
            }

            // Players are rebuilt only for what changed. Players whose speakers are unchanged are
            // kept.
            if (!HaveSpeakersChangedFromSoundPlayers(out List<Speaker> addedSpeakers, out List<string> removedDeviceIDs))
            {
                return;
            }

            // The loop goes backwards so that RemoveAt does not shift indexes that have not been
            // visited yet.
            for (int i = _speakerPlayers.Count - 1; i >= 0; i--)
            {
                if (removedDeviceIDs.Contains(_speakerPlayers[i].DeviceID))
                {
                    _speakerPlayers.RemoveAt(i);
                }
            }

            foreach (Speaker speaker in addedSpeakers)
            {
                VideoManagerSoundPlayer player = new VideoManagerSoundPlayer
                {
                    DeviceID = speaker.SpeakerDeviceID,

                    GetSupportedSounds = AxisSoundPlayerState.GetSupportedSounds,

                    PlaySound = AxisSoundPlayerState.PlaySound
                };

                // The player's own LogMessage is wired in, so the player must be built before its
                // state.
                player.CurrentState = new AxisSoundPlayerState
                {
                    VAPIXServiceProvider = new VAPIXServiceProvider(
                    new VAPIXInitializationArgs
                    {
                        InfoProvider = speaker
                    })
                    {
                        Log = player.LogMessage
                    }
                };

                _speakerPlayers.Add(player);
            }
        }

        /// <summary>
        /// Check's to see if any Speakers are added or removed from the current speaker sound players
        /// </summary>
        /// <param name="addedSpeakers">Speakers that exist in the model, but don't have an entry in the players.</param>
        /// <param name="removedDeviceIDs">Speakers that exist in the list of speaker players, but don't exist in the model.</param>
        /// <returns>False if there is no difference.</returns>
        private bool HaveSpeakersChangedFromSoundPlayers(out List<Speaker> addedSpeakers, out List<string> removedDeviceIDs)
        {
            // Both lists are always non-null on return, even when nothing changed.
            removedDeviceIDs = new List<string>();
            addedSpeakers = new List<Speaker>();
            foreach (VideoManagerSoundPlayer player in _speakerPlayers)
            {
                if (!HasSpeakerWithMatchingID(player.DeviceID))
                {
                    removedDeviceIDs.Add(player.DeviceID);
                }
            }

            if (Speakers != null)
            {
                foreach (Speaker speaker in Speakers)
                {
                    if (!HasSpeakerPlayerWithMatchingID(speaker.SpeakerDeviceID))
                    {
                        addedSpeakers.Add(speaker);
                    }
                }
            }

            return addedSpeakers.Count > 0 || removedDeviceIDs.Count > 0;
        }

        /// <summary>
        /// Check's to see if any of the speakers match this device ID
        /// </summary>
        /// <param name="deviceID">The device ID in question</param>
        /// <returns>True if there is a match</returns>
        private bool HasSpeakerWithMatchingID(string deviceID)
        {
            if (Speakers == null)
            {
                return false;
            }

            foreach (Speaker speaker in Speakers)
            {
                if (speaker.SpeakerDeviceID == deviceID)
                {

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Check's to see if any of the speaker sound players match this device ID
        /// </summary>
        /// <param name="deviceID">The device ID in question</param>
        /// <returns>True if there is a match</returns>
        private bool HasSpeakerPlayerWithMatchingID(string deviceID)
        {
            foreach (VideoManagerSoundPlayer player in _speakerPlayers)
            {
                if (player.DeviceID == deviceID)
                {

                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Create a sound player only when the camera doesn't already have a sound player for it.
        /// </summary>
        private void CreateSoundPlayer()
        {
            if (RemoteCamera == null)
            {
                DestroySoundPlayer();
                return;
            }

            // An existing player is reused when it already targets the current camera.
            if (_player != null && _player.DeviceID == RemoteCamera.DeviceID)
            {
                return;
            }

            DestroySoundPlayer();

            // Only the two camera types accepted by CameraTypeSupportsPrerecordedSound get a
            // player. For other types _player stays null.
            if (!CameraTypeSupportsPrerecordedSound(RemoteCamera.CoercedCameraType))
            {
                return;
            }

            _player = new VideoManagerSoundPlayer
            {
                DeviceID = RemoteCamera.DeviceID,

                GetSupportedSounds = AxisSoundPlayerState.GetSupportedSounds,

                PlaySound = AxisSoundPlayerState.PlaySound
            };

            _player.CurrentState = new AxisSoundPlayerState
            {
                VAPIXServiceProvider = new VAPIXServiceProvider(
                new VAPIXInitializationArgs
                {
                    InfoProvider = RemoteCamera
                })
                {
                    Log = _player.LogMessage
                }
            };
        }

        /// <summary>
        /// Update the sound player with a new remote camera value
        /// </summary>
        protected override void OnIsShownInViewChanged()
        {
            base.OnIsShownInViewChanged();

            if (RemoteCamera != null)
            {
                // Sound devices are registered only while the panel is shown, and they are
                // unregistered when it is hidden. Syncing an empty player list clears the speakers
                // for this patient.
                if (IsShownInView)
                {
                    CreateSoundPlayer();
                    // A camera type without prerecorded sound support has no player, so it is not
                    // registered.
                    if (_player != null)
                    {
                        VideoSoundManager.EpicVideoSoundManager.RegisterDeviceWithPatient(GetPatientIdentification(), VideoSoundDeviceType.Camera, RemoteCamera.DeviceID, _player);
                    }
                    CreateSpeakerSoundPlayers();
                    VideoSoundManager.EpicVideoSoundManager.SyncSpeakerSoundPlayers(GetPatientIdentification(), _speakerPlayers);
                    VideoSoundManager.EpicVideoSoundManager.SubscribeToDeviceChanges(GetPatientIdentification(), AudioDevicesChanged);
                    // This runs after the subscription so the first sound list is loaded by the
                    // same path that later device changes use.
                    AfterSubscribeToAudioDevices();
                }
                else
                {
                    VideoSoundManager.EpicVideoSoundManager.UnregisterDeviceWithPatient(GetPatientIdentification(), RemoteCamera.DeviceID);
                    VideoSoundManager.EpicVideoSoundManager.SyncSpeakerSoundPlayers(GetPatientIdentification(), new List<VideoManagerSoundPlayer>());
                    VideoSoundManager.EpicVideoSoundManager.UnSubscribeToDeviceChanges(GetPatientIdentification(), AudioDevicesChanged);
                }
            }
        }

        /// <summary>
        /// Called just before creating the video instance to connect to.
        /// </summary>
        /// <param name="cam">The camera we are about to make a connection with.</param>
        protected override void BeforeCreateVideoInstance(VDCamera cam)
        {
            base.BeforeCreateVideoInstance(cam);
            CreateSoundPlayer();
            CreateSpeakerSoundPlayers();
        }

        /// <summary>
        /// Check if a camera supports prerecorded sound based on it's camera type
        /// </summary>
        /// <param name="deviceType">camera type</param>
        /// <returns>true if it supports</returns>
        private bool CameraTypeSupportsPrerecordedSound(string deviceType)
        {
            return deviceType == 991.ToString() ||
                   deviceType == CameraTypeEnum.Axis.ToString();
        }

        /// <summary>
        /// Notify video manager that this device is no longer added and update the sound player with a new remote camera value
        /// </summary>
        /// <param name="previousDeviceID">the previous device id</param>
        protected override void OnRemoteCameraUpdated(string previousDeviceID)
        {
            base.OnRemoteCameraUpdated(previousDeviceID);

            if (IsShownInView)
            {
                // The previous device is unregistered only if it differs from the new one.
                // Re-registering the same id is skipped.
                if (!string.IsNullOrEmpty(previousDeviceID))
                {
                    if (RemoteCamera == null || previousDeviceID != RemoteCamera.DeviceID)
                    {
                        VideoSoundManager.EpicVideoSoundManager.UnregisterDeviceWithPatient(GetPatientIdentification(), previousDeviceID);
                    }
                }

                if (RemoteCamera != null && previousDeviceID != RemoteCamera.DeviceID)
                {
                    CreateSoundPlayer();
                    CreateSpeakerSoundPlayers();
                    // _player may be null here for a camera type without prerecorded sound
                    // support, and it is still registered.
                    VideoSoundManager.EpicVideoSoundManager.RegisterDeviceWithPatient(GetPatientIdentification(), VideoSoundDeviceType.Camera, RemoteCamera.DeviceID, _player);
                }
            }
        }

        /// <summary>
        /// Clean up any device specific information when we load a different remote device.
        /// </summary>
        public override void CleanUp()
        {
            base.CleanUp();

            // Players are dropped whether or not the panel is shown. The sound manager is told
            // only when the panel is shown, which matches when registration happens.
            DestroySoundPlayer();
            DestroySpeakerSoundPlayers();

            if (IsShownInView)
            {
                if (RemoteCamera != null)
                {
                    VideoSoundManager.EpicVideoSoundManager.UnregisterDeviceWithPatient(GetPatientIdentification(), RemoteCamera.DeviceID);
                }
                VideoSoundManager.EpicVideoSoundManager.SyncSpeakerSoundPlayers(GetPatientIdentification(), new List<VideoManagerSoundPlayer>());
                VideoSoundManager.EpicVideoSoundManager.UnSubscribeToDeviceChanges(GetPatientIdentification(), AudioDevicesChanged);
            }
        }

        /// <summary>
        /// Called when class level Remote Vidyo Devices are populated from communicator,
        /// triggers some initializations the first time they're loaded.
        /// </summary>
        /// <returns>True if the remote camera was changed and set up again</returns>
        protected bool RemoteDevicesLoaded()
        {
            // A refresh happens when there is no list yet, when a refresh is forced, or when the
            // server list differs in size or holds any entry missing from the current list. For
            // example, a server list of three cameras against a current list of two always
            // refreshes, even before the Except check runs.
            if (Model.RemoteDevices == null || ForceCameraRefresh
                || Model.RemoteDevicesFromServer.Count != Model.RemoteDevices.Count
                || Model.RemoteDevicesFromServer.Except(Model.RemoteDevices).Any())
            {
                // Captured before the model list is replaced, because afterwards the current
                // device can no longer be compared against the old list. The check uses the server
                // list's Contains, so it depends on how VDCamera defines equality.
                _currentCameraChanged = !Model.RemoteDevicesFromServer.Contains(Model.RemoteDevice);

                Model.RemoteDevices = Model.RemoteDevicesFromServer;

                // Only a lost current camera or a forced refresh tears the session down and
                // rebuilds it. Otherwise the view model lists are refreshed and the current
                // selection is kept.
                if (_currentCameraChanged || ForceCameraRefresh)
                {
                    // Disconnect runs first so the old conference is gone before other instances
                    // are cleaned up and privacy is turned on.
                    Disconnect();

                    if (!string.IsNullOrEmpty(RemoteCamera?.DeviceID) && ShouldUseVideoManager(RemoteCamera))
                    {
                        VideoManager.EpicVideoManager.CleanUpOtherInstancesOfThisConference(
                            AdditionalData.ConferenceID,
                            RemoteCamera.DeviceID,
                            CameraAssociationTime);
                    }

                    // This records whether two-way was on and then enters privacy mode, so the
                    // following setup starts from a disconnected state.
                    DisconnectRemoteCamera();

                    // Falls back to the first server device, or to null when the server list is
                    // empty.
                    Model.RemoteDevice = Model.RemoteDevicesFromServer?.FirstOrDefault();

                    Model.HasPresetSecurity = Model.RemoteDevice != null && Model.RemoteDevice.PresetSecurity;
                    FeatureModel.EnablePresetEdit = Model.HasPresetSecurity;

                    List<VDCamera> localDevices = FilterLocalDevicesList();
                    // default to a local camera with the same ID
                    VDCamera defaultCamera = null;
                    if (!string.IsNullOrEmpty(Model.DefaultDeviceID))
                    {
                        defaultCamera = localDevices.Find(vcam => vcam.DeviceID == Model.DefaultDeviceID);
                    }

                    if (defaultCamera == null)
                    {
                        defaultCamera = localDevices.FirstOrDefault();
                    }

                    // A remote camera with a shared feed needs a local camera to connect. An FDI
                    // camera or a separate-feed camera can go ahead without one.
                    if (Model.RemoteDevice != null && !Model.RemoteDevice.SeparateFeeds && defaultCamera == null && !Model.RemoteDevice.IsFDICamera)
                    {
                        // if we don't have a local Vidyo camera, NULL out our remote camera so we don't try to connect
                        MessageLogging.Log($"Unable to find a local Vidyo camera compatible with the remote camera.", TraceEventType.Verbose, LogEntryType.Information, $"Remote Video Host Control View Model - {Model.RemoteDevice.CameraName}");
                        Model.RemoteDevice = null;
                        ShowErrorMessageHeader(Resources.MissingLocalVidyoCamera, true, false, VideoErrorMessageState.UnableToFindLocalCamera);
                    }

                    Model.LocalDevice = defaultCamera;
                    Model.LocalDevices = localDevices;

                    UpdateConnectSettings();
                    UpdateVMRemoteCameras();
                    UpdateVMLocalCameras();

                    TrySetupRemoteVideo();

                    if (IsVidyoTwoWayAvailable())
                    {
                        Connect();
                    }

                    // Both flags are cleared only on the rebuild path, so a forced refresh stays
                    // pending until a rebuild actually runs.
                    _currentCameraChanged = false;
                    ForceCameraRefresh = false;
                    return true;
                }

                UpdateVMRemoteCameras();
                UpdateVMLocalCameras();
                UpdateCameraSelection();
            }

            return false;
        }

        /// <summary>
        /// Check if the people pane should be shown to the user
        /// </summary>
        /// <returns>True if the people Pane should be visible</returns>
        protected override bool ShouldShowPeoplePane()
        {
            // The pane is shown inline only with at least one user, full transmit status, and
            // hover mode off. ShouldShowPeoplePaneHoverTarget is the same check with hover mode
            // on, so at most one of the two is true.
            if (ConnectedUsers.Count == 0)
            {
                return false;
            }

            if (_connectionInfo.ConnectionStatus != VideoConnectionStatus.VideoAudioAndTransmit)
            {
                return false;
            }

            if (ShowPeoplePaneOnHover)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check if the people pane hover target should be shown to the user
        /// </summary>
        /// <returns>True if the people Pane should be visible</returns>
        protected override bool ShouldShowPeoplePaneHoverTarget()
        {
            if (ConnectedUsers.Count == 0)
            {
                return false;
            }

            if (_connectionInfo.ConnectionStatus != VideoConnectionStatus.VideoAudioAndTransmit)
            {
                return false;
            }

            if (!ShowPeoplePaneOnHover)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called when there is a problem with the remote audio speaker output
        /// </summary>
        /// <param name="sender">The VideoControl that sent the event</param>
        /// <param name="e">Event arguments containing the error message</param>
        internal override void RemoteVideo_ECALUnableToOutputAudio(object sender, VideoEventArgs e)
        {
            base.RemoteVideo_ECALUnableToOutputAudio(sender, e);
            // On an audio output failure, audio is muted and the mute toggle is checked to match,
            // so the UI reflects the state.
            HandleMute(true);
            MuteChecked = true;
            ShowErrorMessageHeader(e.ErrorMessage, false, false, VideoErrorMessageState.Text);
        }

        /// <summary>
        /// Called when there is a problem with the remote audio speaker output
        /// </summary>
        /// <param name="sender">The VideoControl that sent the event</param>
        /// <param name="e">Event arguments containing the error message</param>
        internal override void RemoteVideo_ECALUnableToUseMic(object sender, VideoEventArgs e)
        {
            base.RemoteVideo_ECALUnableToUseMic(sender, e);
            MicrophoneOff();
            ShowErrorMessageHeader(e.ErrorMessage, false, false, VideoErrorMessageState.Text);
        }

        /// <summary>
        /// Display vidyo application errors.
        /// </summary>
        /// <param name="errorObject">The incoming error object.</param>
        protected override void RemoteVideoError(ErrorObject errorObject)
        {
            if (errorObject == null)
            {
                return;
            }

            // Other error codes are ignored here.
            switch (errorObject.ErrorCode)
            {
                case ErrorEvent.ReportNonFatalError:
                    ShowErrorMessageHeader(errorObject.ErrorMsg, true, false, VideoErrorMessageState.Text);
                    break;
                case ErrorEvent.ClearError:
                    HideErrorMessageHeader();
                    break;
            }
        }

        /// <summary>
        /// Helper function to determine preferredSoundDestionation based on conditions
        /// </summary>
        /// <returns>A destination to send sound to</returns>
        private VideoSoundDeviceType GetPreferredSoundDestination()
        {
            // Only the two camera types that support prerecorded sound use the model's preference.
            // Everything else, including no camera or no model, goes to speakers.
            if (RemoteCamera != null && Model != null)
            {
                if (RemoteCamera.CoercedCameraType == CameraTypeEnum.Axis.ToString())
                {
                    return Model.PreferredSoundDestination;
                }
                if (RemoteCamera.CoercedCameraType == 991.ToString())
                {
                    return Model.PreferredSoundDestination;
                }
            }

            return VideoSoundDeviceType.Speaker;
        }

        /// <summary>
        /// Filter the prerecorded sounds so the client can decide if it sounds should if be shown
        /// Only the ones from the cache are decided based on rules.
        /// </summary>
        private void FilterPrerecordedSounds()
        {
            List<string> ruleIDs = GetRuleIDs();
            // With no rules to check, every sound is shown directly. Otherwise the list is updated
            // later, when the GetPatientRuleResults reply arrives.
            if (ruleIDs.Count > 0)
            {
                // Rule ids are sent as one comma-joined string. For example, rules "A" and "B" are
                // sent as "A,B".
                SendMessage(CommunicationMessage.GetPatientRuleResults, string.Join(",", ruleIDs));
            }
            else
            {
                PrerecordedSounds = _AllPrerecordedSounds;
            }
        }

        /// <summary>
        /// Helper function to determine whether the rule is passed 
        /// </summary>
        /// <param name="response">server response</param>
        /// <param name="ruleID">the rule ID</param>
        /// <returns>True if a passed in sound is passed</returns>
        private bool RulePassed(GetPatientRulesResponse response, string ruleID)
        {
            if (string.IsNullOrEmpty(ruleID))
            {
                return true;
            }

            if (response == null || response.Rules == null)
            {
                return false;
            }

            foreach (PatientRule rule in response.Rules)
            {
                if (rule.RuleID == ruleID)
                {
                    return rule.Result;
                }
            }

            return false;
        }

        /// <summary>
        /// Helper function to gather a list of rules we will need to query about 
        /// </summary>
        /// <returns>A comman sperated list of RuleIDs</returns>
        private List<string> GetRuleIDs()
        {
            // A null sound list gives no rules, so FilterPrerecordedSounds then assigns the null
            // list directly.
            if (_AllPrerecordedSounds == null)
            {
                return new List<string>();
            }
            List<string> ruleIDs = new List<string>();
            foreach (PrerecordedSoundEntry sound in _AllPrerecordedSounds)
            {
                // Ids are de-duplicated and empty ids are skipped, so each rule is queried once.
                if (!string.IsNullOrEmpty(sound.RuleID) && !ruleIDs.Contains(sound.RuleID))
                {
                    ruleIDs.Add(sound.RuleID);
                }
            }

            return ruleIDs;
        }

        /// <summary>
        /// Do some actions after we subscribe to audio devices
        /// </summary>
        protected void AfterSubscribeToAudioDevices()
        {
            // Get the sounds for the first time
            _AllPrerecordedSounds = VideoSoundManager.EpicVideoSoundManager.GetPrerecordedSounds(GetPatientIdentification(), VideoSoundDestinations.Both, GetPreferredSoundDestination());
            // The sound list must be loaded before filtering, because GetRuleIDs reads it.
            FilterPrerecordedSounds();
            // Set the values of the things to the sounds
            UpdatePrerecoredSound();
        }

        /// <summary>
        /// Called when the audio devices fire a callback of devices changing
        /// </summary>
        /// <param name="addedDevices">List of new devices</param>
        /// <param name="removedDevices">List of removed devices devices</param>
        protected void AudioDevicesChanged(List<string> addedDevices, List<string> removedDevices)
        {
            // The whole sound list is reloaded on any device change, regardless of which devices
            // were added or removed.
            _AllPrerecordedSounds = VideoSoundManager.EpicVideoSoundManager.GetPrerecordedSounds(GetPatientIdentification(), VideoSoundDestinations.Both, GetPreferredSoundDestination());
            FilterPrerecordedSounds();
            // Set the values of the things to the sounds
            UpdatePrerecoredSound();
        }

        /// <summary>
        /// Play the audio on an active, shown camera.
        /// </summary>
        /// <param name="sound">Reference to the audio entry in the list of prerecorded sounds.</param>
        public override void PlayPrerecordedSound(PrerecordedSoundEntry sound)
        {
            // A failure to start reports through the same callback as a playback failure. The file
            // event is sent only when playback started.
            if (!VideoSoundManager.EpicVideoSoundManager.TryStartPlayingSoundOnce(GetPatientIdentification(), VideoSoundDestinations.Both, GetPreferredSoundDestination(), sound.Name, PlayPrerecordedSoundCallback, out string errorResult))
            {
                PlayPrerecordedSoundCallback(false, sound.Name, errorResult);
                return;
            }

            SendMessage(CommunicationMessage.FileEvent, sound.EventID);
        }

        /// <summary>
        /// Callback from sound player to initiate play audio stop event
        /// </summary>
        /// <param name="success">state of call back for sound plating</param>
        /// <param name="soundName">The sound name</param>
        /// <param name="errorMessage">The Erromessage.</param>
        private void PlayPrerecordedSoundCallback(bool success, string soundName, string errorMessage)
        {
            // File played successfully
            if (success)
            {
                return;
            }

            // Handle sound play error
            MessageLogging.Log("Error playing pre-recorded sound: " + soundName + ": " + errorMessage, TraceEventType.Error);
            // The detailed message goes only to the log. The error raised here carries an empty
            // message.
            RemoteAudioError(new ErrorObject(ErrorEvent.PlaySoundError, ""));
        }

        #endregion
    }
}
