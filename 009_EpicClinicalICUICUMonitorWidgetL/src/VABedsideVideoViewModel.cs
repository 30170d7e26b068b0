/*
 * Drives the bedside side of a video assistance session in answer to communicator messages.
 * Context or patient-info messages set up the view; LocalCameraInfo loads local cameras and, when
 * one exists, sends CheckConnection; RemoteCameraInfo picks a verified local camera and starts or
 * restarts the connection. StartConnection sets up the remote video, and then Connect sends the
 * local device information back. The remote and local camera-ready flags decide together when the
 * connecting message is hidden. EndConnection disposes video, shows the no-connection message and
 * sends Disconnect.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Linq;
    using global::System.Timers;
    using global::System.Windows;
    using global::System.Windows.Media;
    using global::System.Windows.Threading;
    using Epic.Clinical.Ambulatory.Telemedicine.Interop;
    using Epic.Clinical.ICU.ICUMonitor.Logging;
    using Epic.Clinical.ICU.ICUMonitor.Services;
    using Epic.Clinical.ICU.ICUMonitor.Utilities;
    using Epic.Clinical.ICU.ServiceObjects;
    using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling;

    /// <summary>
    /// Video control for the bedside device.
    /// </summary>
    public class VABedsideVideoViewModel : VAVideoHostControlViewModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VABedsideVideoViewModel"/> class.
        /// </summary>
        /// <param name="com">The widget communication channel.</param>
        public VABedsideVideoViewModel(ICommunicator com)
        {
            // The receive handler and model are hooked up before features are set.
            this.Communicator = com;
            this.Communicator.Receive += this.Communicator_Receive;
            this.Model = this.Communicator.VideoModel;
            this.SetupFeatures(this.FeatureModel);
        }

        /// <summary>
        /// Sets up what features of the view with be available.
        /// </summary>
        /// <param name="featureEnable">Feature Enable Model.</param>
        protected override void SetupFeatures(FeatureEnableModel featureEnable)
        {
            // Turns on lock, repositioning and local UI and turns off the child video; every other
            // feature keeps its default.
            featureEnable.EnableLock = true;
            featureEnable.EnableReposition = true;
            featureEnable.EnableLocalUI = true;
            featureEnable.EnableVideoChild = false;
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
            this.SendMessage(CommunicationMessage.Quit, string.Empty);

            // Get rid of reference for model
            this.Model = null;

            // Clean up receiver item
            this.Communicator.Receive -= this.Communicator_Receive;
            this.Communicator = null;
        }

        /// <summary>
        /// Generates the authorization ticket for the remote device.
        /// </summary>
        /// <param name="Role">Local instance is Master/Standard/Slave.</param>
        public override void GenerateAuthTicket(FlashVideoDisplay.RoleType Role)
        {
            this.SendMessage(CommunicationMessage.RequestAuthTicket, this.Model.RemoteDevice.DeviceID + "\u0002" + ((int)Role).ToString());
        }
        
        /// <summary>
        /// Handles post-control load remote display.
        /// </summary>
        public override void RemoteVideoDisplayCreated()
        {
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
            // The waiting message is hidden once the remote display is ready and either the local
            // display is also ready or the device has a single combined feed that needs no local
            // video.
            _remCameraOk = true;

            if (_remCameraOk)
            {
                if (_locCameraOk || !this.Model.RemoteDevice.SeparateFeeds)
                {
                    this.HideWaitingMessage();
                }
            }
        }

        /// <summary>
        /// Remote component load handled server error.
        /// </summary>
        /// <param name="errorObj">Camera error data object.</param>
        protected override void RemoteVideoError(ErrorObject errorObj)
        {
            if (errorObj != null)
            {
                // Every non-null error marks the remote camera as not ready, so a later local load
                // will not hide the waiting message.
                _remCameraOk = false;
                switch (errorObj.ErrorCode)
                {
                    case ErrorEvent.CameraRemovedError:
                        break;
                    case ErrorEvent.ConfigError:
                        // EndConnection shows the no-connection message and then the video error
                        // is shown; any error code not listed leaves the connection running.
                        this.HideWaitingMessage();
                        this.EndConnection();
                        this.ShowErrorMessage(Properties.Resources.VideoError, true);
                        break;
                    case ErrorEvent.VideoFailError:
                        this.EndConnection();
                        this.ShowErrorMessage(Properties.Resources.VideoError, true);
                        break;
                    case ErrorEvent.VideoSetupError:
                        this.ShowWaitingMessage(Properties.Resources.VideoNotAvailable, true, false);
                        break;
                    case ErrorEvent.UnableInviteConferenceError:
                    case ErrorEvent.CouldNotReachCamera:
                        this.ShowWaitingMessage(Properties.Resources.ConnectionConflictError, true, false);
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
            if (errorObj != null)
            {
                switch (errorObj.ErrorCode)
                {
                    // Only an audio conflict ends the connection; a doorbell error only shows a
                    // message, and every other code shows the generic audio error.
                    case ErrorEvent.AudioConflictError:
                        this.ShowErrorMessage(Properties.Resources.AudioConflictError);
                        this.EndConnection();
                        break;

                    case ErrorEvent.DoorbellError:
                        this.ShowErrorMessage(Properties.Resources.DoorbellError);
                        break;

                    default:
                        this.ShowErrorMessage(Properties.Resources.AudioError, true);
                        break;
                }
            }
        }

        /// <summary>
        /// Local component loaded event.
        /// </summary>
        protected override void LocalVideoDisplayLoaded()
        {
            // Mirrors RemoteVideoDisplayLoaded: the waiting message is hidden only after the
            // remote display has also loaded.
            _locCameraOk = true;

            if (_remCameraOk)
            {
                if (_locCameraOk || !this.Model.RemoteDevice.SeparateFeeds)
                {
                    this.HideWaitingMessage();
                }
            }
        }

        /// <summary>
        /// Local component load handled server error.
        /// </summary>
        /// <param name="errorObj">Camera error data object.</param>
        protected override void LocalVideoError(ErrorObject errorObj)
        {
            // A local failure disposes only the local video and keeps the remote connection.
            _locCameraOk = false;
            this.HideWaitingMessage();
            this.DisposeLocalVideo();
            this.ShowErrorMessage(Properties.Resources.LocalCameraError);
        }

        /// <summary>
        /// Set up connection for monitor/bedside sides.
        /// </summary>
        protected override void Connect()
        {
            // Set info for the specific camera from bedside
            string content = this.Model.LocalDevice.DeviceID + VABedsideVideoViewModel.VideoCallDelimeter + this.Model.DeviceIDs;
            // The payload is the local device ID, VideoCallDelimeter and Model.DeviceIDs; it fails
            // if no local device was chosen.
            this.SendMessage(CommunicationMessage.RemoteCameraInfoResponse, content);
        }

        /// <summary>
        /// Disconnect connection for monitor/bedside sides.
        /// </summary>
        protected override void Disconnect()
        {
            // Only local video is disposed here; EndConnection disposes the remote video before
            // calling this.
            this.DisposeLocalVideo();
            this.SendMessage(CommunicationMessage.Disconnect, string.Empty);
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

        #region Private Methods
        /// <summary>
        /// Private rather than an override, so it does not chain to a base handler; message IDs not
        /// listed here are ignored.
        /// </summary>
        private void Communicator_Receive(CommunicatorReceivedMessage message)
        {
            switch ((CommunicationMessage)message.MessageID)
            {
                case CommunicationMessage.ContextInfo:
                    this.PatientInfoChanged();
                    this.DebugPath = this.Model.DebugPath;
                    break;
                case CommunicationMessage.LocalCameraInfo:
                    this.LocalDevicesLoaded();
                    break;
                case CommunicationMessage.ConnectResponse:
                    // The connect handshake is answered through SendResponse with an empty
                    // payload.
                    this.SendResponse(CommunicationMessage.ConnectResponse, string.Empty);
                    break;
                case CommunicationMessage.RemoteCameraInfo:
                    this.RemoteDevicesLoaded();
                    break;
                case CommunicationMessage.RequestAuthTicket:
                    // The ticket text from the shared model is handed to the remote display.
                    this.UpdateRemoteAuthTicket(this.Model.AuthTicketData.Message);
                    break;
                case CommunicationMessage.PatientInfoChange:
                    this.PatientInfoChanged();
                    break;
                case CommunicationMessage.ShowWrongPatientMessage:
                    this.WrongChartError();
                    break;
                case CommunicationMessage.PatientContextChange:
                    this.PatContext = this.Model.PatientContext;
                    break;
                case CommunicationMessage.HyperspaceLocked:
                    this.HandleLock();
                    break;
            }
        }

        /// <summary>
        /// Also used for ContextInfo; it re-initializes the view and restores the saved volume
        /// through LoadVolume.
        /// </summary>
        private void PatientInfoChanged()
        {
            this.Title = Properties.Resources.RemoteAssistance;
            this.Init();
            this.ToggleToolbar(true);
            this.Volume = this.LoadVolume();
        }

        private void LocalDevicesLoaded()
        {
            this.LocalCamera = this.Model.LocalDevice;
            this.LocalCameras = this.Model.LocalDevices;
            this.DefaultCameraID = this.Model.DefaultDeviceID;

            // Without a local device, no CheckConnection is sent, so this side does not move
            // toward a connection.
            if (this.Model.LocalDevice == null)
            {
                this.ShowWaitingMessage(Properties.Resources.NoRemoteMonitoring);
            }
            else
            {
                this.SendMessage(CommunicationMessage.CheckConnection, string.Empty);
            }

            this.UpdateUI();
        }

        private void RemoteDevicesLoaded()
        {
            // The first filtered local camera that passes VerifyDevice becomes the local device;
            // if none passes, the previous choice stays.
            foreach (VDCamera camera in this.FilterLocalDevices().Values)
            {
                if (camera.VerifyDevice())
                {
                    this.Model.LocalDevice = camera;
                    this.LocalCamera = camera;
                    break;
                }
            }

            this.AdditionalData = this.Model.AdditionalVideoData;

            // A missing remote device ends the connection and clears RemoteCamera, so the next
            // remote device starts a new one.
            if (this.Model.RemoteDevice == null)
            {
                this.EndConnection();
                this.RemoteCamera = null;
                this.ShowWaitingMessage(Properties.Resources.NoRemoteConnection);
            }
            else
            {
                // A connection starts when there is no current camera and restarts when the device
                // ID changes; the same ID does nothing, so repeated camera-info messages do not
                // interrupt video.
                if (this.RemoteCamera == null)
                {
                    this.RemoteCamera = this.Model.RemoteDevice;
                    this.StartConnection();
                }
                else if (this.RemoteCamera.DeviceID != this.Model.RemoteDevice.DeviceID)
                {
                    this.RemoteCamera = this.Model.RemoteDevice;
                    // The old remote video and the menu are removed before connecting to the new
                    // camera.
                    this.DisposeRemoteVideo(true);
                    this.ToggleMenu(false);
                    this.StartConnection();
                }
            }
        }

        private void StartConnection()
        {
            // Clearing the ready flag keeps the connecting message up until the new remote display
            // reports it has loaded.
            _remCameraOk = false;
            this.ShowWaitingMessage(Properties.Resources.ConnectingCamera);

            // The deprecation header appears only for the camera type checked here, when the
            // environment type is not blank and not "2".
            if (this.RemoteCamera.CoercedCameraType == CameraTypeEnum.Axis.ToString() && !string.IsNullOrWhiteSpace(this.Model.EnvironmentType) && this.Model.EnvironmentType != "2")
            {
                this.ShowDeprecationMessageHeader(Properties.Resources.AxisDeprecationWarning);
            }

            this.SetupMainVideo();

            if (!this.RemoteSetupError)
            {
                // Hide error message as there may be a deprecation message
                this.HideErrorMessage();

                // A combined feed enables audio and unmutes; separate feeds disable audio, mute
                // and set up local video.
                if (!this.Model.RemoteDevice.SeparateFeeds)
                {
                    this.FeatureModel.EnableAudio = true;
                    this.Mute = false;
                }
                else
                {
                    // We may dispose local because we didn't find a local device
                    // false means we need to wait for loaded event
                    if (this.LocalVideoDisplay == null)
                    {
                        // An existing local display keeps its ready state, so only a missing
                        // display has to wait for a new loaded event.
                        _locCameraOk = false;
                    }

                    this.FeatureModel.EnableAudio = false;
                    this.Mute = true;
                    this.SetupLocalVideo();
                }

                this.Play();
                this.UpdateUI();
                // Connect is called last, after video is playing, so the remote side gets the
                // device information only once setup has worked.
                this.Connect();
            }
        }

        private void EndConnection()
        {
            // Video is disposed and the message shown before Disconnect sends the disconnect
            // message.
            this.DisposeVideo();
            this.ShowWaitingMessage(Properties.Resources.NoRemoteConnection);
            this.Disconnect();
        }

        private void WrongChartError()
        {
            // The wrong patient error must be shown
            if (this.Model.IsWrongPatientChart)
            {
                this.ShowPatErrorMessage(Properties.Resources.WrongPatientText);
            }
            else
            {
                // Clearing the flag hides the message, so the same message ID both shows and hides
                // it.
                this.HidePatErrorMessage();
            }
        }
        #endregion

        /// <summary>
        /// Lock the Camera.
        /// </summary>
        public void HandleLock()
        {
            // While locked, the camera controls are locked and the lock control is disabled;
            // unlocking reverses both.
            if (this.Model.IsHyperspaceLocked)
            {
                this.LockControls = true;
                this.LockEnabled = false;
            }
            else
            {
                this.LockControls = false;
                this.LockEnabled = true;
            }
        }
    }
}
