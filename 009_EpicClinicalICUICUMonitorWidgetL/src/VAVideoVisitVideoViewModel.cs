using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows.Threading;

using Epic.Clinical.ICU.ServiceObjects;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// This class implements the properties and commands that are used in the video 
    /// visit viewer.  It extends the VAVideoHostControlViewModelBase class that 
    /// contains properties and commands that are used in both the nurse call and 
    /// video visit viewer.  
    /// This class is instantiated from the VAVideoVisitVideo window.
    /// </summary>
    public class VAVideoVisitVideoViewModel : VAVideoHostControlViewModelBase
    {
        #region Member fields

        private VDCamera _localCamera = null;
        private List<VDCamera> _localCameraList = null;
        private VDCamera _selectedDevice;
        private string _prevDeviceID;

        private int _wsCameraCount = 0;
        private bool _videoErrorAlreadyOccurred = false;
        private bool _isTwoWayOn = false;
        private bool _disconnecting = false;
        private bool _isSwitchingCamera = false;
        private bool _ignoreMicCheckedEvent = false;
        private bool _ignoreVideoPauseCheckedEvent = false;

        private bool _isInitialPatientLoad = true;

        private PauseStatus _localPauseStatus = PauseStatus.Play;
        private PauseStatus _remotePauseStatus = PauseStatus.Play;

        private DispatcherTimer _remCamResponseTimer;

        #endregion


        #region Private properties to wrap global attributes stored in the VAVideoHostControlViewModelBase object

        private bool IsWSNull
        {
            get
            {
                return (Model.LocalDevice == null);
            }
        }

        private string _debugPath
        {
            get { return this.DebugPath; }
            set { this.DebugPath = value; }
        }

        private bool _isVideoVisit
        {
            get { return this.IsVideoVisit; }
            set { this.IsVideoVisit = value; }
        }
        #endregion


        /// <summary>
        /// Constructor called when the VAVideoVisitVideoHost instantiates 
        /// the VAVideoVisitVideo window.
        /// </summary>
        /// <param name="com">Communicator object</param>
        public VAVideoVisitVideoViewModel(ICommunicator com)
            : base()
        {
            Communicator = com;
            Communicator.Receive += Communicator_Receive;

            Model = Communicator.VideoModel;
            SetupFeatures(FeatureModel);
        }

        /// <summary>
        /// Called to set up each of the features for the 
        /// Nurse Call or Video Visit viewer.
        /// </summary>
        /// <param name="featureEnable"></param>
        protected override void SetupFeatures(FeatureEnableModel featureEnable)
        {
            featureEnable.EnableAudio = true;
            featureEnable.EnableDuplex = false;
            featureEnable.EnablePresets = true;
            featureEnable.EnableRemotePTZ = true;
            featureEnable.EnableReposition = true;
            featureEnable.EnableScreenshot = true;
            featureEnable.EnableTalk = false;
            featureEnable.EnableVideoPause = true;
            featureEnable.EnableMicPause = true;
            featureEnable.EnableAutoPTZ = false;
            featureEnable.EnableReposition = true;
            featureEnable.EnableCameraSelection = true;
            featureEnable.EnablePresetSidebar = true;
            featureEnable.EnableConferenceConnect = true;
            featureEnable.EnablePipSwap = true;
            featureEnable.EnableLocalUI = true;
            featureEnable.EnableVideoChild = false;
        }
        
        /// <summary>
        /// Updates the main window title
        /// </summary>
        private void UpdateWindowTitle()
        {
            string title = this.GetWindowTitle();

            if (title != null)
            {
                this.Title = title;
            }
        }

        /// <summary>
        /// Gets and formats the title based on remote patient information
        /// </summary>
        private string GetWindowTitle()
        {
            if (Model.BTGStatus == BTGStatus.RestrictedYesBTGNo || Model.BTGStatus == BTGStatus.RestrictedYesBTGYes)
            {
                return Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties.Resources.RestrictedPatient;
            }

            if (string.IsNullOrEmpty(Model.PatientRoom) || string.IsNullOrEmpty(Model.PatientBed))
            {
                return Model.PatientName;
            }

            return Model.PatientName + " - " + Model.PatientRoom + " / " + Model.PatientBed;

        }

        public override void UpdateScreenshot()
        {
            if(Model == null)
            {
                return;
            }

            if (Model.IsCaptureImageAllowed && !Model.IsReadOnly && this.Model.PatientContext == PatientContext.InPatientChart && !Model.IsMultiParty)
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
        /// Clears the video slate
        /// </summary>
        private void ClearSlate()
        {
            DisposeVideo();

            HidePatErrorMessage();
            HideErrorMessage();
            HideWaitingMessage();
        }


        /// <summary>
        /// Sets the remote camera from the model - and sets the
        /// relevant information for the video display.
        /// </summary>
        private void SetRemoteCamera()
        {
            this.RemoteCamera = Model.RemoteDevice;
            this.LocalCamera = Model.LocalDevice;

            if (Model.RemoteDevice == null)
            {
                ShowWaitingMessage(Resources.WaitingOtherParty);

                if (this.LocalCamera != null && this.LocalCamera.CoercedCameraType == CameraTypeEnum.Axis.ToString() && Model.EnvironmentType != "2")
                {
                    ShowDeprecationMessageHeader(Resources.AxisDeprecationWarning, true, false);

                }
                UpdateUI();
                return;
            }

            HideWaitingMessage();
            UpdateUI();
        }


        /// <summary>
        /// Used to start video either because the remote device is available or display
        /// local video if remote device is not available (in video visit).
        /// </summary>
        protected override void SetupMainVideo()
        {
            VDCamera camera = Model.RemoteDevice;
            string vidDeviceID = "";

            if (Model.RemoteDevice != null && Model.RemoteDevice.SeparateFeeds == false)
            {
                if (Model.LocalDevice != null)
                {
                    camera = Model.LocalDevice;
                }
            }

            if (camera != null)
            {
                vidDeviceID = camera.DeviceID;

                //inform the user that the device is Deprecated
                if (camera.CoercedCameraType == CameraTypeEnum.Axis.ToString() && Model.EnvironmentType != "2")
                {
                    ShowDeprecationMessageHeader(Resources.AxisDeprecationWarning);

                }

                UpdateUI();
            }

            //remote camera different, we gotta start it over!
            if (_prevDeviceID != vidDeviceID || Model.RemoteDevice == null)
            {
                if (_prevDeviceID != "")
                {
                    DisposeRemoteVideo();
                    DisposeLocalVideo();
                    _prevDeviceID = "";
                }

            }

            if (Model.RemoteDevice != null && _prevDeviceID != vidDeviceID)
            {
                _prevDeviceID = vidDeviceID;

                _remCameraOk = false;
                ShowWaitingMessage(Resources.ConnectingCamera);

                if (_localPauseStatus == PauseStatus.NoVideo || _localPauseStatus == PauseStatus.Pause)
                {
                    SetPauseFlag(true);
                }
                else
                {
                    SetPauseFlag(false);
                }

                base.SetupMainVideo();
                Volume = LoadVolume();
                Play();
                MainWindowBackgroundBrush = (SolidColorBrush)Application.Current.Resources["MainWindowVVBackgroundBrush"];

                //Two Party Visit - Remote Pause
                if (Model.RemoteDevice.SeparateFeeds == false)
                {
                    bool ToggleLocalPause = (_localPauseStatus != PauseStatus.Play);
                    bool RestoreStartPauseStatus = _localPauseStatus != PauseStatus.Play;

                    if (ToggleLocalPause && RestoreStartPauseStatus)
                    {
                        PauseStatus startPauseStatus = _localPauseStatus;
                        _localPauseStatus = PauseStatus.Play;
                        CalcNewPauseStatus(this.PauseStatusToPauseAction(startPauseStatus));
                    }
                }
                
                UpdateUI();

                SetupLocalVideo();
            }

        }


        /// <summary>
        /// Function called when a list of local cameras are loaded. It selects 
        /// the local ActiveX and will force that one if the model has a certain value.
        /// </summary>
        private void SelectLocalDevice()
        {
            Dictionary<string, VDCamera> filteredDevices = FilterLocalDevices();
            List<VDCamera> localDevices = new List<VDCamera>();
            VDCamera localDevice = null;

            _wsCameraCount = FilteredDeviceCount = filteredDevices.Count;

            if (_wsCameraCount == 0)
            {
                this.SetLocalCamera(null);
            }
            else
            {
                _wsCameraCount = 0;

                //find the first camera
                foreach (VDCamera cam in filteredDevices.Values)
                {
                    localDevices.Add(cam);
                    _wsCameraCount++;

                    //if this is the first camera - select it as the local camera
                    if (_wsCameraCount == 1)
                    {
                        localDevice = cam;
                    }

                    //if this is the default camera (that is not the RemotePTZCameraID/Loopback), select it.
                    //this should only happen when loading the video visit
                    if (!string.IsNullOrEmpty(Model.DefaultDeviceID) && cam.DeviceID == Model.DefaultDeviceID)
                    {
                        localDevice = cam;
                    }

                    if (!string.IsNullOrEmpty(Model.ConnectWithDevice) && cam.DeviceID == Model.ConnectWithDevice)
                    {
                        localDevice = cam;
                    }

                    if (_selectedDevice != null && _selectedDevice.DeviceID == cam.DeviceID)
                    {
                        localDevice = _selectedDevice;
                    }
                }
            }
            LocalDeviceSelected(localDevice, localDevices);
        }

        /// <summary>
        /// Function called when user PTZ selection a main device - sets local and remote
        /// cameras and sets up the PTZ functionality if it exists.
        /// </summary>
        /// <param name="localDevice">Local camera name</param>
        /// <param name="localDevices">List of local cameras (for Combo Box)</param>
        private void LocalDeviceSelected(VDCamera localDevice, List<VDCamera> localDevices)
        {
            if (Model.LocalDevice == null)
            {
                return;
            }

            AdditionalData = Model.AdditionalVideoData;
            Model.LocalDevice = localDevice;

            if (_localCamera == null || _localCamera.DeviceID != localDevice.DeviceID)
            {
                _localCamera = localDevice;

                SetLocalCamera(_localCamera);

                this._remCamResponseTimer = new DispatcherTimer();
                this._remCamResponseTimer.Interval = new TimeSpan(500);
                this._remCamResponseTimer.Tick += RemCamResponseTimer_Tick;
                this._remCamResponseTimer.Start();
            }

            //Update Cam combobox list
            this._localCameraList = localDevices;
            SetLocalCameras(_localCameraList);

        }

        /// <summary>
        /// Starts two way and turns the local video on.  Also checks the 
        /// mic button.
        /// </summary>
        private void SetupTwoWay()
        {
            _isTwoWayOn = true;
            StartTalk();
            FeatureModel.EnableDuplex = false;
            this.CheckMic();
            Mute = false;
        }

        /// <summary>
        /// Stops two way and closes the local video.
        /// </summary>
        private void StopTwoWay()
        {     
            FeatureModel.EnableDuplex = false;

            DisposeLocalVideo();

            _isTwoWayOn = false;
        }


        /// <summary>
        /// Disposes local video and resets the main window background.
        /// </summary>
        public override void DisposeLocalVideo()
        {
            MainWindowBackgroundBrush = (SolidColorBrush)Application.Current.Resources["MainWindowBackgroundBrush"];
            base.DisposeLocalVideo();
        }

        /// <summary>
        /// Used for two way video - in a nurse call - this is the default setting. In video
        /// visit - this only displays if the model has a setting to display.
        /// </summary>
        protected override void SetupLocalVideo()
        {
            _isTwoWayOn = true;
            StartTalk();

            if (Model.RemoteDevice != null)
            {
                if (Model.RemoteDevice.SeparateFeeds == true)
                {
                    //separate camera feeds in 'video visit'
                    base.SetupLocalVideo();
                    UpdateUI();
                }
            }
        }


        /// <summary>
        /// Called after the response is sent to the other party telling them 
        /// that they are connected.
        /// </summary>
        private void ConnectDone()
        {
            this.UniqID = Model.MemberID;
        }


        /// <summary>
        /// This function is called when the RemCamResponseTimer ticks and sends the remote party
        /// the camera information 
        /// </summary>
        /// <param name="sender">Event Object</param>
        /// <param name="e">Event Data</param>
        private void RemCamResponseTimer_Tick(object sender, EventArgs e)
        {
            if (this._remCamResponseTimer != null)
            {
                this._remCamResponseTimer.Tick -= this.RemCamResponseTimer_Tick;
                this._remCamResponseTimer.Stop();
                this._remCamResponseTimer = null;

                if (_isSwitchingCamera)
                {
                    SendMessage(CommunicationMessage.RemoteCameraInfoResponse, (_localCamera.DeviceID) + "\u0002" + ((Int32)_localPauseStatus).ToString() + "" + Model.DeviceIDs, false);
                }
                else
                {
                    SendMessage(CommunicationMessage.RemoteCameraInfoResponse, (_localCamera.DeviceID) + "\u0002" + ((Int32)_localPauseStatus).ToString() + "" + Model.DeviceIDs, false);
                }
            }
        }

        /// <summary>
        /// Called when the remote video display signals its parent that it's opened and created
        /// in the process of generating flash vars (like the stream address) that the main video
        /// can now use.
        /// </summary>
        public override void RemoteVideoDisplayCreated()
        {
            Volume = LoadVolume();
            this.Play();

            base.RemoteVideoDisplayCreated();
        }


        /// <summary>
        /// Called when the remote camera has an error.
        /// </summary>
        /// <param name="errorObj">Error object</param>
        protected override void RemoteVideoError(ErrorObject errorObj)
        {
            if (errorObj != null)
            {
                switch (errorObj.ErrorCode)
                {
                    case ErrorEvent.CameraRemovedError:
                        {
                            break;
                        }
                    case ErrorEvent.VideoFailError:
                        {
                            this.EnableToolbar();
                            this.DisposeVideo();
                            this.StopAudioBothWays();

                            Disconnect();

                            ShowErrorMessage(Resources.VideoError);
                            if (_videoErrorAlreadyOccurred == false)
                            {
                                _videoErrorAlreadyOccurred = true;
                            }
                            break;
                        }
                    case ErrorEvent.VideoSetupError:
                        {
                            ShowWaitingMessage(Resources.VideoNotAvailable);
                            break;
                        }
                    case ErrorEvent.ConfigError:
                    case ErrorEvent.UnableInviteConferenceError:
                        {
                            _remCameraOk = false;
                            HideWaitingMessage();
                            ShowErrorMessage(Resources.VideoError);
                            this.EnableToolbar();
                            this.DisposeRemoteVideo();
                            SetVisibility();
                            break;
                        }
                    //Connection error
                    case ErrorEvent.CouldNotReachCamera:
                        {
                            _remCameraOk = false;
                            HideWaitingMessage();
                            ShowErrorMessage(Resources.VideoError);
                            this.EnableToolbar();
                            this.DisposeRemoteVideo();
                            SetVisibility();
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Called when the remote audio has an error.
        /// </summary>
        /// <param name="errorObj">Error object</param>
        public override void RemoteAudioError(ErrorObject errorObj)
        {
            if (errorObj != null)
            {
                if (errorObj.ErrorCode == ErrorEvent.AudioConflictError)
                {
                    ShowErrorMessage(Resources.AudioConflictError);
                    Disconnect();
                }
                else
                {
                    ShowErrorMessage(Resources.AudioError);
                }
            }
        }

        /// <summary>
        /// Called when the remote camera is loaded.  Checks for pause status
        /// and connection details.
        /// </summary>
        /// <param name="retData"></param>
        protected override void RemoteVideoDisplayLoaded(VideoReturnData retData)
        {
            VideoDisplay video = GetVideoForPauseAction();

            _remCameraOk = true;

            if (_remCameraOk == true)
            {
                if (_locCameraOk == true || Model.RemoteDevice.SeparateFeeds == false)
                {
                    HideWaitingMessage();
                }
            }

            if (_localPauseStatus == PauseStatus.Play || _localPauseStatus == PauseStatus.NoVideo)
            {
                this.ChangeMicChecked(true);
            }

            if (_localPauseStatus == PauseStatus.Pause || _localPauseStatus == PauseStatus.NoVideo)
            {
                video.PauseVideo(true);
            }

            if (_localPauseStatus == PauseStatus.Pause || _localPauseStatus == PauseStatus.NoAudio)
            {
                video.AudioTransmit(false);
            }

            if (retData != null)
            {
                SendMessage(CommunicationMessage.AdditionalVideoData, retData.ExternalID + "\u0002" + retData.RoomID, false);
            }
        }

        /// <summary>
        /// Requests an auth ticket for the local device in the given role.
        /// </summary>
        /// <param name="Role">Role of the video stream</param>
        public override void GenerateAuthTicket(FlashVideoDisplay.RoleType Role)
        {

            SendMessage(CommunicationMessage.RequestAuthTicket, Model.LocalDevice.DeviceID + "\u0002" + ((Int32)Role).ToString(), false);

        }


        /// <summary>
        /// Called when the local camera has an error.
        /// </summary>
        /// <param name="errorObj">Error object</param>
        protected override void LocalVideoError(ErrorObject errorObj)
        {
            if (errorObj != null)
            {
                if (errorObj.ErrorCode == ErrorEvent.ConfigError)
                {
                    DisposeLocalVideo();
                    ShowErrorMessage(Resources.LocalCameraError);
                    _isTwoWayOn = false;

                    if (SeparateAudio == false)
                    {
                        //if sinlge feed, drop connection beacuse there is no local video
                        Disconnect();
                    }
                }
                else if (errorObj.ErrorCode == ErrorEvent.VideoFailError)
                {
                    DisposeLocalVideo();
                    SetVisibility();
                    ShowErrorMessage(Resources.LocalCameraError);
                    _isTwoWayOn = false;

                    if (SeparateAudio == false)
                    {
                        Disconnect();
                    }
                }
            }
        }


        /// <summary>
        /// Called when the local audio has an error.
        /// </summary>
        /// <param name="errorObj">Error object</param>
        protected override void LocalAudioError(ErrorObject errorObj)
        {
            //ignore errors for local audio - best we can do is disable mic checkbox
            ToggleLocalAudio(false, false);
        }

        /// <summary>
        /// Called when the local video is loaded.  If the toolbar is disabled, it is enabled
        /// after loading is complete.
        /// </summary>
        protected override void LocalVideoDisplayLoaded()
        {
            if (PipSwapped == false && LocalVideoDisplay != null)
            {
                this.LocalVideoDisplay.DuplexMode = Model.LocalDevice.DuplexMode;

                this._ignoreMicCheckedEvent = true;
                this.CheckMic();
                this._ignoreMicCheckedEvent = false;

                //make sure to restore the saved state
                PauseAction freshPauseAction;
                freshPauseAction = this.PauseStatusToPauseAction(_localPauseStatus);
                if (_isSwitchingCamera)
                {
                    //if switching cams, set it to play
                    freshPauseAction = this.PauseStatusToPauseAction(PauseStatus.Play);
                    //uncheck the video
                    this.ChangeVideoChecked(false);
                }
                _localPauseStatus = PauseStatus.Play;
                this.CalcNewPauseStatus(freshPauseAction);
            }
            _isSwitchingCamera = false;
        }


        /// <summary>
        /// Sets visibility of video when toolbar is loaded.  Used
        /// for the local video to make sure that the local video remains
        /// visible when this happens (visibility of the local video is bound
        /// to both toolbar visibility and local video loaded).
        /// </summary>
        private void SetVisibility()
        {
            SetVideoVisibility();
        }


        /// <summary>
        /// Used for PTZ - function is called when the user selects a different local camera
        /// </summary>
        /// <param name="cameraID">ID of local camera selected</param>
        protected override void UpdateLocalCamera(string cameraID)
        {
            VDCamera camera = null;

            if (_localCamera == null || (_localCamera != null && _localCamera.DeviceID != cameraID))
            {
                foreach (VDCamera item in _localCameraList)
                {
                    if (item.DeviceID == cameraID)
                    {
                        camera = item;
                    }
                }

                if (_localCamera != null)
                {
                    DisposeLocalVideo();
                }

                if (camera != null)
                {
                    _isSwitchingCamera = true;
                    _localCamera = camera;
                    this.Model.LocalDevice = camera;
                    this.SetLocalCamera(_localCamera);
                    _selectedDevice = _localCamera;

                    if (_isTwoWayOn)
                    {
                        DeleteConnection();
                        System.Threading.Thread.Sleep(100);
                    }
                                   
                    Connect();
                    SetupLocalVideo();
                }
            }
        }

        /// <summary>
        /// Called when the user selects usual settings for the local camera.
        /// </summary>
        /// <param name="cameraID">ID of local camera - for default</param>
        protected override void UpdateDefaultCamera(string cameraID)
        {
            bool updateCameraID = false;

            if (string.IsNullOrEmpty(cameraID))
            {
                updateCameraID = true;
            }
            else if (cameraID != null && !cameraID.Equals(Model.DefaultDeviceID))
            {
                updateCameraID = true;
            }

            if (updateCameraID == true)
            {
                this.Model.DefaultDeviceID = cameraID;
                DefaultCameraID = cameraID;
                SendMessage(CommunicationMessage.StoreDefaultCamera, cameraID, false);
            }
        }

        /// <summary>
        /// Function that sends a message to disconnect the two ways, but does not 
        /// drop the main video.
        /// </summary>
        private void DeleteConnection()
        {
            DisposeLocalVideo();
            SendMessage(CommunicationMessage.Disconnect, "", false);
        }

        /// <summary>
        /// Called to connect two-way by sending the connect response message 
        /// and waiting for the connect response.
        /// </summary>
        protected override void Connect()
        {
            SetupTwoWay();

            string msg = (_localCamera.DeviceID) + "\u0002" + ((Int32)_localPauseStatus).ToString() + "" + Model.DeviceIDs;
            SendMessage(CommunicationMessage.RemoteCameraInfoResponse, msg, false);
        }


        /// <summary>
        /// Used to disconnect the video - called by Hyperspace, stops the local
        /// video and drops the communicator connections
        /// </summary>
        protected override void Disconnect()
        {
            FeatureModel.EnableDuplex = false;

            this.StopTwoWay();
            this.EndTalk();
            this.UpdateUI();

            SendMessage(CommunicationMessage.Disconnect, "", false);
        }

        /// <summary>
        /// Called to reconnect with the other party when flash ready is received.
        /// </summary>
        protected override void Reconnect()
        {
            if (Model.ReconnectAfterLoad && _localCamera != null)
            {
                string msg = (_localCamera.DeviceID) + "\u0002" + ((Int32)_localPauseStatus).ToString() + "" + Model.DeviceIDs;
                SendMessage(CommunicationMessage.Reconnect, msg, false);
            }
        }


        #region message receive handling

        private void Communicator_Receive(CommunicatorReceivedMessage message)
        {
            CommunicationMessage msg = (CommunicationMessage) message.MessageID;

            switch (msg)
            {
                case CommunicationMessage.ContextInfo:
                    PatientInfoChanged();
                    RunParamsParsed();
                    break;
                case CommunicationMessage.LocalCameraInfo:
                    LocalDevicesLoaded();
                    break;
                case CommunicationMessage.CaptureImageAvailability:
                    CaptureImageAllowedChange();
                    break;
                case CommunicationMessage.ConnectResponse:
                    ConnectResponseReceived();
                    break;
                case CommunicationMessage.RemoteCameraInfo:
                    RemoteDevicesLoaded();

                    RemotePauseChange(Model.RemotePauseStatus);

                    //if disconnect was clicked, try reconnecting after.
                    if (Model.ReconnectAfterLoad && _disconnecting == false)
                    {
                        Reconnect();
                    }
                    if (Model.MultiPartyImageCaptureAllowedChanged)
                    {
                        CaptureImageAllowedChange();
                        Model.MultiPartyImageCaptureAllowedChanged = false;
                    }
                    break;
                case CommunicationMessage.RequestAuthTicket:
                    ReceiveAuthTicket();
                    break;
                case CommunicationMessage.PatientInfoChange:
                    PatientInfoChanged();
                    break;
                case CommunicationMessage.ShowWrongPatientMessage:
                    WrongChartError();
                    break;
                case CommunicationMessage.PatientContextChange:
                    PatientContextChanged();
                    break;
                case CommunicationMessage.Quit:
                    QuitFromHyperspace();
                    break;
                case CommunicationMessage.HyperspaceLocked:
                    HandleHyperspaceLock();
                    break;
                case CommunicationMessage.RemoteCameraInfoResponse:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called to close the application when the EMR or message of day is quit.
        /// </summary>
        private void QuitFromHyperspace()
        {
            Quit();
        }

        /// <summary>
        /// Called to handle Hyperspace locked/readOnly message.
        /// </summary>
        public virtual void HandleHyperspaceLock()
        {

        }

        /// <summary>
        /// Called when patient info is received from the EMR,
        /// this method starts re-acquiring patient demographic data.
        /// </summary>
        private void PatientInfoChanged()
        {
            if (_isInitialPatientLoad)
            {
                _isInitialPatientLoad = false;
            }
            else //user has changed chart to another patient
            {
                Disconnect();
                ClearSlate();
                Model.RemoteDevice = null;
                SendMessage(CommunicationMessage.RemoteCameraInfo, "");
            }

            //if restricted - display restricted and disable toolbar!
            if (Model.BTGStatus != BTGStatus.NotRestricted)
            {
                ShowPatErrorMessage(Resources.BTGMessage);
                ToggleToolbar(false);
            }
            else
            {
                ToggleToolbar(true);
            }

            Init();
            UpdateWindowTitle();
            this.UpdateScreenshot();
        }

        /// <summary>
        /// Called when the run params are parsed and the values are
        /// set on the model.
        /// </summary>
        private void RunParamsParsed()
        {
            LoadHardwareFromRegistry();
            
            this._debugPath = Model.DebugPath;
            this._isVideoVisit = Model.VideoContext == VideoContext.VideoVisit;

            FeatureModel.EnablePresetSidebar = Model.IsPresetSidebarEnabled;
            FeatureModel.EnableAutoPTZ = Model.IsAutoPTZEnabled;
            FeatureModel.EnablePresetEdit = Model.HasPresetSecurity;
        }


        /// <summary>
        /// Called when local devices are loaded
        /// </summary>
        private void LocalDevicesLoaded()
        {
            _localCameraList = Model.LocalDevices;
            this.SetLocalCameras(_localCameraList);
            DefaultCameraID = Model.DefaultDeviceID;
        }

        protected virtual void CaptureImageAllowedChange()
        {
            bool AllowScreenshot = true;

            if (Model.IsReadOnly || Model.PatientContext != PatientContext.InPatientChart || Model.IsMultiParty)
            {
                AllowScreenshot = false;
            }

            AllowScreenshot = AllowScreenshot && Model.IsCaptureImageAllowed;

            FeatureModel.EnableScreenshot = AllowScreenshot;
            UpdateScreenshot();
        }

        /// <summary>
        /// Function is called when a connect response message is received.  
        /// Sets the uniqID and sends the response.
        /// </summary>
        private void ConnectResponseReceived()
        {
            this.ConnectDone();

            //now send response message
            SendResponse(CommunicationMessage.ConnectResponse, "");
        }
        /// <summary>
        /// Called when the remote device information is received.
        /// </summary>
        private void RemoteDevicesLoaded()
        {
            if (_localCamera == null)
            {
                SelectLocalDevice();
            }
            else
            {
                FilteredDeviceCount = FilterLocalDevices().Count;
            }

            SetRemoteCamera();

            SetupMainVideo();
        }

        /// <summary>
        /// Called when an auth ticket is received.
        /// </summary>
        private void ReceiveAuthTicket()
        {
            if (Model.AuthTicketData.Role == FlashVideoDisplay.RoleType.Publisher)
            {
                this.UpdateLocalAuthTicket(Model.AuthTicketData.Message);
            }
            else
            {
                this.UpdateRemoteAuthTicket(Model.AuthTicketData.Message);
            }
        }

        /// <summary>
        /// Called to put the other party in error message
        /// </summary>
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

        /// <summary>
        /// Called when the patient contect changes in Hyperspace.
        /// </summary>
        private void PatientContextChanged()
        {
            UpdateScreenshot();// Perform this twice to account for the laod time of who/logged in and who/shown in the viewer.
            this.UpdateScreenshot();
            this.ToggleToolbar(true);
        }
        #endregion

        public override void MicrophoneOn()
        {
            if (_ignoreMicCheckedEvent == false)
            {
                CalcNewPauseStatus(PauseAction.Audio);
            }
        }
        public override void MicrophoneOff()
        {
            if (_ignoreMicCheckedEvent == false)
            {
                CalcNewPauseStatus(PauseAction.Audio);
            }
        }

        private void NewRemoteStatus(PauseStatus newStatus)
        {
            //only for 2-party - because full-duplex only    
            PauseStatus oldStatus = _remotePauseStatus;
            _remotePauseStatus = newStatus;

            if (RemoteCamera == null || SeparateFeeds == false)
            {
                return;
            }

            bool changeAudio = false;
            bool changeVideo = false;

            if (newStatus == PauseStatus.Play)
            {
                if (oldStatus == PauseStatus.NoAudio)
                {
                    changeAudio = true;
                }
                else if (oldStatus == PauseStatus.NoVideo)
                {
                    changeVideo = true;
                }
                else if (oldStatus == PauseStatus.Pause)
                {
                    changeAudio = true;
                    changeVideo = true;
                }
            }
            else if (newStatus == PauseStatus.NoAudio)
            {
                if (oldStatus == PauseStatus.Play)
                {
                    changeAudio = true;
                }
                else if (oldStatus == PauseStatus.NoVideo)
                {
                    changeAudio = true;
                    changeVideo = true;
                }
                else if (oldStatus == PauseStatus.Pause)
                {
                    changeVideo = true;
                }
            }
            else if (newStatus == PauseStatus.NoVideo)
            {
                if (oldStatus == PauseStatus.Play)
                {
                    changeVideo = true;
                }
                else if (oldStatus == PauseStatus.NoAudio)
                {
                    changeAudio = true;
                    changeVideo = true;
                }
                else if (oldStatus == PauseStatus.Pause)
                {
                    changeAudio = true;
                }
            }
            else if (newStatus == PauseStatus.Pause)
            {
                if (oldStatus == PauseStatus.Play)
                {
                    changeAudio = true;
                    changeVideo = true;
                }
                else if (oldStatus == PauseStatus.NoVideo)
                {
                    changeAudio = true;
                }
                else if (oldStatus == PauseStatus.NoAudio)
                {
                    changeVideo = true;
                }
            }

            if (changeAudio)
            {
                Mute = ((newStatus == PauseStatus.NoAudio) || (newStatus == PauseStatus.Pause));
            }

            if (changeVideo)
            {
                RemoteVideoDisplay.PauseVideo((newStatus == PauseStatus.NoVideo) || (newStatus == PauseStatus.Pause));
            }
        }



        private void RemotePauseChange(PauseStatus newStatus)
        {
            PauseStatus calcStatus = newStatus;
            switch (newStatus)
            {
                case (PauseStatus.Privacy):
                    calcStatus = PauseStatus.NoVideo;       //assume remote camera = big
                    break;
                case (PauseStatus.PrivacyMute):
                    calcStatus = PauseStatus.Pause;
                    break;
            }
            this.NewRemoteStatus(calcStatus);
        }

        private void VideoPause()
        {
            if (_ignoreVideoPauseCheckedEvent == false)
            {
                CalcNewPauseStatus(PauseAction.Video);
            }
        }

        #region helper functions

        /// <summary>
        /// Function used to calculate teh new pause status of the local video
        /// based on the current pause status and the pause button pressed
        /// </summary>
        private void NewPauseActionPlay()
        {
            VideoDisplay video = GetVideoForPauseAction();
            if (video != null)
            {
                switch (_localPauseStatus)
                {
                    case (PauseStatus.Privacy):
                        return;
                    case (PauseStatus.PrivacyMute):
                        return;
                    case (PauseStatus.Pause):
                        this.TogglePause(video);
                        break;
                    case (PauseStatus.NoVideo):
                        this.ToggleVideo(video);
                        break;
                    case (PauseStatus.NoAudio):
                        this.ToggleAudio(video);
                        break;
                    case (PauseStatus.Play):
                        if (this._firstPauseStatusCalculation == true)
                        {
                            //reset to play, in case the last known status was different
                            this.ToggleAudio(video);
                            this.ToggleVideo(video);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Function used to calculate the new pause status of the local video
        /// based on the current pause status and the audio button pressed
        /// </summary>
        private void NewPauseActionAudio()
        {
            VideoDisplay video = GetVideoForPauseAction();
            if (video != null)
            {
                switch (_localPauseStatus)
                {
                    case (PauseStatus.Play):
                        _localPauseStatus = PauseStatus.NoAudio;
                        break;
                    case (PauseStatus.Pause):
                        _localPauseStatus = PauseStatus.NoVideo;
                        break;
                    case (PauseStatus.NoVideo):
                        _localPauseStatus = PauseStatus.Pause;
                        break;
                    default:
                        _localPauseStatus = PauseStatus.Play;
                        break;
                }
                this.ToggleAudio(video);
            }
        }


        /// <summary>
        /// Function used to calculate the new pause status of the local video
        /// based on the current pause status and the video button pressed
        /// </summary>
        private void NewPauseActionVideo()
        {
            VideoDisplay video = GetVideoForPauseAction();
            if (video != null)
            {
                switch (_localPauseStatus)
                {
                    case (PauseStatus.Play):
                        _localPauseStatus = PauseStatus.NoVideo;
                        break;
                    case (PauseStatus.Pause):
                        _localPauseStatus = PauseStatus.NoAudio;
                        break;
                    case (PauseStatus.NoAudio):
                        _localPauseStatus = PauseStatus.Pause;
                        break;
                    default:
                        _localPauseStatus = PauseStatus.Play;
                        break;
                }
                this.ToggleVideo(video);
            }
        }



        /// <summary>
        /// Function used to calculate the new pause status of the local video
        /// based on the current pause status and the pause button pressed
        /// </summary>
        private void NewPauseActionBoth()
        {
            VideoDisplay video = GetVideoForPauseAction();
            if (video != null)
            {
                switch (_localPauseStatus)
                {
                    case (PauseStatus.Privacy):
                        return;
                    case (PauseStatus.PrivacyMute):
                        return;
                    case (PauseStatus.Play):
                        _localPauseStatus = PauseStatus.Pause;
                        this.TogglePause(video);
                        break;
                    case (PauseStatus.Pause):
                        _localPauseStatus = PauseStatus.Play;
                        this.TogglePause(video);
                        break;
                    case (PauseStatus.NoVideo):
                        _localPauseStatus = PauseStatus.NoAudio;
                        this.ToggleVideo(video);
                        break;
                    case (PauseStatus.NoAudio):
                        _localPauseStatus = PauseStatus.NoVideo;
                        this.ToggleAudio(video);
                        break;
                }
            }
        }


        /// <summary>
        /// Toggles audio based on whether the current pause status is no audio (or
        /// when backing out of pause - audio is turned back on).
        /// </summary>
        /// <param name="video">Video environment - local or remote</param>
        private void ToggleAudio(VideoDisplay video)
        {
            bool turnOn = (_localPauseStatus == PauseStatus.Play || _localPauseStatus == PauseStatus.NoVideo);

            this.TransmitAudio = turnOn;
            video.AudioTransmit(turnOn);
            this.ChangeMicChecked(turnOn);
            this.ToggleMuteOverlay(!turnOn);
        }

        /// <summary>
        /// Toggles video based on whether the current pause status is no video (or
        /// we are backing out of pause - so video is unpaused).
        /// </summary>
        /// <param name="video">Video environment - local or remote</param>
        private void ToggleVideo(VideoDisplay video)
        {
            bool turnOn = (_localPauseStatus == PauseStatus.Play || _localPauseStatus == PauseStatus.NoAudio);
            video.PauseVideo(!turnOn);
            this.ChangeVideoChecked(!turnOn);
        }

        /// <summary>
        /// Toggles video based on if the current pause status is pause (or we
        /// are backing out of pause - and video is turned back on).
        /// </summary>
        /// <param name="video">Video environment - local or remote</param>
        private void TogglePause(VideoDisplay video)
        {
            bool backOutOfPause = _localPauseStatus == PauseStatus.Pause;

            // Need to issue only one setPause call to remain in sync with Flash
            video.Pause(backOutOfPause);

            this.ChangeMicChecked(!backOutOfPause);
            this.ChangeVideoChecked(backOutOfPause);
            this.ToggleMuteOverlay(backOutOfPause);
        }

        /// <summary>
        /// Function to calculate the new pause status of the local video
        /// based on the current status and the action taken, and to send it
        /// to the other party.
        /// </summary>
        /// <param name="action">Action that triggered this change - e.g. the 
        /// pause button, mute button or video button.</param>
        protected override void CalcNewPauseStatus(PauseAction action)
        {
            if (this._ignoreVideoPauseCheckedEvent)
            {
                return;
            }

            switch (action)
            {
                case PauseAction.Play:
                    this.NewPauseActionPlay();
                    break;
                case PauseAction.Audio:
                    this.NewPauseActionAudio();
                    break;
                case PauseAction.Video:
                    this.NewPauseActionVideo();
                    break;
                case PauseAction.Both:
                    this.NewPauseActionBoth();
                    break;
            }

            this._firstPauseStatusCalculation = false;
            SendMessage(CommunicationMessage.SetPauseStatus, ((int)_localPauseStatus).ToString(), false);
        }

        //Needed overloads for when the video pause is otherwise toggled, 
        //so that the event handler doesn't recalculate in response
        private void ChangeVideoChecked(bool isPaused)
        {
            _ignoreVideoPauseCheckedEvent = true;
            this.PauseChecked = isPaused;
            _ignoreVideoPauseCheckedEvent = false;
        }

        private void ChangeMicChecked(bool isPaused)
        {
            _ignoreMicCheckedEvent = true;
            if (isPaused)
            {
                this.CheckMic();
            }
            else
            {
                this.UnCheckMic();
            }
            _ignoreMicCheckedEvent = false;
        }


        /// <summary>
        /// Helper function to calculate the pause action from the pause status.
        /// </summary>
        /// <param name="PauseStatus">Pause status</param>
        /// <returns>PauseAction</returns>
        private PauseAction CalcPauseAction(int PauseStatus)
        {
            PauseAction action;

            switch (PauseStatus)
            {
                case (int)Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.PauseStatus.NoAudio:
                case (int)Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.PauseStatus.PrivacyNoAudio:
                    action = Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.PauseAction.Audio;
                    break;
                case (int)Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.PauseStatus.NoVideo:
                case (int)Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.PauseStatus.Privacy:
                    action = Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.PauseAction.Video;
                    break;
                case (int)Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.PauseStatus.Pause:
                case (int)Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.PauseStatus.PrivacyMute:
                    action = Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.PauseAction.Both;
                    break;
                default:
                    action = Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.PauseAction.Play;
                    break;
            }

            return action;
        }


        /// <summary>
        /// Helper function to convert the pause status to the appropriate 
        /// pause action.
        /// </summary>
        /// <param name="status">Pause status</param>
        /// <returns></returns>
        private PauseAction PauseStatusToPauseAction(PauseStatus status)
        {
            switch (status)
            {
                case PauseStatus.Pause:
                    return PauseAction.Both;
                case PauseStatus.NoAudio:
                    return PauseAction.Audio;
                case PauseStatus.NoVideo:
                    return PauseAction.Video;
                default:
                    return PauseAction.Play;
            }
        }

        #endregion



        #region cleanup/audit

        /// <summary>
        /// Closes the video visit viewer and writes an audit log that the 
        /// application was closed.
        /// </summary>
        public override void Quit()
        {
            _disconnecting = true;

            this.Disconnect();

            SendMessage(CommunicationMessage.Quit, "", false);
            base.Quit();

            this.Model = null;

            this._disconnecting = false;
        }



        #endregion


        /// <summary>
        /// Called when the remote camera changes (remote turns off camera, turns on camera, 
        /// new remote camera invited to video visit, etc.) - sets the remote camera
        /// and restabishes connection if two way connection was active.
        /// </summary>
        /// <param name="remoteCamera"></param>
        private void ResetVideo(VDCamera remoteCamera)
        {
            bool autoSwitch = false;

            //only enable auto switch if user is currently in two way
            if (_isTwoWayOn)
            {
                autoSwitch = true;
            }

            Model.RemoteDevice = remoteCamera;
            WriteAudit(AuditActionEnum.ExitAction);
            DisposeRemoteVideo();
            SetupMainVideo();

            if (Model.RemoteDevice.DuplexMode.Equals("2") && IsWSNull)
            {
                Disconnect();
                EndTalk();
            }
            else
            {
                if (autoSwitch)
                {
                    SetupTwoWay();
                }
            }
        }


        private void StopAudioBothWays()
        {
            this.StopAudio();
        }

        /// <summary>
        /// Disposes remote video and logs an audit
        /// </summary>
        private void DisposeRemoteVideo()
        {
            this.MainWindowBackgroundBrush = (SolidColorBrush)Application.Current.Resources["MainWindowBackgroundBrush"];
            base.DisposeRemoteVideo(true);
            Pause();
            WriteAudit(AuditActionEnum.ExitAction);
            UpdateUI();
        }

        /// <summary>
        /// Called when an error occurs on the main video - this is the
        /// toolbar enabled when the main video turns to a message.
        /// </summary>
        private void EnableToolbar()
        {
            ToolbarEnabled = true;
        }
    }
}
