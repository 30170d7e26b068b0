/*
 * Decodes delimited string messages from the host application into properties of a shared
 * VideoDataModel. ParseMessage is the single entry point: it clears MessageHandled, then routes
 * each message ID to a private parser. Each parser splits the payload on control-character
 * delimiters and writes whatever fields it can read into the model given to the constructor. Run
 * parameters embed a patient record that is read by the same routine used for patient-info
 * changes, and device lists are split into devices and then into alternative entries by
 * ParseDevice. ParseRemoteInfo keeps the last remote device string between calls, so an unchanged
 * list is skipped and reported back through MessageHandled.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls;
using HyperspaceMessage = Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.CommunicationMessage;
using static Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.FlashVideoDisplay;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters;
using Epic.Clinical.Ambulatory.Telemedicine.Interop;


namespace Epic.Clinical.ICU.Video
{
    /*
     * Helps parse incoming messages.
     */
    public class HyperspaceMessageParser
    {
        /*
         * Data Structures for loading and unloading data into various controls.
         * This design makes it possible to add or stub out content. The level of packets needing to be processed increased and I didn't want to keep passing around a number of controls.
         * this should lower the maintenance required.
         */
        private VideoDataModel _dataContext;

        /*
         * This is hacked to pass along messages for generic controls.
         * If the message is handled for a known control then mark it as handled.
         */
        public Boolean MessageHandled { get; set; }

        /*
         * This is for distinguishing which client type we are working with. Prime has different logic for handling some of the args relative to hyk
         */
        public ClientTypeEnum ClientType { get; set; }

        // no default constructor
        private HyperspaceMessageParser()
        {
        }

        /// <summary>
        /// The model is held by reference, so every parse writes into the same VideoDataModel the
        /// caller owns; it must not be null because every parser dereferences it directly.
        /// </summary>
        public HyperspaceMessageParser(VideoDataModel DataContext)
        {
            this._dataContext = DataContext;
        }

        public void ParseMessage(HyperspaceMessage messageID, string message)
        {
            // Cleared before every dispatch; only ParseRemoteInfo sets it back to true, when the
            // remote device list is unchanged, so the caller can tell that case apart from
            // messages that still need generic forwarding.
            MessageHandled = false;
            switch (messageID)
            {
                case HyperspaceMessage.ContextInfo:
                    ParseRunParams(message);
                    break;
                case HyperspaceMessage.LocalCameraInfo:
                    ParseLocalDevices(message);
                    break;
                case HyperspaceMessage.CaptureImageAvailability:
                    ParseCaptureImageData(message);
                    break;
                case HyperspaceMessage.ConnectResponse:
                    ParseConnectInfo(message);
                    break;
                case HyperspaceMessage.RemoteCameraInfo:
                    ParseRemoteInfo(message);
                    break;
                case HyperspaceMessage.RequestAuthTicket:
                    ParseAuthTicket(message);
                    break;
                case HyperspaceMessage.PatientInfoChange:
                    ParsePatInfo(message);
                    break;
                case HyperspaceMessage.PatientContextChange:
                    ParseContextInfo(message);
                    break;
                case HyperspaceMessage.ShowWrongPatientMessage:
                    ParseWrongPatMessage(message);
                    break;
                case HyperspaceMessage.Quit:
                    ParseQuitMessage(message);
                    break;
                case HyperspaceMessage.HyperspaceLocked:
                    ParseHyperspaceLocked(message);
                    break;
                // Accepted and ignored; IDs not listed in this switch also fall through with
                // MessageHandled left false, so the caller forwards them.
                case HyperspaceMessage.RemoteCameraInfoResponse:
                    break;
            }
        }

        private void ParseWrongPatMessage(string message)
        {
            // The whole payload is a single server boolean with no delimiters; the same holds for
            // capture-image availability.
            _dataContext.IsWrongPatientChart = BooleanUtilities.ServerStringToBoolean(message);
        }

        private void ParseRunParams(string runParams)
        {
            int tempint;
            Boolean tempBool;

            // Run parameters arrive as one string split on the \x02 delimiter. Fewer than 17
            // fields aborts the whole update and leaves the model untouched, while any fields past
            // index 16 are ignored.
            string[] delimited = runParams.Split(_c2Delim);
            if (delimited.Length < 17)
                return;

            // Numeric and boolean fields are written only when they parse, so a malformed value
            // keeps the model's previous setting instead of resetting it.
            if (int.TryParse(delimited[0], out tempint))
            {
                _dataContext.RunMode = (RunMode)tempint;
            }

            if (int.TryParse(delimited[1], out tempint))
            {
                _dataContext.VideoContext = (VideoContext)tempint;
            }

            // Boolean.TryParse accepts only the words true or false in any case, so a value such
            // as 1 leaves IsReadOnly unchanged.
            if (Boolean.TryParse(delimited[2], out tempBool))
            {
                _dataContext.IsReadOnly = tempBool;
            }

            // Field 3 is itself a \x05-delimited patient record. It is parsed before
            // AdditionalVideoData is replaced, so any ConferenceID it writes lands on the old
            // object and is then superseded by field 4 on the new one.
            ParsePatInfo(delimited[3]);
            // A fresh AdditionalVideoData is created on every run-parameter message, which
            // discards earlier conference, user and display values.
            _dataContext.AdditionalVideoData = new AdditionalVideoData();
            _dataContext.AdditionalVideoData.ConferenceID = delimited[4];
            _dataContext.AdditionalVideoData.UserID = delimited[5];
            _dataContext.AdditionalVideoData.DisplayName = delimited[6];

            /* Hyperspace passes this parameter; when it is empty the local webcams are counted instead.
             * Generally it allows us to show/hide some of the camera controls.
             * RUN PARMS SHOULD ONLY BE USED TO PASS INFORMATION ON LOAD - AND PREFERABLY AS LITTLE AS POSSIBLE!
             */
            if (string.IsNullOrWhiteSpace(delimited[7]))
            {
                // A blank webcam field falls back to counting local webcams, and any count above
                // zero sets HasWebcam. ParseLocalDevices later reads this flag to decide whether
                // webcam devices are kept.
                MRWebCamEnumerator _WebCamEnumerator = new MRWebCamEnumerator();
                _dataContext.HasWebcam = _WebCamEnumerator.WebCamCount() > 0;
            }
            else
            {
                _dataContext.HasWebcam = BooleanUtilities.ServerStringToBoolean(delimited[7]);
            }
            _dataContext.DebugPath = delimited[8];
            if (int.TryParse(delimited[9], out tempint))
            {
                // Only the exact value 1 grants preset security; 0, 2 or any other integer turns
                // it off, and unparsable text leaves it unchanged.
                _dataContext.HasPresetSecurity = (tempint == 1);
            }
            if (Boolean.TryParse(delimited[10], out tempBool))
            {
                _dataContext.IsAutoPTZEnabled = tempBool;
            }
            if (Boolean.TryParse(delimited[11], out tempBool))
            {
                _dataContext.IsPresetSidebarEnabled = tempBool;
            }
            _dataContext.EnvironmentID = delimited[12];
            // The field is inverted: a server value that BooleanUtilities reads as true turns the
            // secure flag off.
            _dataContext.IsSecureEnabled = !BooleanUtilities.ServerStringToBoolean(delimited[13]);
            // The interconnect URL is applied only for the Prime client type and only when
            // non-blank; otherwise InterconnectURL keeps its earlier value. A value ending in
            // "api" is stored as "api/", and one already ending in "/" is kept as is.
            if (ClientType == ClientTypeEnum.Prime && !string.IsNullOrWhiteSpace(delimited[14]))
            {
                // Check if URL contains trailing "/" and add it if mising.  VidyoConnector.brokerAddress expects '/' to be present.
                if (!delimited[14].EndsWith("/"))
                    delimited[14] += "/";

                _dataContext.InterconnectURL = delimited[14];
            }
            if (!string.IsNullOrWhiteSpace(delimited[15]))
            {
                _dataContext.EnvironmentType = delimited[15];
            }
            else
            {
                // A blank environment type is stored as the string "0" rather than left as it was.
                _dataContext.EnvironmentType = "0";
            }
            Boolean vidyoKeyboardPTZ = false;
            // Only the exact string "1" enables keyboard PTZ. The result goes to a static helper
            // on every run-parameter message, so a false value is applied too.
            if (delimited[16] == "1") vidyoKeyboardPTZ = true;
            VideoChildHelpers.EnableKeyboardPTZForVidyo(vidyoKeyboardPTZ);
        }

        private void ParsePatInfo(string patInfo)
        {
            // An empty record returns early, and so does one with fewer than 7 fields; in both
            // cases every patient property stays unchanged.
            if (string.IsNullOrEmpty(patInfo))
                return;

            int tempint;
            string[] delimited = patInfo.Split(_c5Delim);
            if (delimited.Length < 7)
                return;

            _dataContext.PatientName = delimited[0];

            // Field 1 is skipped: name, room and bed come from fields 0, 2 and 3.
            _dataContext.PatientRoom = delimited[2];
            _dataContext.PatientBed = delimited[3];
            // The ConferenceID from field 6 is applied only when AdditionalVideoData already
            // exists, and run parameters create it.
            if (_dataContext.AdditionalVideoData != null)
            {
                _dataContext.AdditionalVideoData.ConferenceID = delimited[6];
            }

            // Unparsable BTG status and patient context fall back to None and InvalidContext
            // rather than keeping old values. The integers are cast without the Enum.IsDefined
            // check that ParseContextInfo performs.
            if (int.TryParse(delimited[4], out tempint))
            {
                _dataContext.BTGStatus = (BTGStatus)tempint;
            }
            else
            {
                _dataContext.BTGStatus = BTGStatus.None;
            }

            if (int.TryParse(delimited[5], out tempint))
            {
                _dataContext.PatientContext = (PatientContext)tempint;
            }
            else
            {
                _dataContext.PatientContext = PatientContext.InvalidContext;
            }
        }

        private void ParseLocalDevices(string allDeviceInfo)
        {
            // LocalDevices is emptied before any validation, so even a malformed message clears
            // the previous list. The layout is devices, \x02, connect device; devices then splits
            // on \x06 into the device list, the default device ID and an optional window geometry.
            _dataContext.LocalDevices = new List<VDCamera>();
            string[] firstDelim = allDeviceInfo.Split(_c2Delim);
            if (firstDelim.Length < 2)
                return;
            string devices = firstDelim[0];
            _dataContext.ConnectWithDevice = firstDelim[1];
            string[] deviceInfo = devices.Split(_c6Delim);
            if (deviceInfo.Length < 2)
                return;
            string devInfo = deviceInfo[0];
            _dataContext.DefaultDeviceID = deviceInfo[1];
            // Window geometry is read only when exactly three \x06 sections are present; exactly
            // two sections, or four or more, clear WindowSizeData.
            if (deviceInfo.Length == 3)
            {
                int tempParse, tempX, tempY, tempH, tempW;
                tempX = 0;
                tempY = 0;
                tempH = 0;
                tempW = 0;
                WindowState tempState = WindowState.Normal;
                string[] deviceSize = deviceInfo[2].Split(_c5Delim);
                // Geometry fields are X, Y, width and height, with an optional fifth window state.
                // An unparsable number becomes 0 and a missing state stays Normal. For example,
                // "10\x0520\x05800\x05600\x052" gives X 10, Y 20, width 800, height 600 and state
                // 2, which is WindowState.Maximized.
                if (deviceSize.Length < 4)
                {
                    _dataContext.WindowSizeData = null;
                }
                else
                {
                    if (int.TryParse(deviceSize[0], out tempParse))
                        tempX = tempParse;
                    if (int.TryParse(deviceSize[1], out tempParse))
                        tempY = tempParse;
                    if (int.TryParse(deviceSize[2], out tempParse))
                        tempW = tempParse;
                    if (int.TryParse(deviceSize[3], out tempParse))
                        tempH = tempParse;
                    if (deviceSize.Length > 4 && int.TryParse(deviceSize[4], out tempParse))
                        tempState = (WindowState)tempParse;
                    _dataContext.WindowSizeData = new WindowSizeData(tempX, tempY, tempW, tempH, tempState);
                }
            }
            else
            {
                _dataContext.WindowSizeData = null;
            }
            // When the device section is blank, DeviceIDs and LocalDevice keep their previous
            // values, even though LocalDevices was emptied above.
            if (!string.IsNullOrWhiteSpace(devInfo))
            {
                // DeviceIDs is rebuilt as the caret-joined IDs of the accepted cameras in message
                // order. For accepted cameras with IDs A and B, it ends as A^B.
                _dataContext.DeviceIDs = "";
                string[] myDevices = devInfo.Split(_c5Delim);
                try
                {
                    bool isFirstDevice = true;
                    _dataContext.DeviceIDs = "";
                    foreach (string aDevice in myDevices)
                    {
                        if (!string.IsNullOrWhiteSpace(aDevice))
                        {
                            VDCamera newCamera = ParseDevice(aDevice);
                            if (newCamera != null && newCamera.VerifyDevice())
                            {
                                // Webcam entries are dropped unless HasWebcam is set, so run
                                // parameters must arrive before this message for webcams to be
                                // listed.
                                if (!newCamera.IsWebcam || _dataContext.HasWebcam)
                                {
                                    _dataContext.LocalDevices.Add(newCamera);
                                    // The first accepted camera becomes LocalDevice;
                                    // DefaultDeviceID is stored separately and plays no part in
                                    // this choice.
                                    if (isFirstDevice)
                                    {
                                        _dataContext.LocalDevice = newCamera;
                                        isFirstDevice = false;
                                    }
                                    if (!string.IsNullOrEmpty(_dataContext.DeviceIDs))
                                    {
                                        _dataContext.DeviceIDs += "^";
                                    }
                                    _dataContext.DeviceIDs += newCamera.DeviceID;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // don't care
                }
            }
        }

        private VDCamera ParseDevice(string device)
        {
            // One device string may hold several alternative entries split on \x0B, and each entry
            // is split on \x07 into properties. The first entry that passes VerifyDevice is
            // returned. If an entry's VideoCntrl matches VideoControlMap.GetClassType(4), the
            // whole device is rejected with null, even when a later entry would verify. When no
            // entry verifies, the result is also null.
            string[] camerasAll = device.Split(_c11Delim);
            VDCamera oCurrDevice = null;
            foreach (string single in camerasAll)
            {
                string[] cameraInfo = single.Split(_c7Delim);
                VDCamera newCamera = new VDCamera();
                newCamera.ParseCamera(cameraInfo);
                if (newCamera.VideoCntrl == VideoControlMap.GetClassType(4))
                {
                    //return without initializing any component
                    return null;
                }
                else if (newCamera != null && newCamera.VerifyDevice())
                {
                    oCurrDevice = newCamera;
                    break;
                }
            }
            return oCurrDevice;
        }

        private void ParseCaptureImageData(string captureImageData)
        {
            _dataContext.IsCaptureImageAllowed = BooleanUtilities.ServerStringToBoolean(captureImageData);
        }

        private void ParseConnectInfo(string connectInfo)
        {
            // The member ID is the first \x08-delimited field of the first \x04-delimited section;
            // all other sections and fields are ignored.
            string[] setups = connectInfo.Split(_c4Delim);
            string[] responseInfo = setups[0].Split(_c8Delim);
            _dataContext.MemberID = responseInfo[0];
        }

        /// <summary>
        /// Last remote device list seen, used to skip repeated updates. It is reset to null when
        /// the list was the bare \x06 separator, so the next such empty list is processed again
        /// instead of being treated as a repeat.
        /// </summary>
        private string _prevRemoteDevInfo;
        /// <summary>
        /// Set after the first processed update. From then on, an empty list with no current remote
        /// device only clears RemoteDevices and returns.
        /// </summary>
        private bool _isRemoteDeviceLoaded;
        private void ParseRemoteInfo(string info)
        {
            // Field 0 of the \x05-split message is the \x06-delimited device list, and field 1,
            // when present, is the remote pause status.
            string[] currState = info.Split(_c5Delim);
            string devices = currState[0];
            // Reset on every call, including repeats, so it is true only when this particular
            // update changed or removed the remote device.
            _dataContext.ReconnectAfterLoad = false;
            if (_prevRemoteDevInfo == null || !string.Equals(devices, _prevRemoteDevInfo))
            {
                if (devices == _c6Delim[0].ToString())
                {
                    _prevRemoteDevInfo = null;
                }
                else
                {
                    _prevRemoteDevInfo = devices;
                }

                string[] deviceInfo = devices.Split(_c6Delim);
                string oldRemoteDevID = "";
                if (_dataContext.RemoteDevice != null)
                {
                    oldRemoteDevID = _dataContext.RemoteDevice.DeviceID;
                }
                // Only a length above 1 counts as a real list. An empty string or the lone \x06
                // separator, which has length 1, takes the no-devices branch.
                if (devices.Length > 1)
                {
                    // The list is rebuilt from scratch. The first verified camera becomes
                    // RemoteDevice, and if its ID differs from the one held before this update,
                    // ReconnectAfterLoad is set. For example, an old ID 7 and a new first ID 9
                    // request a reconnect, while an empty old ID never does.
                    _dataContext.RemoteDevice = null;
                    _dataContext.RemoteDevices = new List<VDCamera>();
                    foreach (string aDevice in deviceInfo)
                    {
                        VDCamera newCamera = ParseDevice(aDevice);
                        if (newCamera != null && newCamera.VerifyDevice())
                        {
                            _dataContext.RemoteDevices.Add(newCamera);
                            if (_dataContext.RemoteDevice == null)
                            {
                                _dataContext.RemoteDevice = newCamera;
                                if (!string.IsNullOrEmpty(oldRemoteDevID) &&
                                    oldRemoteDevID != newCamera.DeviceID)
                                {
                                    _dataContext.ReconnectAfterLoad = true;
                                }
                                //switching to a new MultiParty Device
                                if (_dataContext.IsMultiParty)
                                {
                                    //no need to fire MultiPartyEvent (MainWindowCommunicator) as VMR server deletes the connection and send update info
                                    _dataContext.RemoteDevice.IsMultiParty = false;
                                    // When a multi-party session was active, the new first device
                                    // ends it, and MultiPartyImageCaptureAllowedChanged is raised
                                    // so image-capture permission is re-evaluated.
                                    _dataContext.IsMultiParty = false;
                                    //Since MultiParty incorrectly calls to allow image capture, we need to call this again to correctly let us know that imageCaptureAllowed is true.
                                    _dataContext.MultiPartyImageCaptureAllowedChanged = true;
                                }
                            }
                            else if (_dataContext.RemoteDevice != newCamera && _dataContext.VideoContext == VideoContext.VideoVisit)
                            {
                                // Each ParseDevice result is a new VDCamera, so in a video visit a
                                // second verified device marks the session multi-party.
                                _dataContext.RemoteDevice.IsMultiParty = true;
                                _dataContext.IsMultiParty = true;
                                //Since MultiParty incorrectly calls to allow image capture, we need to call this again to correctly let us know that imageCaptureAllowed is true.
                                _dataContext.MultiPartyImageCaptureAllowedChanged = true;
                            }
                        }
                    }
                }
                else
                {
                    // This branch returns before _isRemoteDeviceLoaded is set and before the pause
                    // status is read.
                    if (_dataContext.RemoteDevice == null && _isRemoteDeviceLoaded)
                    {
                        // THIS FIXES the issue for when a device isn't plugged in and you are logged.  
                        // on prime there will be an initial "0" RunParm send when it initializes since load happens after websocket connect
                        _dataContext.RemoteDevices = null;
                        return;
                    }
                    //Remote Device Unplugged
                    if (_dataContext.RemoteDevice != null)
                    {
                        // Losing an existing remote device requests a reconnect before both remote
                        // fields are cleared.
                        _dataContext.ReconnectAfterLoad = true;
                    }
                    _dataContext.RemoteDevice = null;
                    _dataContext.RemoteDevices = null;
                }
                _isRemoteDeviceLoaded = true;
                // Pause status is read only in a video visit, only when field 1 exists, and only
                // when it parses as an integer.
                if (_dataContext.VideoContext == VideoContext.VideoVisit && currState.Length > 1)
                {
                    string remoteDevInfo = currState[1];
                    int iTemp;
                    if (int.TryParse(remoteDevInfo, out iTemp))
                    {
                        _dataContext.RemotePauseStatus = (PauseStatus)iTemp;
                    }
                }
            }
            else
            {
                // An unchanged device list is reported as handled, so the caller does not forward
                // it to listeners again.
                MessageHandled = true;
            }
        }

        private void ParseAuthTicket(string messageInfo)
        {
            if (string.IsNullOrWhiteSpace(messageInfo))
                return;

            // The payload is role, \x02, ticket; a blank or single-field payload leaves
            // AuthTicketData unchanged.
            string[] delimited = messageInfo.Split(_c2Delim);
            if (delimited.Length < 2)
                return;

            RoleType type = (RoleType)(0);
            // Enum.TryParse accepts a role name or its number; on failure it sets type to the
            // enum's zero value, so the ticket is still created.
            Enum.TryParse(delimited[0], out type);

            _dataContext.AuthTicketData = new AuthTicketData(delimited[1], type);
        }

        private void ParseContextInfo(string patInfo)
        {
            // Only field 5 of the patient record matters here. An empty message, fewer than six
            // fields, non-integer text or an integer not defined in PatientContext all yield
            // InvalidContext.
            if (string.IsNullOrEmpty(patInfo))
            {
                _dataContext.PatientContext = PatientContext.InvalidContext;
                return;
            }

            string[] delimited = patInfo.Split(_c5Delim);
            int tempVal = 0;
            bool parseSuccessful = delimited.Length > 5 && int.TryParse(delimited[5], out tempVal);

            if (parseSuccessful && Enum.IsDefined(typeof(PatientContext), tempVal))
            {
                _dataContext.PatientContext = (PatientContext)tempVal;
            }
            else
            {
                _dataContext.PatientContext = PatientContext.InvalidContext;
            }
        }

        private void ParseQuitMessage(string message)
        {
            // The flag is inverted: a message read as true leaves ForceQuit false, and any other
            // value forces the quit.
            _dataContext.ForceQuit = !BooleanUtilities.ServerStringToBoolean(message);
            // It's a befuddling structure, but this closes the control. Needs to be here to avoid cancelling after force quit
            _dataContext.CancelClose = false;
        }

        private void ParseHyperspaceLocked(string message)
        {
            // only mark hyperspace locked when screen is locked not when it is unlocked
            _dataContext.IsHyperspaceLocked = BooleanUtilities.ServerStringToBoolean(message);
        }

        /// <summary>
        /// Control-character delimiters for the nested payload format. Each nesting level uses its
        /// own character, so an inner section stays intact when its outer level is split.
        /// </summary>
        private static char[] _c2Delim = new char[] { '\x02' };
        private static char[] _c4Delim = new char[] { '\x04' };
        private static char[] _c5Delim = new char[] { '\x05' };
        private static char[] _c6Delim = new char[] { '\x06' }; //separates devices
        private static char[] _c7Delim = new char[] { '\x07' }; //separates device properties
        private static char[] _c8Delim = new char[] { '\x08' }; //separates ConnectResponse info
        private static char[] _c9Delim = new char[] { '\x09' };
        private static char[] _c11Delim = new char[] { '\x0B' }; //separates alternative entries of one device
    }
}
