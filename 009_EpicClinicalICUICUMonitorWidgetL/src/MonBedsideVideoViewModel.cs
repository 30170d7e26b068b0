/*
 * Drives the monitor side of a two-way bedside video session, talking to the bedside through the
 * communicator it is built with. Connect sends CheckConnection, and the RemoteCameraInfo reply
 * loads local and remote devices; a newly chosen remote camera then goes through StartConnection,
 * which sets up video, writes the connect record and audit, and starts play and talk. Disconnect
 * reverses this and clears the remote camera so a later reply can start again. Three flags carry
 * state between these calls: who disconnected last and whether a local request is still waiting
 * for an answer. While NotificationManager is not receiving events, a five-second timer keeps
 * sending CheckConnection.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.ComponentModel;
    using global::System.Timers;
    using System.Diagnostics;
    using Epic.Clinical.Ambulatory.Telemedicine.Interop;
    using Epic.Clinical.ICU.ICUMonitor.Logging;
    using Epic.Clinical.ICU.ICUMonitor.Services;
    using Epic.Clinical.ICU.ServiceObjects;

    /// <summary>
    /// Video control for the monitor device.
    /// </summary>
    public class MonBedsideVideoViewModel : MonVideoHostControlViewModelBase
    {
        /// <summary>
        /// Set when the bedside sends Disconnect and cleared by StartConnection; while it is set, a
        /// local Disconnect shows the no-connection message instead of marking a local disconnect.
        /// </summary>
        private bool _remoteUserDisconnected;
        /// <summary>
        /// Set by a local Disconnect during a two-way session and cleared by Connect or a remote
        /// Disconnect; while it is set, RemoteCameraInfo messages are ignored, so the session does
        /// not restart by itself.
        /// </summary>
        private bool _localUserDisconnected;
        /// <summary>
        /// Set by Connect and cleared after the first RemoteSideNotConnected reply, so each local
        /// request shows the no-connection message at most once.
        /// </summary>
        private bool _localRequestInitiated;
        /// <summary>
        /// Guards PatientInfoChanged so it runs only for the first handled RemoteCameraInfo in this
        /// instance's life.
        /// </summary>
        private bool _oneTimeSetupPerformed;
        /// <summary>
        /// Polling timer; it runs only while NotificationManager is not receiving events, and Quit
        /// stops it and sets it to null.
        /// </summary>
        private System.Timers.Timer _checkConnectionTimer;

        /// <summary>
        /// Initializes a new instance of the <see cref="MonBedsideVideoViewModel"/> class.
        /// </summary>
        /// <param name="com">the widget communicator.</param>
        public MonBedsideVideoViewModel(ICommunicator com)
        {
            // Hooks the receive handler and takes the shared video model before SetupFeatures
            // runs, because SetupFeatures reads Model.AllowPTZ.
            this.Communicator = com;
            this.Communicator.Receive += this.Communicator_Receive;
            this.Model = this.Communicator.VideoModel;
            this.SetupFeatures(this.FeatureModel);
            // NotificationManager is used through a static event, so this subscription keeps the
            // instance reachable until Quit removes it.
            NotificationManager.PropertyChanged += InterconnectStatusChanged;
            // The interval is 5000 ms, so while polling is on, a CheckConnection goes out about
            // every five seconds.
            _checkConnectionTimer = new System.Timers.Timer(5000);
            _checkConnectionTimer.Elapsed += CheckConnectionTimer_Elapsed;

            // Starts polling at once when events are not already arriving; after that,
            // InterconnectStatusChanged starts and stops the timer.
            if (!NotificationManager.ReceivingEvents)
            {
                MessageLogging.Log("Interconnect is not connected, initiating polling.", TraceEventType.Error, LogEntryType.DataDependencyFailure, false);
                _checkConnectionTimer.Start();
            }
        }

        /// <summary>
        /// Sets up what features of the view with be available.
        /// </summary>
        /// <param name="featureEnable">Feature Enable Model.</param>
        protected override void SetupFeatures(FeatureEnableModel featureEnable)
        {
            // This side offers duplex talk only: local audio, local PTZ, repositioning,
            // screenshots, camera choice and the child video are all turned off.
            featureEnable.EnableAudio = false;
            featureEnable.EnableLocalPTZ = false;
            featureEnable.EnableReposition = false;
            featureEnable.EnableScreenshot = false;
            featureEnable.EnableCameraSelection = false;
            featureEnable.EnableDuplex = true;
            featureEnable.EnableTalk = true;
            featureEnable.ShowTalkWhenNoRemoteVideo = true;
            featureEnable.EnableVideoChild = false;
            // Remote pan/tilt/zoom follows the model's AllowPTZ value as it stands at
            // construction.
            featureEnable.EnableRemotePTZ = this.Model.AllowPTZ;
        }

        /// <summary>
        /// Shuts down object and cleans up resources.
        /// </summary>
        public override void Quit()
        {
            // Continue to clean up connection and call state
            base.Quit();

            // Stop all connection communication
            this.Disconnect();

            // Stop all communication
            this.Communicator.Send(CommunicationMessage.Quit);
            // Disconnect has already run above, because it reads Model and Communicator; moving
            // these clears ahead of it would make it fail.
            this.Model = null;
            // The null check lets Quit run more than once without failing on the timer.
            if (_checkConnectionTimer != null)
            {
                _checkConnectionTimer.Stop();
                _checkConnectionTimer.Elapsed -= CheckConnectionTimer_Elapsed;
                _checkConnectionTimer = null;
            }

            // Without this, the static event would keep calling InterconnectStatusChanged, which
            // would then dereference the null timer.
            NotificationManager.PropertyChanged -= InterconnectStatusChanged;

            // Clean up receiver item
            this.Communicator.Receive -= this.Communicator_Receive;
            // From here on, any call that uses Communicator or Model, including a late timer tick,
            // will fail, so Quit must be the last call.
            this.Communicator = null;
        }

        /// <summary>
        /// Generates the authorization ticket for an Axis device.
        /// </summary>
        /// <param name="Role">Role we need the authorization ticket for.</param>
        public override void GenerateAuthTicket(FlashVideoDisplay.RoleType Role)
        {
            // The role is stored on the shared model rather than sent in the message; the reply
            // comes back as RequestAuthTicket and reaches ReceiveAuthTicket through the base
            // receive handler.
            this.Model.Role = Role;
            this.Communicator.Send(CommunicationMessage.RequestAuthTicket);
        }

        /// <summary>
        /// Handles post-control load remote display.
        /// </summary>
        public override void RemoteVideoDisplayCreated()
        {
            // Playback starts before the base handling of the newly created remote display.
            this.Play();
            base.RemoteVideoDisplayCreated();
        }

        /// <summary>
        /// Remote component loaded event.
        /// Overridden to do more specific display loaded logic.
        /// </summary>
        /// <param name="retData">Returned data object.</param>
        protected override void RemoteVideoDisplayLoaded(VideoReturnData retData)
        {
            // Only remote devices with separate audio and video feeds are handled; otherwise, or
            // when Model or RemoteDevice is null, the mute state is left alone.
            if (this.Model?.RemoteDevice?.SeparateFeeds == true)
            {
                if (this.Model.RemoteAudio == VideoDataModel.AudioStatus.Mute)
                {
                    // We only want to mute if the combination of Local Video + remote Mute.
                    // Otherwise we can unmute again later.
                    this.Mute = true;
                    return;
                }

                // Any remote audio status other than Mute unmutes, so a mute set earlier here can
                // be undone on a later load.
                this.Mute = false;
            }
        }

        /// <summary>
        /// Remote component load handled server error.
        /// </summary>
        /// <param name="errorObj">Camera error data object.</param>
        protected override void RemoteVideoError(ErrorObject errorObj)
        {
            // A null error object is ignored, as is any error code not listed below.
            if (errorObj != null)
            {
                switch (errorObj.ErrorCode)
                {
                    // A removed camera is deliberately ignored here and leaves the session
                    // running.
                    case ErrorEvent.CameraRemovedError:
                        break;
                    case ErrorEvent.ConfigError:
                        // Config and video failures record the error code, tear the session down
                        // through Disconnect, and then show the error header.
                        this.DisposeRemoteVideoWithError = ErrorEvent.ConfigError;
                        this.Disconnect();
                        this.ShowErrorMessageHeader(Properties.Resources.VideoError, true, false, VideoErrorMessageState.Text);
                        break;
                    case ErrorEvent.VideoFailError:
                        this.DisposeRemoteVideoWithError = ErrorEvent.VideoFailError;
                        this.Disconnect();
                        this.ShowErrorMessageHeader(Properties.Resources.VideoError, true, false, VideoErrorMessageState.Text);
                        break;
                    // A setup error only shows the waiting message and keeps the session up.
                    case ErrorEvent.VideoSetupError:
                        this.ShowWaitingMessage(Properties.Resources.VideoNotAvailable, false, false);
                        break;
                    case ErrorEvent.UnableInviteConferenceError:
                    case ErrorEvent.CouldNotReachCamera:
                        this.ShowWaitingMessage(Properties.Resources.ConnectionConflictError);
                        break;
                }
            }
        }

        /// <summary>
        /// Audio error.
        /// </summary>
        /// <param name="errorObj">Error object.</param>
        public override void RemoteAudioError(ErrorObject errorObj)
        {
            // Only an audio conflict ends the session; a doorbell error shows its own header, and
            // every other code shows the generic audio error.
            if (errorObj != null)
            {
                switch (errorObj.ErrorCode)
                {
                    case ErrorEvent.AudioConflictError:
                        this.ShowErrorMessageHeader(Properties.Resources.AudioConflictError);
                        this.Disconnect();
                        break;

                    case ErrorEvent.DoorbellError:
                        this.ShowErrorMessageHeader(Properties.Resources.DoorbellError);
                        break;

                    default:
                        this.ShowErrorMessageHeader(Properties.Resources.AudioError, true, false, VideoErrorMessageState.Text);
                        break;
                }
            }
        }

        /// <summary>
        /// Local component load handled server error.
        /// </summary>
        /// <param name="errorObj">Camera error data object.</param>
        protected override void LocalVideoError(ErrorObject errorObj)
        {
            // A local camera failure tears down only the local video and its picture-in-picture
            // controls; the remote connection stays up.
            this.DisposeLocalVideoWithError = true;
            this.ShowErrorMessageHeader(Properties.Resources.LocalCameraError, true, false, VideoErrorMessageState.Text);
            this.DisposeLocalVideo();
            this.UnparentLocalVideoDelegate();
            this.HidePipControls();
        }

        /// <summary>
        /// Set up connection for monitor/bedside sides.
        /// </summary>
        protected override void Connect()
        {
            // Clearing the local-disconnect flag lets the next RemoteCameraInfo reply be handled
            // again.
            _localUserDisconnected = false;
            _localRequestInitiated = true;
            // The reply comes back as RemoteCameraInfo or RemoteSideNotConnected and is handled in
            // Communicator_Receive.
            this.Communicator.Send(CommunicationMessage.CheckConnection);

            // Before Remote Camera info gets to client
            ReinitializeVideoOnLoad = true;
        }

        /// <summary>
        /// Disconnect connection for monitor/bedside sides.
        /// </summary>
        protected override void Disconnect()
        {
            // During a two-way session, if the bedside already hung up, the user is told;
            // otherwise the local hang-up is recorded so later RemoteCameraInfo messages do not
            // restart the call.
            if (this.IsTwoWayOn)
            {
                if (_remoteUserDisconnected)
                {
                    this.ShowWaitingMessage(Properties.Resources.NoRemoteConnection, false, false);
                }
                else
                {
                    _localUserDisconnected = true;
                }
            }

            // The audit text depends on Mute: a muted session is logged as a video disconnect and
            // an unmuted one as the end of audio, matching the start audit in StartConnection.
            if (this.IsTwoWayOn)
            {
                if (this.Mute)
                {
                    this.WriteAudit(Properties.Resources.BedsideVideoDisconnected);
                }
                else
                {
                    this.WriteAudit(Properties.Resources.BedsideVideoAudioEnd);
                }
            }

            // Talk, playback and video are stopped in this order before the disconnect record is
            // sent.
            this.EndTalk();
            this.Pause();
            this.DisposeVideo();

            this.Communicator.Send(CommunicationMessage.WriteBedsideDisconnect);
            // Clearing both references makes the next RemoteDevicesLoaded see a different camera
            // and call StartConnection again.
            this.Model.RemoteDevice = null;
            this.RemoteCamera = null;

            // Before Remote Camera info gets to client
            ReinitializeVideoOnLoad = false;
        }

        /// <summary>
        /// Turns Microphone Off.
        /// </summary>
        public override void MicrophoneOff()
        {
            this.TransmitAudio = false;
        }

        /// <summary>
        /// Turns Microphone On.
        /// </summary>
        public override void MicrophoneOn()
        {
            this.TransmitAudio = true;
        }

        #region Private methods

        /// <summary>
        /// Handle incoming communication for bedside-to-monitor communication.
        /// </summary>
        /// <param name="message">The message.</param>
        protected override void Communicator_Receive(CommunicatorReceivedMessage message)
        {
            // The message ID is cast to CommunicationMessage; any ID not handled here goes to the
            // base handler.
            switch ((CommunicationMessage)message.MessageID)
            {
                case CommunicationMessage.RemoteCameraInfo:
                    // Ignored after a local hang-up until Connect clears the flag.
                    if (!_localUserDisconnected)
                    {
                        // Only proceed with one time setup when we receive info from the bedside
                        if (!_oneTimeSetupPerformed)
                        {
                            this.PatientInfoChanged();
                            _oneTimeSetupPerformed = true;
                        }

                        // Devices are loaded only when no two-way session is on, so a repeated
                        // camera-info message during a call does nothing further.
                        if (!this.IsTwoWayOn)
                        {
                            this.CameraAssociationTime = DateTime.UtcNow;
                            // Local devices are loaded before remote ones, and RemoteDevicesLoaded
                            // then replaces the chosen local device from the filtered list.
                            this.LocalDevicesLoaded();
                            this.RemoteDevicesLoaded();
                        }
                    }
                    break;

                case CommunicationMessage.RemoteSideNotConnected:
                    // A not-connected reply that no local request is waiting for is ignored.
                    if (_localRequestInitiated)
                    {
                        this.ShowWaitingMessage(Properties.Resources.NoRemoteConnection, false, false);
                        _localRequestInitiated = false;
                    }

                    break;

                case CommunicationMessage.Disconnect:
                    // A remote hang-up also clears any local hang-up, so the next RemoteCameraInfo
                    // is handled.
                    _remoteUserDisconnected = true;
                    _localUserDisconnected = false;
                    // The teardown runs only during a two-way session; otherwise only the flags
                    // change.
                    if (this.IsTwoWayOn)
                    {
                        this.Disconnect();
                    }

                    break;

                default:
                    base.Communicator_Receive(message);
                    break;
            }
        }

        private void CheckConnectionTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping and restarting around the send makes the next tick come a full interval
            // after this send; the handler runs on a timer thread.
            _checkConnectionTimer.Stop();
            this.Communicator.Send(CommunicationMessage.CheckConnection);
            _checkConnectionTimer.Start();
        }

        /// <summary>
        /// Sets the view up once for monitor use: not a watch list, full bandwidth, toolbar shown
        /// and volume at 100.
        /// </summary>
        private void PatientInfoChanged()
        {
            this.IsMonitor = true;
            this.IsWatchList = false;
            this.LowBandwidthMode = false;
            this.ToggleToolbar(true);
            this.Volume = 100;
        }

        private void LocalDevicesLoaded()
        {
            // Set up local video in advance
            if (this.Model.RemoteDevice != null && this.Model.RemoteDevice.SeparateFeeds)
            {
                this.SetupLocalVideo();
            }

            // Get this list so we can later determine which credentials we have.
            this.Model.LocalDevices = this.Model.LocalDevicesFromServer;
            // The first server device becomes the local device; a null or empty list leaves it
            // null, which leads to the waiting message below.
            this.Model.LocalDevice = this.Model.LocalDevicesFromServer?.FirstOrDefault();
            this.LocalCameras = this.Model.LocalDevices;
            this.LocalCamera = this.Model.LocalDevice;
            this.DefaultCameraID = this.Model.DefaultDeviceID;

            if (this.Model.LocalDevice == null)
            {
                this.ShowWaitingMessage(Properties.Resources.NoRemoteMonitoring, false, false);
            }

            this.UpdateUI();
        }

        private void RemoteDevicesLoaded()
        {
            this.Model.RemoteDevices = this.Model.RemoteDevicesFromServer;
            // The first server remote device is chosen, or null when the list is null or empty.
            this.Model.RemoteDevice = this.Model.RemoteDevicesFromServer?.FirstOrDefault();

            List<VDCamera> localDevices = this.FilterLocalDevicesList();

            // Get this list so we can later determine which credentials we have.
            this.Model.LocalDevice = this.LocalCamera = localDevices.FirstOrDefault();
            this.SetupAdditionalData();

            if (this.Model.RemoteDevice == null)
            {
                this.ShowWaitingMessage(Properties.Resources.NoRemoteConnection, false, false);
            }
            else
            {
                // Set security for talk
                this.Model.HasPresetSecurity = this.Model.RemoteDevice.PresetSecurity;

                // StartConnection runs only when the chosen remote device differs from the current
                // one, so a repeated message for the same camera does not restart video.
                if (this.RemoteCamera != this.Model.RemoteDevice)
                {
                    this.RemoteCamera = this.Model.RemoteDevice;
                    this.StartConnection();
                }
            }
        }

        private void SetupAdditionalData()
        {
            // A new AdditionalVideoData is built on every load, so values from an earlier patient
            // are not carried over.
            this.Model.AdditionalVideoData = new AdditionalVideoData();
            var snapshot = ActivePatientManager.Instance.GetSnapshot();

            // The conference ID is the active patient's CSN from a fresh snapshot of
            // ActivePatientManager.
            this.Model.AdditionalVideoData.ConferenceID = snapshot.ActivePatient.PatientCSN;
            this.Model.AdditionalVideoData.UserID = Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.AppShell.App.UserID;
            this.Model.AdditionalVideoData.DisplayName = Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.AppShell.App.VideoDisplayUserName;
            this.AdditionalData = this.Model.AdditionalVideoData;
        }

        /// <summary>
        /// Generate a new auth ticket for the specific role.
        /// </summary>
        protected override void ReceiveAuthTicket()
        {
            // Passes the ticket text from the shared model to the remote display; it is reached
            // through the base handler when a RequestAuthTicket message arrives.
            this.UpdateRemoteAuthTicket(this.Model.AuthTicketData.Message);
        }

        private void StartConnection()
        {
            // Clearing this flag means a later local Disconnect is recorded as a local hang-up.
            _remoteUserDisconnected = false;
            this.SetupMainVideo();

            // When main video setup reports an error, nothing is sent or audited and the session
            // does not start.
            if (!this.RemoteSetupError)
            {
                this.Communicator.Send(CommunicationMessage.WriteBedsideConnect);
                // The audit reads Mute before the feed-based mute change below, so it reflects the
                // mute state that was already set.
                if (this.Mute)
                {
                    this.WriteAudit(Properties.Resources.BedsideVideoConnected);
                }
                else
                {
                    this.WriteAudit(Properties.Resources.BedsideVideoAudioStart);
                }

                this.HideWaitingMessage();
                this.HideErrorMessage();

                // With a combined feed, audio comes from the remote video, so it is unmuted at
                // full volume; with separate feeds the remote display is muted and local video is
                // set up.
                if (!this.Model.RemoteDevice.SeparateFeeds)
                {
                    this.Mute = false;
                    this.Volume = 100;
                }
                else
                {
                    this.Mute = true;
                    this.SetupLocalVideo();
                }

                // Both displays are checked for an existing load; either may be null.
                this.RemoteVideoDisplay?.CheckDisplayLoaded();
                this.LocalVideoDisplay?.CheckDisplayLoaded();

                this.Play();
                this.StartTalk();
                this.UpdateUI();
                this.ToggleMenu(true);
            }
        }

        private void InterconnectStatusChanged(object sender, PropertyChangedEventArgs args)
        {
            // Only ConnectionStatus changes matter; every other property change is ignored.
            if (args.PropertyName == "ConnectionStatus")
            {
                string statusStr;
                // While events are arriving, polling stops; once they stop, polling starts again.
                if (NotificationManager.ReceivingEvents)
                {
                    statusStr = "stopping";
                    _checkConnectionTimer.Stop();
                }
                else
                {
                    statusStr = "starting";
                    _checkConnectionTimer.Start();
                }

                // Both changes are logged at Error level with the data-dependency category.
                MessageLogging.Log("Interconnect status changed, " + statusStr + " polling.", TraceEventType.Error, LogEntryType.DataDependencyFailure, false);
            }
        }

        #endregion

        private delegate void TimerDelegate(bool skipConnectionCheck);
    }
}
