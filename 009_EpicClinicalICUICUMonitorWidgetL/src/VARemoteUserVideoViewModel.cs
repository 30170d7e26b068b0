/*
 * Runs a video widget that shows a remote camera and can add two-way talk with a local camera, as
 * a view model over an ICommunicator. Incoming messages reach Communicator_Receive, which sends
 * each one to a handler that reads the shared Model (the communicator's VideoModel), sets
 * FeatureModel flags and starts or tears down video. A typical order: context info records the
 * patient and break-the-glass (BTG) state, remote camera info picks a local camera and calls
 * SetupMainVideo, and a connect response either turns on two-way talk or reports a conflict.
 * Outgoing requests go through SendMessage as strings with fields split by control characters.
 * Quit unsubscribes, then clears Model and Communicator.
 */
using System;
using System.Threading;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;


namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class VARemoteUserVideoViewModel : VAVideoHostControlViewModelBase
    {
        /// <summary>
        /// Subscribes to Receive before reading VideoModel. SetupFeatures then runs while every
        /// private flag still has its default, so EnableDuplex starts out false.
        /// </summary>
        public VARemoteUserVideoViewModel(ICommunicator com)
        {
            Communicator = com;
            Communicator.Receive += Communicator_Receive;
            Model = Communicator.VideoModel;
            SetupFeatures(FeatureModel);
        }

        /// <summary>
        /// True when the selected remote camera's DuplexMode is not "2". UpdateConnectSettings sets
        /// it, and it is copied into EnableDuplex.
        /// </summary>
        private bool _usingMicrophone;
        private bool _videoErrorAlreadyOccurred;
        /// <summary>
        /// Holds IsTwoWayOn as ResetVideo found it, so a camera switch can restore two-way. While
        /// it is set, SetupLocalVideo keeps _locCameraOk.
        /// </summary>
        private bool _wasTwoWayOn;
        /// <summary>
        /// UpdateConnectSettings sets this when there is no local device, and nothing here sets it
        /// back to false. While it is set, the microphone alone drives Connect and Disconnect.
        /// </summary>
        private bool _independentMic;
        /// <summary>
        /// Set by Playing. Quit and ResetSlate write an exit audit only when it is set, and
        /// ResetSlate clears it.
        /// </summary>
        private bool _playedVideo;
        /// <summary>
        /// True while BTGStatus is anything other than None. SetupMainVideo does nothing while it
        /// is set.
        /// </summary>
        private bool _restricted;
        /// <summary>
        /// IsInitialPatient consumes this once, so only the first patient info message takes the
        /// initial-load branch.
        /// </summary>
        private bool _isInitialPatientLoad = true;
        private string _patientName;
        /// <summary>
        /// The BTG status that SetBTG last applied. UpdateBTG compares against it to see when a
        /// restriction is lifted.
        /// </summary>
        private BTGStatus _btgStatus;

        /// <summary>
        /// Sets the starting feature flags. Screenshots stay off until UpdateScreenshot or
        /// CaptureImageAllowedChange has checked permissions.
        /// </summary>
        protected override void SetupFeatures(FeatureEnableModel featureEnable)
        {
            featureEnable.EnableAudio = true;
            // Takes _usingMicrophone as it is at call time, which is false when called from the
            // constructor.
            featureEnable.EnableDuplex = _usingMicrophone;
            featureEnable.EnableReposition = true;
            featureEnable.EnableScreenshot = false; //assume false until we've validated the user.
            featureEnable.EnableCameraSelection = true;
            featureEnable.EnableLocalUI = true;
            featureEnable.EnableLocalPTZ = true;
            featureEnable.EnablePresets = true;
            featureEnable.EnableRemotePTZ = true;
            featureEnable.EnableTalk = true;
            featureEnable.EnableAutoPTZ = true;
            featureEnable.EnablePresetSidebar = true;

            // The doorbell follows the model's setting instead of a fixed value.
            featureEnable.EnableDoorbell = Model.IsDoorbellEnabled;
            featureEnable.EnablePreRecordedSounds = false;

            featureEnable.EnableMicrophone = true;

            featureEnable.EnableVideoChild = false;
        }
        /// <summary>
        /// Starts the remote feed unless the patient is restricted. It clears messages, shows a
        /// connecting message, lets the base set up the video, then applies the saved volume and
        /// plays.
        /// </summary>
        protected override void SetupMainVideo()
        {
            if (!_restricted)
            {
                HideMessages();
                ResetButtons();
                ShowPresets = true;
                // Cleared so the waiting message stays up until RemoteVideoDisplayLoaded reports
                // the remote display.
                _remCameraOk = false;

                // The deprecation header is shown only for that camera type, and only when
                // EnvironmentType is set and is not "2".
                if (RemoteCamera.CoercedCameraType == CameraTypeEnum.Axis.ToString() && !string.IsNullOrWhiteSpace(Model.EnvironmentType) && Model.EnvironmentType != "2")
                {
                    ShowDeprecationMessageHeader(Resources.AxisDeprecationWarning);
                }
                ShowWaitingMessage(Resources.ConnectingCamera);
                base.SetupMainVideo();
                Volume = LoadVolume();
                Play();
                UpdateUI();
                if (!RemoteCamera.SeparateFeeds)
                {
                    //if we're not listening, we must invite to separate feeds here.
                    Connect();

                }
            }
        }

        /// <summary>
        /// Applies the saved volume and starts playback again when the remote display is created,
        /// before the base handling runs.
        /// </summary>
        public override void RemoteVideoDisplayCreated()
        {
            Volume = LoadVolume();
            Play();
            base.RemoteVideoDisplayCreated();

        }
        public override void GenerateAuthTicket(FlashVideoDisplay.RoleType Role)
        {
            SendMessage(CommunicationMessage.RequestAuthTicket, Model.LocalDevice.DeviceID + "\u0002" + (int)Role, false);
        }

        /// <summary>
        /// Order matters. Disconnect and the quit audit run while Model is still set, and the Quit
        /// message goes out before unsubscribing. Model and Communicator are cleared last.
        /// </summary>
        public override void Quit()
        {
            Disconnect();
            if (_playedVideo)
            {
                WriteAudit(AuditActionEnum.QuitAction);
            }
            SendMessage(CommunicationMessage.Quit, "", false);
            Communicator.Receive -= Communicator_Receive;
            base.Quit();
            Model = null;
            Communicator = null;
        }

        /// <summary>
        /// A doorbell error hides the doorbell button and leaves audio alone. A conflict drops
        /// two-way first. Any other code shows a generic audio error.
        /// </summary>
        public override void RemoteAudioError(ErrorObject errorObj)
        {
            if (errorObj == null)
            {
                return;
            }
            if (errorObj.ErrorCode == ErrorEvent.DoorbellError)
            {
                ShowErrorMessage(Resources.DoorbellError);
                ShowDoorbellButton = false;
                return;
            }
            if (errorObj.ErrorCode == ErrorEvent.AudioConflictError)
            {
                Disconnect();
                ShowErrorMessage(Resources.AudioConflictError);
            }
            else
            {
                ShowErrorMessage(Resources.AudioError, true);
            }

        }

        /// <summary>
        /// Config, invite and unreachable-camera errors tear down the remote feed and audit an
        /// exit. A failed feed stops video, audio and two-way. A setup error only shows a
        /// not-available message. Codes not listed still reach DisableButtons.
        /// </summary>
        protected override void RemoteVideoError(ErrorObject errorObj)
        {
            if (errorObj == null)
            {
                return;
            }
            switch (errorObj.ErrorCode)
            {
                case ErrorEvent.ConfigError:
                case ErrorEvent.UnableInviteConferenceError:
                case ErrorEvent.CouldNotReachCamera:
                    _remCameraOk = false;
                    HideWaitingMessage();
                    ShowErrorMessage(Resources.VideoError, true);
                    // With more than one remote camera the toolbar stays enabled, so the user can
                    // switch to another camera.
                    ToggleAllButtons(false);
                    DisposeRemoteVideo(true);
                    WriteAudit(AuditActionEnum.ExitAction);
                    SetVisibility();
                    break;
                case ErrorEvent.VideoFailError:
                    ToggleAllButtons(false);
                    DisposeVideo();
                    StopAudio();
                    Disconnect();
                    ShowErrorMessage(Resources.VideoError, true);
                    if (!_videoErrorAlreadyOccurred)
                    {
                        _videoErrorAlreadyOccurred = true;
                    }
                    break;
                case ErrorEvent.VideoSetupError:
                    ShowWaitingMessage(Resources.VideoNotAvailable, true, false);
                    break;
            }

            // Runs for every non-null error and turns off screenshot and talk.
            DisableButtons();
            UpdateCameraSelection();
        }

        /// <summary>
        /// The remote side is ready. The waiting message is hidden when the local camera is also
        /// ready, or when the camera does not use separate feeds.
        /// </summary>
        protected override void RemoteVideoDisplayLoaded(VideoReturnData retData)
        {
            _remCameraOk = true;
            if (_remCameraOk)
            {
                if (_locCameraOk || !RemoteCamera.SeparateFeeds)
                {
                    HideWaitingMessage();
                }
            }
        }
        protected override void Playing()
        {
            base.Playing();
            _playedVideo = true;
        }

        /// <summary>
        /// A fresh start, unlike a restore after a camera switch, clears _locCameraOk so the
        /// waiting message stays until LocalVideoDisplayLoaded runs.
        /// </summary>
        protected override void SetupLocalVideo()
        {

            if (!_wasTwoWayOn)
            {
                _locCameraOk = false;
            }

            // No connecting message is shown while ShowBannerText is set.
            if (!ShowBannerText)
            {
                ShowWaitingMessage(Resources.ConnectingCamera);
            }
            base.SetupLocalVideo();

            UpdateUI();
        }

        /// <summary>
        /// Mirrors RemoteVideoDisplayLoaded: the message is hidden only once the remote side is
        /// ready too.
        /// </summary>
        protected override void LocalVideoDisplayLoaded()
        {
            _locCameraOk = true;
            if (_remCameraOk)
            {
                if (_locCameraOk || !RemoteCamera.SeparateFeeds)
                {
                    HideWaitingMessage();
                }
            }
        }

        /// <summary>
        /// A config error drops two-way and the local feed. A failed feed only disposes the local
        /// video and refreshes visibility, and two-way stays connected.
        /// </summary>
        protected override void LocalVideoError(ErrorObject errorObj)
        {
            if (errorObj == null)
            {
                return;
            }
            if (errorObj.ErrorCode == ErrorEvent.ConfigError)
            {
                _locCameraOk = false;
                HideWaitingMessage();
                Disconnect();
                DisposeLocalVideo();
                ShowErrorMessage(Resources.LocalCameraError);
            }
            if (errorObj.ErrorCode == ErrorEvent.VideoFailError)
            {
                DisposeLocalVideo();
                SetVisibility();
                ShowErrorMessage(Resources.LocalCameraError);
            }
        }

        /// <summary>
        /// Any local audio error, a null one included, turns local audio off.
        /// </summary>
        protected override void LocalAudioError(ErrorObject errorObj)
        {
            ToggleLocalAudio(false, false);
        }

        protected override void Connect()
        {
            string msg = Model.LocalDevice != null ? Model.LocalDevice.DeviceID : "";
            msg += "\u0002";
            msg += 0.ToString();
            msg += "\u0002";
            msg += Model.RemoteDevice != null ? Model.RemoteDevice.DeviceID : "";
            msg += "\u0002";
            msg += 1.ToString();
            msg += "\u0002";
            msg += Model.DeviceIDs;
            SendMessage(CommunicationMessage.RemoteCameraInfoResponse, msg, false);
        }

        /// <summary>
        /// Unless the microphone is independent, this also turns off duplex and audio transmit. The
        /// Disconnect message is sent only while two-way is on.
        /// </summary>
        protected override void Disconnect()
        {
            if (!_independentMic)
            {
                FeatureModel.EnableDuplex = false;
                TransmitAudio = false;
            }

            if (IsTwoWayOn)
            {
                StopTwoWay();
                SendMessage(CommunicationMessage.Disconnect, "", false);
            }
            HideErrorMessage();
            UpdateUI();
        }

        /// <summary>
        /// Drops the local feed and sends a disconnect without changing IsTwoWayOn, so
        /// UpdateLocalCamera can reconnect with the new camera.
        /// </summary>
        private void DeleteConnection()
        {
            DisposeLocalVideo();
            SendMessage(CommunicationMessage.Disconnect, "", false);
        }

        /// <summary>
        /// With an independent mic, turning it off ends the connection. Otherwise it only stops
        /// transmitting.
        /// </summary>
        public override void MicrophoneOff()
        {
            TransmitAudio = false;
            if (_independentMic)
            {
                Disconnect();
            }
        }

        /// <summary>
        /// With an independent mic, turning it on opens a connection, and ConnectResponseReceived
        /// handles the answer.
        /// </summary>
        public override void MicrophoneOn()
        {
            TransmitAudio = true;
            if (_independentMic)
            {
                Connect();
            }
        }

        public override void AddPreset(Preset preset)
        {
            if (preset == null)
            {
                return;
            }
            // Presets that do not store position data are not sent.
            if (!preset.StoresPositionData)
            {
                return;
            }
            string msg = RemoteCamera.DeviceID + "\u0005" + preset.PresetName + "\u0005" + preset.CameraPosition.Pan + "\u0005" + preset.CameraPosition.Tilt + "\u0005" + preset.CameraPosition.Zoom;
            SendMessage(CommunicationMessage.AddPreset, msg);
        }

        public override void DeletePreset(string name)
        {
            // Uses the same separator, with only the camera ID and the preset name.
            string msg = RemoteCamera.DeviceID + "\u0005" + name;
            SendMessage(CommunicationMessage.RemovePreset, msg);
        }

        /// <summary>
        /// Ignores a null ID, the current camera, or an ID not found in RemoteDevices. Otherwise it
        /// switches camera, hides local cameras for DuplexMode "2", restarts video through
        /// ResetVideo and works out the talk settings again.
        /// </summary>
        protected override void UpdateRemoteCamera(string devID)
        {

            VDCamera newCamera = null;
            if (devID == null)
            {
                return;
            }
            if (devID == Model.RemoteDevice?.DeviceID)
            {
                return;
            }
            foreach (var camera in Model.RemoteDevices)
            {
                if (camera.DeviceID == devID)
                {
                    newCamera = camera;
                    break;
                }
            }
            if (newCamera == null)
            {
                return;
            }
            Model.RemoteDevice = newCamera;
            RemoteCamera = newCamera;
            if (newCamera.DuplexMode == "2")
            {
                LocalCameras = null;
            }
            else
            {
                LocalCameras = Model.LocalDevices;
            }
            ResetVideo(newCamera);

            UpdateConnectSettings();
            SendFeatureTracking(VideoFeatureTracking.SwitchRemoteCamera);
            base.UpdateRemoteCamera(devID);
        }

        /// <summary>
        /// Remembers the two-way state, audits the exit from the old feed, then starts the new main
        /// video. For DuplexMode "2" two-way is torn down. Otherwise an earlier two-way session is
        /// restored together with its local video.
        /// </summary>
        private void ResetVideo(VDCamera remoteCamera)
        {
            // Captured before SetupMainVideo, so SetupLocalVideo, reached through SetupTwoWay,
            // sees it and keeps _locCameraOk.
            _wasTwoWayOn = IsTwoWayOn;
            Model.RemoteDevice = remoteCamera;
            WriteAudit(AuditActionEnum.ExitAction);
            DisposeRemoteVideo(true);
            SetupMainVideo();
            if (RemoteCamera.DuplexMode.Equals("2"))
            {
                Disconnect();
                EndTalk();
            }
            else if (_wasTwoWayOn)
            {
                SetupTwoWay();
                ReloadLocalVideo();
                // Cleared only after SetupTwoWay, which reads it through SetupLocalVideo.
                _wasTwoWayOn = false;
            }
        }
        protected override void UpdateDefaultCamera(string cameraID)
        {
            // Skips storing when the ID matches the current default. A null or empty ID is always
            // stored and sent.
            if (!string.IsNullOrEmpty(cameraID) && cameraID.Equals(Model.DefaultDeviceID))
            {
                return;
            }
            Model.DefaultDeviceID = cameraID;
            SendMessage(CommunicationMessage.StoreDefaultCamera, cameraID, false);
        }

        /// <summary>
        /// Looks up cameraID in LocalDevices when it differs from the model's local device. An
        /// unknown ID keeps the current camera. A real change while two-way is on drops the
        /// connection and reconnects with the new camera after a 100 ms pause on the calling
        /// thread.
        /// </summary>
        protected override void UpdateLocalCamera(string cameraID)
        {
            VDCamera newCamera = LocalCamera;
            if (Model.LocalDevice == null || (Model.LocalDevice != null && Model.LocalDevice.DeviceID != cameraID))
            {
                // There is no break, so if IDs repeat, the last match wins.
                foreach (var camera in Model.LocalDevices)
                {
                    if (camera.DeviceID == cameraID)
                    {
                        newCamera = camera;
                    }
                }
            }
            if (LocalCamera.DeviceID != newCamera.DeviceID)
            {
                LocalCamera = newCamera;
                Model.LocalDevice = newCamera;
                if (IsTwoWayOn)
                {
                    DeleteConnection();
                    Thread.Sleep(100);
                    Connect();
                }
            }
            // Tracked even when the camera did not change.
            SendFeatureTracking(VideoFeatureTracking.SwitchLocalCamera);
        }

        private void ToggleAllButtons(bool ON)
        {
            if (!ON)
            {
                //only studies with 1 remote camera do we turn off the buttons.
                if (Model.RemoteDevices != null && Model.RemoteDevices.Count > 1)
                {
                    ToolbarEnabled = true;
                }
                else
                {
                    ToolbarEnabled = false;
                }
            }
            else
            {
                ToolbarEnabled = true;
            }
        }

        private void SetVisibility()
        {
            SetVideoVisibility();
        }

        /// <summary>
        /// Derives talk and duplex permissions from the selected remote camera and from whether a
        /// local device exists. Example: a DuplexMode other than "2" with no local device gives
        /// _usingMicrophone true, _independentMic true, EnableTalk false and EnableDuplex true.
        /// </summary>
        private void UpdateConnectSettings()
        {
            if (Model.RemoteDevice == null)
            {
                FeatureModel.EnableTalk = false;
                FeatureModel.EnableDuplex = false;
            }
            else
            {
                if (Model.RemoteDevice.DuplexMode == "2")
                {
                    _usingMicrophone = false;
                    FeatureModel.EnableTalk = false; //no conference - we are never in discussion with this one
                }
                else
                {
                    _usingMicrophone = true;
                    FeatureModel.EnableTalk = true; //Present option to talk.
                }
                if (Model.LocalDevice == null)
                {
                    _independentMic = true;
                    FeatureModel.EnableTalk = false; //don't allow him to talk in this case.
                }
                if (_independentMic)
                {
                    FeatureModel.EnableDuplex = _usingMicrophone;
                }
                // Local camera use is tracked unless the feeds are separate and the mic is
                // independent.
                if (!Model.RemoteDevice.SeparateFeeds || !_independentMic)
                {
                    SendFeatureTracking(VideoFeatureTracking.LocalCamera);
                }
            }
            UpdateUI();
        }

        private void HideMessages()
        {
            HideErrorMessage();
            HidePatErrorMessage();
            HideWaitingMessage();
        }
        /// <summary>
        /// Called after any non-null remote video error.
        /// </summary>
        private void DisableButtons()
        {
            FeatureModel.EnableScreenshot = false;
            FeatureModel.EnableTalk = false;
            UpdateUI();
        }

        private void ResetButtons()
        {
            UpdateScreenshot();
            UpdateUI();
        }

        /// <summary>
        /// Sends each received message ID to its handler, and unknown IDs are ignored. The handlers
        /// take their data from Model, not from the message.
        /// </summary>
        private void Communicator_Receive(CommunicatorReceivedMessage message)
        {
            switch ((CommunicationMessage)message.MessageID)
            {
                case CommunicationMessage.ContextInfo:
                {
                    // Fired on initial load
                    PatientInfoChanged();

                    // Applies run parameters again on every ContextInfo message, after the patient
                    // info.
                    RunParamsParsed();
                    break;
                }
                case CommunicationMessage.LocalCameraInfo:
                {
                    LocalDevicesLoaded();
                    break;
                }
                case CommunicationMessage.CaptureImageAvailability:
                {
                    CaptureImageAllowedChange();
                    break;
                }
                case CommunicationMessage.ConnectResponse:
                {
                    ConnectResponseReceived();
                    break;
                }
                case CommunicationMessage.RemoteCameraInfo:
                {
                    RemoteDevicesLoaded();
                    break;
                }
                case CommunicationMessage.RequestAuthTicket:
                {
                    ReceiveAuthTicket();
                    break;
                }
                case CommunicationMessage.PatientInfoChange:
                {
                    // Fired when patient info changes
                    PatientInfoChanged();
                    break;
                }
                case CommunicationMessage.ShowWrongPatientMessage:
                {
                    WrongChartError();
                    break;
                }
                case CommunicationMessage.PatientContextChange:
                {
                    PatientContextChanged();
                    break;
                }
                case CommunicationMessage.HyperspaceLocked:
                {
                    HandleHyperspaceLock();
                    break;
                }
            }
        }
        /// <summary>
        /// Handle changes in patient information
        /// </summary>
        private void PatientInfoChanged()
        {
            // Check if this is the initial load
            if (IsInitialPatient())
            {
                // First load: records the name and applies the BTG state without resetting video.
                SetPatientName();
                SetBTG();
            }

            // Check for patient change
            else if (IsPatientChange())
            {
                // A new patient tears down the video and asks for that patient's remote cameras.
                ResetSlate();
                SetBTG();
            }

            // Refresh slate 
            else
            {
                // Same patient: only checks BTG again, which can start video once access is
                // granted.
                UpdateBTG();
                HideWaitingMessage();
                UpdateCameraSelection();
            }

            UpdateWindowTitle();

            //update buttons
            UpdateScreenshot();

            // Storing information
            Init();
        }

        /// <summary>
        /// Returns true just once for each view model.
        /// </summary>
        private bool IsInitialPatient()
        {
            if (_isInitialPatientLoad)
            {
                _isInitialPatientLoad = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// An empty stored name is filled in and counts as no change. With "A" stored and "B" in
        /// the model, it stores "B" and returns true.
        /// </summary>
        private bool IsPatientChange()
        {
            if (string.IsNullOrEmpty(_patientName))
            {
                SetPatientName();
                return false;
            }
            if (_patientName.Equals(Model.PatientName))
            {
                return false;
            }
            SetPatientName();
            return true;
        }

        private void SetPatientName()
        {
            _patientName = Model.PatientName;
        }

        /// <summary>
        /// Any status other than None restricts the patient: it shows the patient message, turns
        /// the toolbar off and blocks SetupMainVideo.
        /// </summary>
        private void SetBTG()
        {
            if (Model.BTGStatus != BTGStatus.None)
            {
                ShowPatErrorMessage(Resources.BTGMessage);
                ToggleToolbar(false);
                _restricted = true;
            }
            else
            {
                _restricted = false;
                ToggleToolbar(true);
            }
            _btgStatus = Model.BTGStatus;
        }

        /// <summary>
        /// Starts video only on the change from a status other than None to unrestricted.
        /// </summary>
        private void UpdateBTG()
        {
            BTGStatus oldStatus = _btgStatus;
            SetBTG();

            // Load media if breaking the glass
            if (oldStatus != BTGStatus.None && _restricted == false)
            {
                SetupMainVideo();
            }
        }

        /// <summary>
        /// Audits an exit only if video played. It then clears the remote device, so nothing
        /// reconnects until new camera info arrives.
        /// </summary>
        private void ResetSlate()
        {
            Disconnect();
            if (_playedVideo)
            {
                WriteAudit(AuditActionEnum.ExitAction);
                _playedVideo = false;
            }
            ClearSlate();

            Model.RemoteDevice = null;

            //We're requesting remote device info for the new patient.
            SendMessage(CommunicationMessage.RemoteCameraInfo, "");
        }

        private void ClearSlate()
        {
            DisposeVideo();
            HidePatErrorMessage();
            HideErrorMessage();
        }

        private void RunParamsParsed()
        {
            LoadHardwareFromRegistry();
            DebugPath = Model.DebugPath;
            FeatureModel.EnablePresetSidebar = Model.IsPresetSidebarEnabled;
            FeatureModel.EnableAutoPTZ = Model.IsAutoPTZEnabled;
            FeatureModel.EnablePresetEdit = Model.HasPresetSecurity;
        }

        private void UpdateWindowTitle()
        {
            var title = GetWindowTitle();
            if (title != null)
            {
                Title = title;
            }
        }

        /// <summary>
        /// Restricted statuses hide the name. Otherwise name "X", room "12" and bed "B" give "X -
        /// 12 / B", and a missing room or bed gives just the name.
        /// </summary>
        private string GetWindowTitle()
        {
            if (Model.BTGStatus == BTGStatus.RestrictedYesBTGNo ||
                Model.BTGStatus == BTGStatus.RestrictedYesBTGYes)
            {
                return Resources.RestrictedPatient;
            }

            // Check if patient room or bed is missing
            if (string.IsNullOrEmpty(Model.PatientRoom) || string.IsNullOrEmpty(Model.PatientBed))
            {
                return Model.PatientName;
            }

            return $"{Model.PatientName} - {Model.PatientRoom} / {Model.PatientBed}";
        }

        /// <summary>
        /// We have received all local cameras from the extension.
        /// </summary>
        private void LocalDevicesLoaded()
        {
            // Copies the model's local camera data into the view model. More than one camera is
            // reported to feature tracking.
            LocalCamera = Model.LocalDevice;
            LocalCameras = Model.LocalDevices;
            DefaultCameraID = Model.DefaultDeviceID;
            if (LocalCameras.Count > 1)
            {
                SendFeatureTracking(VideoFeatureTracking.MultipleLocalCameras);
            }
        }

        /// <summary>
        /// Picks the local camera from FilterLocalDevices. It takes the first one by default, the
        /// default device if found, and ConnectWithDevice above both, because that check comes
        /// last.
        /// </summary>
        private void RemoteDevicesLoaded()
        {
            System.Collections.Generic.Dictionary<string, VDCamera> localCameraCollection = FilterLocalDevices();
            System.Collections.Generic.List<VDCamera> filteredLocalCameras = new System.Collections.Generic.List<VDCamera>();
            VDCamera curCamera = null;
            bool first = true;
            foreach (var localCamera in localCameraCollection.Values)
            {
                if (first)
                {
                    curCamera = localCamera;
                    first = false;
                }
                filteredLocalCameras.Add(localCamera);
                if (!string.IsNullOrEmpty(Model.DefaultDeviceID) && localCamera.DeviceID == Model.DefaultDeviceID)
                {
                    curCamera = localCamera;
                }
                if (!string.IsNullOrEmpty(Model.ConnectWithDevice) && localCamera.DeviceID == Model.ConnectWithDevice)
                {
                    curCamera = localCamera;
                }
            }
            // When the remote camera does not use separate feeds and no local camera was found,
            // the remote camera is cleared and a missing-camera header is shown.
            if (Model.RemoteDevice != null && !Model.RemoteDevice.SeparateFeeds && curCamera == null)
            {
                Model.RemoteDevice = null;
                ShowErrorMessageHeader(Resources.MissingLocalVidyoCamera, true, false, VideoErrorMessageState.UnableToFindLocalCamera);
            }
            AdditionalData = Model.AdditionalVideoData;
            Model.LocalDevice = curCamera;
            Model.LocalDevices = filteredLocalCameras;
            // UpdateConnectSettings must run before UpdateVMLocalCameras, which reads EnableTalk.
            UpdateConnectSettings();
            UpdateVMRemoteCameras();
            UpdateVMLocalCameras();
            UpdateCameraSelection();

            // Video starts only when a remote camera is selected.
            if (RemoteCamera == null)
            {
                if (!_restricted)
                {
                    ShowWaitingMessage(Resources.VideoNotAvailable);
                }
            }
            else
            {
                HideWaitingMessage();
                SetupMainVideo();
            }

        }
        private void UpdateVMRemoteCameras()
        {
            RemoteCamera = Model.RemoteDevice;
            RemoteCameras = Model.RemoteDevices;
            if (RemoteCameras?.Count > 1)
            {
                SendFeatureTracking(VideoFeatureTracking.MultipleRemoteCameras);
            }
        }

        /// <summary>
        /// Local cameras are offered only when the remote camera allows talk: DuplexMode is not "2"
        /// and EnableTalk is set.
        /// </summary>
        private void UpdateVMLocalCameras()
        {
            if(RemoteCamera == null)
            {
                LocalCamera = null;
                LocalCameras = null;
                return;
            }
            if (RemoteCamera.DuplexMode == "2" ||
                !FeatureModel.EnableTalk)
            {
                LocalCamera = null;
                LocalCameras = null;
            }
            else
            {
                LocalCamera = Model.LocalDevice;
                LocalCameras = Model.LocalDevices;
            }
        }
        /// <summary>
        /// A screenshot needs write access, an in-chart context and capture permission, the same
        /// rule that UpdateScreenshot applies.
        /// </summary>
        private void CaptureImageAllowedChange()
        {
            bool val = true;
            if (Model.IsReadOnly || Model.PatientContext != PatientContext.InPatientChart)
            {
                val = false;
            }
            val = val && Model.IsCaptureImageAllowed;
            FeatureModel.EnableScreenshot = val;
            UpdateScreenshot();
        }

        /// <summary>
        /// An empty MemberID counts as failure. An active two-way session is stopped quietly;
        /// otherwise the feed or the independent mic is shut down and a conflict error is shown. A
        /// non-empty ID starts two-way. A ConnectResponse reply is sent in every case.
        /// </summary>
        private void ConnectResponseReceived()
        {
            UniqID = Model.MemberID;
            if (string.IsNullOrEmpty(Model.MemberID))
            {
                if (IsTwoWayOn)
                {
                    StopTwoWay();
                }
                else
                {
                    if (!RemoteCamera.SeparateFeeds)
                    {
                        Disconnect();
                        DisposeVideo();
                    }
                    else
                    {
                        if (_independentMic)
                        {
                            UnCheckMic();
                            MicrophoneOff();
                        }
                    }
                    ShowErrorMessage(Resources.ConnectionConflictError);
                }
            }
            else
            {
                SetupTwoWay();
            }

            UpdateUI();
            SendResponse(CommunicationMessage.ConnectResponse, "");
        }

        /// <summary>
        /// Turns on talk, mic and transmit, and unmutes. The local video starts only when the mic
        /// is tied to it.
        /// </summary>
        private void SetupTwoWay()
        {
            IsTwoWayOn = true;
            StartTalk();
            FeatureModel.EnableDuplex = _usingMicrophone;
            // Talk stays available only for a camera with separate feeds and a mic that is not
            // independent.
            FeatureModel.EnableTalk = (!_independentMic && RemoteCamera.SeparateFeeds);
            CheckMic();
            TransmitAudio = true;
            Mute = false;
            if (!_independentMic)
            {
                SetupLocalVideo();
            }
        }

        /// <summary>
        /// Local video is disposed only in the case where SetupTwoWay started it.
        /// </summary>
        private void StopTwoWay()
        {
            UnCheckMic();
            EndTalk();
            if (!_independentMic)
            {
                DisposeLocalVideo();
            }
            IsTwoWayOn = false;
        }

        private void ReceiveAuthTicket()
        {
            UpdateLocalAuthTicket(Model.AuthTicketData.Message);
        }

        private void WrongChartError()
        {
            if (Model != null && Model.IsWrongPatientChart)
            {
                ShowPatErrorMessage(Resources.WrongPatientText);
            }
            else
            {
                HidePatErrorMessage();
            }
        }

        private void PatientContextChanged()
        {
            UpdateScreenshot();
            UpdateCameraSelection();
            UpdateScreenshot();


            ToggleToolbar(!_restricted);
        }

        /// <summary>
        /// Update the permissions for a screenshot
        /// </summary>
        public override void UpdateScreenshot()
        {
            // Model is null after Quit, so calls that come later return here.
            if (Model == null)
            {
                return;
            }
            if (Model.IsCaptureImageAllowed && !Model.IsReadOnly && Model.PatientContext == PatientContext.InPatientChart)
            {
                FeatureModel.EnableScreenshot = true;
            }
            else
            {
                FeatureModel.EnableScreenshot = false;
            }
            base.UpdateScreenshot();
        }

        /// <summary>
        /// Quits the widget when the model reports a lock.
        /// </summary>
        public void HandleHyperspaceLock()
        {
            if (Model.IsHyperspaceLocked)
            {
                Quit();
            }
        }
    }
}
