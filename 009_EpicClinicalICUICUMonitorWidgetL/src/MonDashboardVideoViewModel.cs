/*
 * Drives a dashboard video widget on top of the remote video host base class. It turns model
 * permissions into feature flags and reacts to remote and local audio or video errors by
 * disconnecting, disposing displays and showing error headers. It runs the two-way talk session
 * through the communicator: Connect sends a message, and a ConnectResponse arriving in
 * Communicator_Receive starts or stops two-way. Status replies update _connectionInfo. State
 * shared across these paths includes _isTwoWayOn, _independentMic, the camera-OK flags and
 * DisposeRemoteVideoWithError. PrivacyOff and the reconnect timer read that state to either
 * reconnect or replay a stored error. UpdateConnectSettings computes _independentMic, so it has to
 * run before code that branches on it.
 */
using System;
using System.Security;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class MonDashboardVideoViewModel : MonRemoteVideoHostControlViewModelBase
    {
        /// <summary>
        /// Set on the first VideoFailError so the video-error audit is written once; nothing shown
        /// here resets it.
        /// </summary>
        private bool _videoErrorAlreadyOccurred = false;
        /// <summary>
        /// Set by UpdateConnectSettings. When true, Disconnect leaves the microphone flags alone,
        /// and StopTwoWay and SetupTwoWay do not touch local video.
        /// </summary>
        private bool _independentMic = false;

        public MonDashboardVideoViewModel(ICommunicator com) : base(com) { }

        /// <summary>
        /// Reads this.Model, so the model must be set before this runs. Presets follow AllowPTZ,
        /// the same as remote PTZ.
        /// </summary>
        protected override void SetupFeatures(FeatureEnableModel featureEnable)
        {
            featureEnable.EnableAudio = true;
            featureEnable.EnableLocalPTZ = false;
            featureEnable.EnableReposition = false;
            featureEnable.EnableScreenshot = false;
            featureEnable.EnableCameraSelection = true;
            featureEnable.EnableDuplex = true;
            featureEnable.EnableVideoChild = true;
            featureEnable.EnableReconnect = true;
            featureEnable.EnableTalk = this.Model.AllowTalk;
            featureEnable.EnableMicrophone = this.Model.UseMicrophone;
            featureEnable.EnableDoorbell = this.Model.IsDoorbellEnabled;
            featureEnable.EnablePreRecordedSounds = this.Model.AllowPrerecordedSounds;
            featureEnable.EnableRemotePTZ = this.Model.AllowPTZ;
            featureEnable.EnablePresets = this.Model.AllowPTZ;
            featureEnable.EnableAutoPTZ = this.Model.IsAutoPTZEnabled;
            featureEnable.EnablePresetSidebar = this.Model.IsPresetSidebarEnabled;
            featureEnable.EnablePrivacy = this.Model.IsPrivacyEnabled;
        }

        /// <summary>
        /// Records the role on the model, then sends the ticket request; nothing here waits for a
        /// reply.
        /// </summary>
        public override void GenerateAuthTicket(FlashVideoDisplay.RoleType Role)
        {
            this.Model.Role = Role;
            this.Communicator.Send(CommunicationMessage.RequestAuthTicket);
        }

        /// <summary>
        /// A null error is ignored. Any code not listed falls through to the generic audio header.
        /// </summary>
        public override void RemoteAudioError(ErrorObject errorObj)
        {
            if (errorObj == null)
                return;

            if (errorObj.ErrorCode == ErrorEvent.DoorbellError)
            {
                ShowErrorMessageHeader(Properties.Resources.DoorbellError);
                ShowDoorbellButton = false;
            }
            else if (errorObj.ErrorCode == ErrorEvent.AudioConflictError)
            {
                // Disconnect hides error headers, so it runs before the conflict header is shown.
                Disconnect();
                ShowErrorMessageHeader(Properties.Resources.AudioConflictError);
            }
            else if (errorObj.ErrorCode == ErrorEvent.PlaySoundError)
            {
                ShowErrorMessageHeader(Properties.Resources.SoundPlayError);
            }
            else
            {
                ShowErrorMessageHeader(Properties.Resources.AudioError, true, false, VideoErrorMessageState.Text);
            }
        }

        /// <summary>
        /// The volume is loaded and playback started before the base handler runs.
        /// </summary>
        public override void RemoteVideoDisplayCreated()
        {
            this.LoadDefaultVolume();
            this.Play();
            base.RemoteVideoDisplayCreated();
        }

        /// <summary>
        /// The base handler runs even for a null error. Codes not listed in the switch get no
        /// further handling.
        /// </summary>
        protected override void RemoteVideoError(ErrorObject errorObj)
        {
            base.RemoteVideoError(errorObj);

            if (errorObj == null)
            {
                return;
            }
            switch (errorObj.ErrorCode)
            {
                case ErrorEvent.VideoFailError:

                    // The stored code is replayed by PrivacyOff. The reconnect tick does not clear
                    // this code.
                    this.DisposeRemoteVideoWithError = ErrorEvent.VideoFailError;
                    this.DisposeRemoteVideo(false);
                    this.StopAudio();
                    this.Disconnect();
                    ShowErrorMessageHeader(Properties.Resources.VideoErrorButtonRetry, true, false, VideoErrorMessageState.Text);
                    if (_videoErrorAlreadyOccurred == false)
                    {
                        _videoErrorAlreadyOccurred = true;
                        WriteAudit(Properties.Resources.AuditVideoError);
                    }
                    break;

                case ErrorEvent.ConfigError:

                    // Marking the remote camera failed makes PrivacyOff show the connecting
                    // message and stops LocalVideoDisplayLoaded from hiding the waiting message.
                    _remCameraOk = false;
                    this.DisposeRemoteVideoWithError = ErrorEvent.ConfigError;
                    this.DisposeRemoteVideo(false);
                    this.Disconnect();
                    SetVideoVisibility();
                    ShowErrorMessageHeader(Properties.Resources.VideoErrorButtonRetry, true, false, VideoErrorMessageState.Text);
                    break;

                case ErrorEvent.VideoSetupError:

                    // The display is not disposed here; the user only sees the waiting message,
                    // and talk is disabled.
                    ShowWaitingMessage(Properties.Resources.VideoNotAvailable, true, false);
                    DisableTalkButton();
                    break;

                case ErrorEvent.UnableInviteConferenceError:
                case ErrorEvent.CouldNotReachCamera:
                    this.HandleConflictError(errorObj.ErrorCode);
                    break;
                // Reconnect and camera selection are disabled so the user cannot retry a removed
                // camera. RemoteCamera is cleared before the UI refresh.
                case ErrorEvent.CameraRemovedError:
                    PrivacyOn();
                    Disconnect();
                    this.FeatureModel.EnableReconnect = false;
                    this.FeatureModel.EnableCameraSelection = false;
                    this.ForceCameraRefresh = true;
                    ShowErrorMessageHeader(Properties.Resources.CameraRemovedText, true, false, VideoErrorMessageState.CameraRemoved);
                    this.RemoteCamera = null;
                    this.UpdateUI();
                    SetVideoVisibility();

                    break;
            }
        }

        /// <summary>
        /// Needs Model.RemoteDevice to be non-null. With combined feeds the whole connection is
        /// torn down and the code is stored, so the reconnect tick can clear it. With separate
        /// feeds the video stays up, and only an independent microphone is switched off. The header
        /// is shown last because Disconnect hides headers.
        /// </summary>
        private void HandleConflictError(ErrorEvent errorEvent)
        {
            if (!Model.RemoteDevice.SeparateFeeds)
            {
                Disconnect();
                this.DisposeRemoteVideoWithError = errorEvent;
                this.DisposeRemoteVideo(false);
            }
            else
            {
                if (_independentMic)
                {
                    UnCheckMic();
                    MicrophoneOff();
                }
            }
            ShowErrorMessageHeader(GetConflictErrorMessage(errorEvent));
        }

        /// <summary>
        /// Example: UnableInviteConferenceError with a remote camera whose CoercedCameraType is "8"
        /// gives CouldNotConnectToPatientCamera. With no camera, or any other type, it gives
        /// ConnectionConflictError. Codes other than the two handled ones give an empty string.
        /// </summary>
        private string GetConflictErrorMessage(ErrorEvent errorEvent)
        {
            if (errorEvent == ErrorEvent.UnableInviteConferenceError)
            {
                if (RemoteCamera != null)
                {
                    if (RemoteCamera.CoercedCameraType == 8.ToString())
                    {
                        return Properties.Resources.CouldNotConnectToPatientCamera;
                    }

                }

                return Properties.Resources.ConnectionConflictError;
            }
            else if (errorEvent == ErrorEvent.CouldNotReachCamera)
            {
                return Properties.Resources.UnableToReachCamera;
            }
            else
            {
                return "";
            }
        }

        protected override bool ShouldFilterPrerecordedSounds()
        {
            return false;
        }

        /// <summary>
        /// The error content is ignored; any call, null included, switches local audio off.
        /// </summary>
        protected override void LocalAudioError(ErrorObject errorObj)
        {
            ToggleLocalAudio(false, false);
        }

        /// <summary>
        /// The waiting message is hidden only when the remote camera is also marked OK.
        /// </summary>
        protected override void LocalVideoDisplayLoaded()
        {
            _locCameraOk = true;
            if (_remCameraOk && (_locCameraOk || !Model.RemoteDevice.SeparateFeeds))
            {
                HideWaitingMessage();
            }
        }

        /// <summary>
        /// The two checks are independent ifs on the same code. ConfigError disconnects before
        /// disposing. VideoFailError disposes and updates visibility first, then disconnects. In
        /// both cases the header comes after Disconnect, which would otherwise hide it.
        /// </summary>
        protected override void LocalVideoError(ErrorObject errorObj)
        {
            if (errorObj == null)
                return;

            if (errorObj.ErrorCode == ErrorEvent.ConfigError)
            {
                _locCameraOk = false;
                HideWaitingMessage();
                // The error flag is raised before disposal so the dispose path sees it.
                this.DisposeLocalVideoWithError = true;
                this.Disconnect();
                this.DisposeLocalVideo();
                ShowErrorMessageHeader(Properties.Resources.LocalCameraError);
            }

            if (errorObj.ErrorCode == ErrorEvent.VideoFailError)
            {
                DisposeLocalVideoWithError = true;
                this.DisposeLocalVideo();
                SetVideoVisibility();
                this.Disconnect();
                ShowErrorMessageHeader(Properties.Resources.LocalCameraError, true, false, VideoErrorMessageState.Text);
            }
        }

        /// <summary>
        /// No reply is awaited. A later ConnectResponse message, handled in
        /// ConnectResponseReceived, decides whether two-way starts.
        /// </summary>
        protected override void Connect()
        {
            Communicator.Send(CommunicationMessage.RemoteCameraInfoResponse);
        }

        /// <summary>
        /// Every path ends by hiding error headers and messages, so callers must show any header
        /// after calling this.
        /// </summary>
        protected override void Disconnect()
        {
            // A microphone tied to the two-way session is switched off with it.
            if (_independentMic == false)
            {
                FeatureModel.EnableMicrophone = false;
                TransmitAudio = false;
            }

            if (IsTwoWayOn == true)
            {
                StopTwoWay();

                // While video still plays, the status is lowered to room video and audio instead
                // of dropping the connection.
                if (IsPlaying)
                { UpdateConnectionStatus(VideoConnectionStatus.VideoAndAudioFromRoom); }
                else
                {
                    DeleteConnection();
                }
            }
            else if (!string.IsNullOrEmpty(Model?.MemberID))
            {
                if (IsPlaying)
                { UpdateConnectionStatus(VideoConnectionStatus.VideoAndAudioFromRoom); }
                else
                {
                    DeleteConnection();
                }
            }

            HideErrorMessageHeader();
            HideErrorMessage();
            UpdateUI();
        }

        /// <summary>
        /// Starting playback reports a status only if none was reported yet. Stopping playback
        /// saves the volume only if a status had been reported, and resets to NotConnected unless
        /// two-way is still on.
        /// </summary>
        protected override void OnIsPlayingChanged()
        {
            base.OnIsPlayingChanged();
            if (IsPlaying)
            {
                if (_connectionInfo.ConnectionStatus == VideoConnectionStatus.NotConnected)
                {
                    if (IsTwoWayOn)
                    {
                        UpdateConnectionStatus(VideoConnectionStatus.VideoAudioAndTransmit);
                    }
                    else
                    {
                        UpdateConnectionStatus(VideoConnectionStatus.VideoAndAudioFromRoom);
                    }
                }
            }
            else
            {
                if (_connectionInfo.ConnectionStatus != VideoConnectionStatus.NotConnected)
                {
                    if (Model != null)
                    {
                        SendMessage(CommunicationMessage.SaveCachedVolume, Volume + "\u0005" + Model.PatientIdentification);
                    }
                }
                if (!IsTwoWayOn)
                {
                    UpdateConnectionStatus(VideoConnectionStatus.NotConnected);
                }
            }
        }

        /// <summary>
        /// Sends only when _connectionInfo reports a change for this status and remote device ID.
        /// The payload is the enum's numeric value as text.
        /// </summary>
        protected void UpdateConnectionStatus(VideoConnectionStatus connStatus)
        {
            if (_connectionInfo.NeedsUpdate(connStatus, this.RemoteCamera?.DeviceID))
            {
                SendMessage(CommunicationMessage.UpdateConnectionStatus, ((int)connStatus).ToString());
            }
        }

        private void DeleteConnection()
        {
            Communicator.Send(CommunicationMessage.Disconnect);
        }

        /// <summary>
        /// The timer is stopped first so each tick makes one attempt. UpdateConnectSettings
        /// recomputes _independentMic and the feature flags before the video is rebuilt.
        /// </summary>
        protected override void _reconnectTimer_Tick(object sender, EventArgs e)
        {
            _isReconnecting = true;

            _reconnectTimer.Stop();
            this.UpdateConnectSettings();

            // Only the conflict codes are cleared. VideoFailError and ConfigError stay stored and
            // are replayed by PrivacyOff.
            if (this.DisposeRemoteVideoWithError == ErrorEvent.UnableInviteConferenceError ||
                this.DisposeRemoteVideoWithError == ErrorEvent.CouldNotReachCamera)
            {
                this.DisposeRemoteVideoWithError = ErrorEvent.None;
            }
            this.SetupRemoteVideo();

            if (this.IsVidyoTwoWayAvailable())
            {
                this.Connect();
            }

            _isReconnecting = false;
        }

        /// <summary>
        /// The disconnect audit is written only if two-way was on. Local video belongs to the
        /// session unless the microphone is independent. _wasTwoWayOn keeps the prior state for
        /// SetupLocalVideo.
        /// </summary>
        private void StopTwoWay()
        {
            if (_isTwoWayOn)
            {
                WriteAudit(Properties.Resources.AuditVideoDisconnect);
            }
            if ((Model != null) && (Model.RemoteDevice != null) && Model.RemoteDevice.SupportsPrerecordedSounds)
            {
                VideoSoundManager.EpicVideoSoundManager.StopTransmittingVoice(GetPatientIdentification());
            }
            if (FeatureModel.EnableDuplex)
            {
                UnCheckMic();
                TransmitAudio = false;
            }

            this.EndTalk();

            if (_independentMic == false)
            {
                DisposeLocalVideo();
            }

            _wasTwoWayOn = _isTwoWayOn;
            _isTwoWayOn = false;
        }

        /// <summary>
        /// The connect audit is written only on the off-to-on change. Model is dereferenced at the
        /// microphone step without a null check, so it must be set.
        /// </summary>
        private void SetupTwoWay()
        {
            if (_isTwoWayOn == false)
            {
                WriteAudit(Properties.Resources.AuditVideoConnect);
            }

            if ((Model != null) && (Model.RemoteDevice != null) && Model.RemoteDevice.SupportsPrerecordedSounds)
            {
                VideoSoundManager.EpicVideoSoundManager.StartTransmittingVoice(GetPatientIdentification());
            }
            StartTalk();
            FeatureModel.EnableMicrophone = Model.UseMicrophone;
            if ((FeatureModel.EnableDuplex == true) && (FeatureModel.EnableMicrophone == true))
            {
                // With separate feeds the microphone is always checked. With combined feeds it is
                // checked only if TransmitAudio was already on.
                if (Model.RemoteDevice.SeparateFeeds == true || (Model.RemoteDevice.SeparateFeeds == false && TransmitAudio == true))
                {
                    CheckMic();
                    TransmitAudio = true;
                }
            }

            if (_independentMic == false)
            {
                SetupLocalVideo();
            }

            _isTwoWayOn = true;
        }

        /// <summary>
        /// The MessageID is cast to CommunicationMessage. A ConnectResponse payload must be a boxed
        /// bool, or the cast throws.
        /// </summary>
        protected override void Communicator_Receive(CommunicatorReceivedMessage message)
        {
            switch ((CommunicationMessage)message.MessageID)
            {
                case CommunicationMessage.ConnectResponse:
                    ConnectResponseReceived((bool)message.Message);
                    break;
                case CommunicationMessage.UpdateConnectionStatusResponse:
                    UpdateConnectionStatusReceived(message.Message.ToString());
                    break;
                default:
                    base.Communicator_Receive(message);
                    break;
            }
        }

        /// <summary>
        /// The flags are set before Init so Init can see them, and the done flag is set only after
        /// Init returns.
        /// </summary>
        protected override void OneTimeSetupActions()
        {
            IsMonitor = true;
            IsWatchList = false;
            LowBandwidthMode = false;

            Init();
            _oneTimeSetupPerformed = true;
        }

        /// <summary>
        /// Example: DuplexMode "2", not FDI, a local device present, separate feeds, two-way off
        /// and no events gives talk off, duplex off, _independentMic false, tracking sent and the
        /// microphone off. The same device with combined feeds gives _independentMic true, the
        /// microphone from UseMicrophone, talk off and duplex off, because enableMic stays false.
        /// </summary>
        protected override void UpdateConnectSettings()
        {
            if (Model.RemoteDevice == null)
            {
                FeatureModel.EnableTalk = false;
                FeatureModel.EnableDuplex = false;
            }
            else
            {
                bool enableMic = false;

                // For this duplex mode, talk is kept only while notifications arrive or two-way is
                // already on, and enableMic stays false.
                if (Model.RemoteDevice.DuplexMode == "2" && !Model.RemoteDevice.IsFDICamera)
                {
                    if (!NotificationManager.ReceivingEvents && !_isTwoWayOn)
                    {
                        FeatureModel.EnableTalk = false;
                    }
                    FeatureModel.EnableDuplex = false;
                }
                else
                {
                    enableMic = Model.UseMicrophone;
                    FeatureModel.EnableTalk = Model.AllowTalk;
                    FeatureModel.EnableDuplex = true;
                }

                // With no local camera, or with combined feeds, the microphone works apart from
                // the two-way session.
                if (((Model.LocalDevice == null) || (Model.RemoteDevice.SeparateFeeds == false)))
                {
                    _independentMic = true;
                    FeatureModel.EnableMicrophone = Model.UseMicrophone;
                    FeatureModel.EnableTalk = false;
                }
                else
                {
                    _independentMic = false;
                }

                // By the step above, tracking is skipped only for separate feeds with no local
                // device.
                if ((Model.RemoteDevice.SeparateFeeds == false) || (_independentMic == false))
                {
                    SendFeatureTracking(VideoFeatureTracking.LocalCamera);
                }

                if (_isTwoWayOn == false && _independentMic == false)
                {
                    FeatureModel.EnableMicrophone = false;
                }

                if (_independentMic == true)
                {
                    FeatureModel.EnableDuplex = enableMic;
                }
            }
            // The current status is resent when _connectionInfo reports that the status or device
            // ID now needs an update.
            if (_connectionInfo.ConnectionStatus != VideoConnectionStatus.NotConnected)
            {
                if (_connectionInfo.NeedsUpdate(_connectionInfo.ConnectionStatus, Model.RemoteDevice?.DeviceID))
                {
                    UpdateConnectionStatus(_connectionInfo.ConnectionStatus);
                }
            }
        }

        /// <summary>
        /// With no remote device, the setup error is raised unless the camera has just changed.
        /// Camera selection and reconnect are re-enabled once a device exists, undoing
        /// CameraRemovedError.
        /// </summary>
        protected override void TrySetupRemoteVideo()
        {
            if (Model.RemoteDevice == null)
            {
                if (!_currentCameraChanged)
                { RemoteVideoError(new ErrorObject(ErrorEvent.VideoSetupError, "")); }
                FeatureModel.EnableCameraSelection = false;
            }
            else
            {
                SetupRemoteVideo();
                FeatureModel.EnableCameraSelection = true;
                FeatureModel.EnableReconnect = true;
            }
        }

        /// <summary>
        /// UniqID is copied first on every reply. A failure while two-way is on stops it. A failure
        /// otherwise goes through RemoteVideoError to HandleConflictError. The UI is refreshed here
        /// only on failure.
        /// </summary>
        private void ConnectResponseReceived(bool connectionRequestSuccessful)
        {
            this.UniqID = this.Model.MemberID;

            if (connectionRequestSuccessful)
            {
                this.SetupTwoWay();
            }
            else
            {
                if (this._isTwoWayOn)
                {
                    this.StopTwoWay();
                }
                else
                {
                    this.RemoteVideoError(new ErrorObject(ErrorEvent.UnableInviteConferenceError, ""));
                }

                this.UpdateUI();
            }
        }

        /// <summary>
        /// Enum.TryParse accepts a name or a number. An unparsable message changes nothing except
        /// UniqID, and the UI refreshes only when _connectionInfo reports an update.
        /// </summary>
        private void UpdateConnectionStatusReceived(string message)
        {
            VideoConnectionStatus connStatus = VideoConnectionStatus.NotConnected;

            if (Enum.TryParse(message, out connStatus))
            {
                if (_connectionInfo.UpdateIfNecessary(connStatus, Model.RemoteDevice?.DeviceID))
                { this.UpdateUI(); }
            }

            this.UniqID = this.Model.MemberID;
        }

        protected override void ReceiveAuthTicket()
        {
            this.UpdateLocalAuthTicket(this.Model.AuthTicketData.Message);
        }

        /// <summary>
        /// When _independentMic is true, Model.RemoteDevice must be non-null. With separate feeds
        /// that case arises only when there is no local device. A camera matches when its coerced
        /// type equals the WebVideoDisplay enum value as text.
        /// </summary>
        private bool ShouldMicrophoneButtonsConnectAndDisconnect()
        {
            if (_independentMic && Model.RemoteDevice.SeparateFeeds)
            {
                return true;
            }
            if (RemoteCamera != null)
            {
                if (RemoteCamera.CoercedCameraType == ((int)VDCameraTypes.CameraType.WebVideoDisplay).ToString())
                {
                    return true;
                }
            }
            return false;
        }

        public override void MicrophoneOn()
        {
            TransmitAudio = true;
            //3-way audio, so we need this button to toggle our connection with the microphone
            if (ShouldMicrophoneButtonsConnectAndDisconnect())
            {
                Connect();
            }
        }

        /// <summary>
        /// With an independent microphone, Disconnect leaves the microphone flags as they are.
        /// </summary>
        public override void MicrophoneOff()
        {
            TransmitAudio = false;
            //3-way audio, so we need this button to toggle our connection with the microphone
            if (ShouldMicrophoneButtonsConnectAndDisconnect())
            {
                Disconnect();
            }
        }

        /// <summary>
        /// Needs Model.RemoteDevice and preset.CameraPosition to be non-null.
        /// </summary>
        public override void AddPreset(Preset preset)
        {
            if (preset == null)
            {
                return;
            }
            if (!preset.StoresPositionData)
            {
                //this preset is a snapshot - don't send to remote camera.
                return;
            }
            string message = Model.RemoteDevice.DeviceID + "\u0005" + preset.PresetName + "\u0005" + preset.CameraPosition.Pan + "\u0005" +
                preset.CameraPosition.Tilt + "\u0005" + preset.CameraPosition.Zoom;
            SendMessage(CommunicationMessage.AddPreset, message);
        }

        public override void DeletePreset(string name)
        {
            // Same U+0005 layout: device ID, then preset name.
            string message = Model.RemoteDevice.DeviceID + "\u0005" + name;
            SendMessage(CommunicationMessage.RemovePreset, message);
        }

        /// <summary>
        /// Model.LocalDevice is dereferenced, so it must be set. A null ID, the current ID, or an
        /// ID not in LocalDevices does nothing. The old video is disposed before the camera is
        /// switched, then the connection is refreshed.
        /// </summary>
        protected override void UpdateLocalCamera(string cameraID)
        {
            VDCamera newCamera = Model.LocalDevices.Find(vcam => vcam.DeviceID == cameraID);

            if ((cameraID == null) || (cameraID == Model.LocalDevice.DeviceID) || (newCamera == null))
            {
                return;
            }
            this.DisposeLocalVideo();
            this.LocalCamera = newCamera;
            this.Model.LocalDevice = newCamera;
            this.UpdateConnectionForLocalCameraChange();
            SendFeatureTracking(VideoFeatureTracking.SwitchLocalCamera);
        }

        /// <summary>
        /// The 100 ms sleeps block the calling thread between disconnect and reconnect. Without
        /// two-way, the status captured before the disconnect is resent directly, bypassing the
        /// _connectionInfo check in UpdateConnectionStatus.
        /// </summary>
        private void UpdateConnectionForLocalCameraChange()
        {
            if (_isTwoWayOn)
            {
                this.Communicator.Send(CommunicationMessage.Disconnect);
                System.Threading.Thread.Sleep(100);
                this.Connect();
            }
            else if (!string.IsNullOrEmpty(this.Model.MemberID))
            {
                VideoConnectionStatus connectionStatus = _connectionInfo.ConnectionStatus;
                this.Communicator.Send(CommunicationMessage.Disconnect);
                System.Threading.Thread.Sleep(100);

                SendMessage(CommunicationMessage.UpdateConnectionStatus, ((int)connectionStatus).ToString());
            }
        }

        /// <summary>
        /// Example: with default "A", an ID of "A" does nothing, while "B" or an empty string is
        /// stored and sent.
        /// </summary>
        protected override void UpdateDefaultCamera(string cameraID)
        {
            if (string.IsNullOrEmpty(cameraID) || cameraID != this.Model.DefaultDeviceID)
            {
                this.Model.DefaultDeviceID = cameraID;
                this.Communicator.Send(CommunicationMessage.StoreDefaultCamera);
            }
        }

        /// <summary>
        /// The base handler runs first. The view audit is written only when video was not already
        /// showing. With no stored error it connects if the combined-feed path is available;
        /// otherwise the stored error is replayed so its header returns.
        /// </summary>
        internal override void PrivacyOff()
        {
            base.PrivacyOff();
            if (_remCameraOk == false && RemoteVideoDisplay != null)
            {
                ShowWaitingMessage(Properties.Resources.ConnectingCamera);
            }

            if (_isVideoShowing == false)
            { WriteAudit(Properties.Resources.AuditVideoView); }

            _isVideoShowing = true;
            if (this.DisposeRemoteVideoWithError == ErrorEvent.None)
            {
                if (this.IsVidyoTwoWayAvailable())
                {
                    this.Connect();
                }
            }
            else
            {
                this.RemoteVideoError(new ErrorObject(this.DisposeRemoteVideoWithError, ""));
            }
            this.UpdateUI();
        }

        /// <summary>
        /// Requires a remote device with combined feeds that is not FDI, plus an existing remote
        /// display.
        /// </summary>
        protected override bool IsVidyoTwoWayAvailable()
        {
            return ((this.Model?.RemoteDevice != null) && !this.Model.RemoteDevice.SeparateFeeds && !this.Model.RemoteDevice.IsFDICamera && this.RemoteVideoDisplay != null);
        }

        private void DisableTalkButton()
        {
            FeatureModel.EnableTalk = false;
            UpdateUI();
        }

        /// <summary>
        /// _locCameraOk is kept if two-way was on before, and reset otherwise. The connecting timer
        /// starts only when no banner is shown and the timer is idle. The load check runs after the
        /// base setup, and only if a display exists.
        /// </summary>
        protected override void SetupLocalVideo()
        {
            if (_wasTwoWayOn == false)
            {
                _locCameraOk = false;
            }
            if (ShowBannerText == false && _showConnectingTimer.IsEnabled == false)
            {
                _showConnectingTimer.Start();
            }

            base.SetupLocalVideo();
            if (LocalVideoDisplay != null)
            {
                LocalVideoDisplay.CheckDisplayLoaded();
            }
        }
    }
}
