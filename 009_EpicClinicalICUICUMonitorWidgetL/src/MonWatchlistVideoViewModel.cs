/*
 * Runs the watch-list variant of a remote video host: it turns on the watch-list features, reports
 * connection-status changes over the communicator, and converts video errors into teardown,
 * on-screen messages and audit entries. OneTimeSetupActions flags the view model as a
 * low-bandwidth monitor watch-list before Init runs. RemoteVideoDisplayCreated then loads the
 * volume and starts playback. OnIsPlayingChanged and Disconnect push status changes through
 * UpdateConnectionStatus. Replies arriving in Communicator_Receive update the shared
 * _connectionInfo and the microphone state. An error recorded in DisposeRemoteVideoWithError stays
 * set, so PrivacyOff and the reconnect timer can either replay it or clear it.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    using System;
    using System.Xml.XPath;

    using Epic.Clinical.ICU.ICUMonitor.Logging;
    using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;

    public class MonWatchlistVideoViewModel : MonRemoteVideoHostControlViewModelBase
    {
        /// <summary>
        /// Ensures the video-failure audit is written only once for this instance; nothing shown
        /// here resets it.
        /// </summary>
        private bool _videoErrorAlreadyOccurred;

        public MonWatchlistVideoViewModel(ICommunicator com)
            : base(com)
        {
        }
        /// <summary>
        /// Remote PTZ and microphone pause are always off, and reconnect, child video, audio and
        /// duplex are always on. Auto-PTZ, talk, microphone, privacy and prerecorded sounds follow
        /// the current Model.
        /// </summary>
        protected override void SetupFeatures(FeatureEnableModel featureEnable)
        {
            featureEnable.EnableAutoPTZ = (Model.IsAutoPTZEnabled);

            featureEnable.EnableReconnect = true;
            featureEnable.EnableVideoChild = true;

            featureEnable.EnableAudio = true;
            featureEnable.EnableDuplex = true;

            featureEnable.EnableTalk = Model.AllowTalk;
            featureEnable.EnableMicrophone = Model.UseMicrophone;

            featureEnable.EnableMicPause = false;


            featureEnable.EnablePrivacy = Model.IsPrivacyEnabled;

            featureEnable.EnableRemotePTZ = false;

            featureEnable.EnablePreRecordedSounds = Model.AllowPrerecordedSounds;
        }
        /// <summary>
        /// Sends the status as its integer text, and only when _connectionInfo reports a change for
        /// the current camera's device ID, so repeated identical statuses produce no traffic.
        /// </summary>
        protected void UpdateConnectionStatus(VideoConnectionStatus connStatus)
        {
            if (_connectionInfo.NeedsUpdate(connStatus, RemoteCamera?.DeviceID))
            {
                this.SendMessage(CommunicationMessage.UpdateConnectionStatus, ((int)connStatus).ToString());
            }
        }
        /// <summary>
        /// When playback starts from a disconnected state, it reports room video and audio. When
        /// playback stops, the volume is cached before the status is reset, because the check reads
        /// the status that is about to be cleared.
        /// </summary>
        protected override void OnIsPlayingChanged()
        {
            base.OnIsPlayingChanged();

            if (IsPlaying)
            {
                if (_connectionInfo.ConnectionStatus == VideoConnectionStatus.NotConnected)
                {
                    UpdateConnectionStatus(VideoConnectionStatus.VideoAndAudioFromRoom);
                }
            }
            else
            {
                if (_connectionInfo.ConnectionStatus != VideoConnectionStatus.NotConnected)
                {
                    if (Model != null)
                    {
                        // Sends the current volume and the patient identification in one message,
                        // separated by a control character.
                        SendMessage(CommunicationMessage.SaveCachedVolume, Volume + "\u0005" + Model.PatientIdentification);
                    }
                }
                UpdateConnectionStatus(VideoConnectionStatus.NotConnected);
            }
        }
        /// <summary>
        /// When the model has a member ID, a playing view is stepped down to room video and audio
        /// only, so viewing continues without talking. A view that isn't playing sends a full
        /// Disconnect. The base disconnect runs in every case.
        /// </summary>
        protected override void Disconnect()
        {
            TransmitAudio = false;
            if (!String.IsNullOrEmpty(Model?.MemberID))
            {
                if (IsPlaying)
                {
                    UpdateConnectionStatus(VideoConnectionStatus.VideoAndAudioFromRoom);
                }
                else
                {
                    Communicator.Send(CommunicationMessage.Disconnect);
                }
            }

            base.Disconnect();
        }
        /// <summary>
        /// Only turns transmit on locally and sends the camera-info message; the connect outcome is
        /// applied later in ConnectResponseReceived.
        /// </summary>
        public override void MicrophoneOn()
        {
            TransmitAudio = true;
            this.Communicator.Send(CommunicationMessage.RemoteCameraInfoResponse);
        }
        public override void MicrophoneOff()
        {
            TransmitAudio = false;
            this.Disconnect();
        }

        /// <summary>
        /// The volume is loaded before Play, so playback starts at the stored level.
        /// </summary>
        public override void RemoteVideoDisplayCreated()
        {
            LoadDefaultVolume();
            Play();
            base.RemoteVideoDisplayCreated();
        }

        /// <summary>
        /// The base handler runs before the null check, so it sees every call, even a null error.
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

                    DisposeRemoteVideoWithError = ErrorEvent.VideoFailError;

                    DisposeRemoteVideo(false);
                    StopAudio();
                    Disconnect();

                    ShowErrorMessageHeader(Resources.VideoErrorWithRetry, true, true, VideoErrorMessageState.Text);

                    // Repeated video failures still tear down and show the retry message; only the
                    // audit is limited to once.
                    if (!this._videoErrorAlreadyOccurred)
                    {
                        this._videoErrorAlreadyOccurred = true;

                        WriteAudit(Resources.AuditVideoError);
                    }
                    break;

                case ErrorEvent.ConfigError:
                    // Clearing _remCameraOk makes PrivacyOff show the connecting-camera message
                    // the next time privacy ends.
                    _remCameraOk = false;
                    DisposeRemoteVideoWithError = ErrorEvent.ConfigError;
                    DisposeRemoteVideo(false);
                    Disconnect();
                    SetVideoVisibility();
                    ShowErrorMessageHeader(Resources.VideoErrorWithRetry, true, true, VideoErrorMessageState.Text);
                    break;

                case ErrorEvent.VideoSetupError:
                    ShowWaitingMessage(Resources.VideoNotAvailable, true, false);
                    break;

                case ErrorEvent.UnableInviteConferenceError:
                case ErrorEvent.CouldNotReachCamera:

                    HandleConflictError(errorObj.ErrorCode);
                    break;

                // Clearing RemoteCamera and setting ForceCameraRefresh make the next setup fetch
                // the camera again. Privacy goes on first so nothing is shown in the meantime.
                case ErrorEvent.CameraRemovedError:
                    PrivacyOn();
                    Disconnect();
                    ForceCameraRefresh = true;
                    ShowErrorMessageHeader(Resources.CameraRemovedText, true, false, VideoErrorMessageState.CameraRemoved);
                    RemoteCamera = null;
                    UpdateUI();
                    SetVideoVisibility();

                    break;

                default:

                    break;
            }
        }

        /// <summary>
        /// With a combined feed, the video is disconnected and disposed, and the error is recorded
        /// so the reconnect timer can clear it and retry. With separate feeds, only the message is
        /// shown.
        /// </summary>
        private void HandleConflictError(ErrorEvent error)
        {
            if (!Model.RemoteDevice.SeparateFeeds)
            {
                Disconnect();

                DisposeRemoteVideoWithError = error;

                DisposeRemoteVideo(false);
            }

            ShowErrorMessageHeader(GetConflictErrorMessage(error), true, true, VideoErrorMessageState.Text);
        }

        /// <summary>
        /// An invite conflict on a camera whose coerced type is SINGLE gets the patient-camera
        /// message, and any other camera gets the general conflict message. Codes other than the
        /// two handled ones return an empty string.
        /// </summary>
        private string GetConflictErrorMessage(ErrorEvent errorEvent)
        {
            switch (errorEvent)
            {
                case ErrorEvent.UnableInviteConferenceError:

                    if (RemoteCamera != null)
                    {
                        if (RemoteCamera.CoercedCameraType == ((int)CONFSERVICE_ICUMON_CAMERA_TYPE.SINGLE).ToString())
                        {
                            return Resources.CouldNotConnectToPatientCameraWithRetry;
                        }
                    }
                    return Resources.ConnectionConflictWithRetry;

                case ErrorEvent.CouldNotReachCamera:

                    return Resources.UnableToReachCameraWithRetry;
            }

            return "";
        }
        /// <summary>
        /// Returns state only for a DIRECT camera that has remote video and is either transmitting
        /// or listening. For example, mic off with mute unchecked gives IsListening true and
        /// IsMicOn false, while mic off with mute checked returns null.
        /// </summary>
        internal override VideoTransferredState GetStateToTransfer()
        {
            if (this.RemoteCamera == null || this.RemoteCamera.CoercedCameraType != ((int)CONFSERVICE_ICUMON_CAMERA_TYPE.DIRECT).ToString())
            {
                return null;
            }
            else if (this._remVideo == null)
            {
                return null;
            }
            else if (!this.TransmitAudio && this.MuteChecked)
            {
                return null;
            }
            else
            {
                VideoTransferredState state = new VideoTransferredState();
                state.IsListening = !this.MuteChecked;
                state.IsMicOn = this.TransmitAudio;
                return state;
            }
        }

        /// <summary>
        /// Sounds are filtered unless the camera is DIRECT and the patient has an audio output
        /// device.
        /// </summary>
        protected override bool ShouldFilterPrerecordedSounds()
        {
            if (RemoteCamera == null)
            {
                return true;
            }
            if(RemoteCamera.CoercedCameraType != ((int)CONFSERVICE_ICUMON_CAMERA_TYPE.DIRECT).ToString())
            {
                return true;
            }
            if (!VideoSoundManager.EpicVideoSoundManager.HasAudioOutputDevice(this.GetPatientIdentification()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// _isReconnecting is set only while SetupRemoteVideo runs. Only conflict errors are
        /// cleared before the retry, so a recorded video-fail or config error stays set.
        /// </summary>
        protected override void _reconnectTimer_Tick(object sender, EventArgs e)
        {
            _isReconnecting = true;
            _reconnectTimer.Stop();

            if (DisposeRemoteVideoWithError == ErrorEvent.UnableInviteConferenceError ||
                DisposeRemoteVideoWithError == ErrorEvent.CouldNotReachCamera)
            {
                DisposeRemoteVideoWithError = ErrorEvent.None;
            }

            SetupRemoteVideo();
            _isReconnecting = false;
        }

        protected override void OneTimeSetupActions()
        {
            IsMonitor = true;
            IsWatchList = true;

            LowBandwidthMode = true;

            Init();
            _oneTimeSetupPerformed = true;
        }

        /// <summary>
        /// A missing remote device raises VideoSetupError, which shows "not available", unless the
        /// current camera has just changed.
        /// </summary>
        protected override void TrySetupRemoteVideo()
        {
            if (Model.RemoteDevice == null)
            {
                if (!_currentCameraChanged)
                {
                    RemoteVideoError(new ErrorObject(ErrorEvent.VideoSetupError, ""));
                }
            }
            else
            {
                SetupRemoteVideo();
            }
        }

        /// <summary>
        /// Only the connect and status replies are handled here; every other message goes to the
        /// base handler.
        /// </summary>
        protected override void Communicator_Receive(CommunicatorReceivedMessage message)
        {
            switch ((CommunicationMessage)message.MessageID)
            {
                case CommunicationMessage.ConnectResponse:
                    this.ConnectResponseReceived((bool)message.Message);
                    break;

                case CommunicationMessage.UpdateConnectionStatusResponse:
                    this.UpdateConnectionStatusReceived(message.Message.ToString());
                    break;
                default:

                    base.Communicator_Receive(message);
                    break;
            }
        }

        /// <summary>
        /// The status arrives as the integer text that UpdateConnectionStatus sent, and
        /// Enum.TryParse accepts numeric strings. Leaving the transmit state, or having no member
        /// ID, turns the microphone off. UniqID is refreshed even when parsing fails.
        /// </summary>
        private void UpdateConnectionStatusReceived(string message)
        {
            VideoConnectionStatus conn;

            bool wentFromTalkingToMonitoring = false;
            
                
            if (Enum.TryParse<VideoConnectionStatus>(message, out conn))
            {
                if(conn != VideoConnectionStatus.VideoAudioAndTransmit &&
                    this._connectionInfo.ConnectionStatus == VideoConnectionStatus.VideoAudioAndTransmit)
                {
                    wentFromTalkingToMonitoring = true;
                }
                if (_connectionInfo.UpdateIfNecessary(conn, Model.RemoteDevice?.DeviceID))
                {
                    UpdateUI();
                }
            }
            UniqID = this.Model.MemberID;
            if (String.IsNullOrEmpty(UniqID))
            {
                wentFromTalkingToMonitoring = true;
            }
            if (wentFromTalkingToMonitoring)
            {
                this.TransmitAudio = false;
                this.UnCheckMic();
            }
            
        }

        /// <summary>
        /// Transmit follows the success flag directly, and UniqID is refreshed from the member ID
        /// either way.
        /// </summary>
        private void ConnectResponseReceived(bool connectionRequestSuccessful)
        {

            this.UniqID = this.Model.MemberID;
            if (connectionRequestSuccessful)
            {
                this.TransmitAudio = true;
            }
            else
            {
                this.TransmitAudio = false;
            }

            this.UpdateUI();
        }


        internal override void PrivacyOff()
        {
            base.PrivacyOff();

            // if we were not able to receive video...
            if (!_remCameraOk && RemoteVideoDisplay != null)
            {
                ShowWaitingMessage(Resources.ConnectingCamera);
            }

            // Audit viewing the video
            if (_isVideoShowing == false)
            {
                WriteAudit(Resources.AuditVideoView);
            }

            // Setting this after the check makes the view audit run only on the first privacy-off
            // while the video is showing.
            _isVideoShowing = true;

            // Replays any stored teardown error, so its message and teardown come back after
            // privacy ends.
            if (DisposeRemoteVideoWithError != ErrorEvent.None)
            {
                this.RemoteVideoError(new ErrorObject(DisposeRemoteVideoWithError, ""));
            }

            UpdateUI();
        }
    }
}
