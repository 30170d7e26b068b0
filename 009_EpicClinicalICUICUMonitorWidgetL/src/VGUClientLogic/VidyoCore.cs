// VidyoVideoDisplay's core over the Vidyo client
// (VGUClientLogic.VidyoClient, P/Invoke into the vendor's VidyoClientDll.dll) and the VISCA
// pan/tilt/zoom of the remote camera (VidyoPTZManager). It lives in the namespace the display
// imports for it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils;
using VGUClientLogic;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.ConfigurationTools.ViewVideoGUI
{
    internal class VidyoCore
    {
        private const bool USE_TILES = false;
        /// <summary>Share of the video the self view takes, at the bottom right.</summary>
        private const double PIP_SCALE = 0.25;

        private VidyoPTZManager _ptzManager;
        private VidyoClient.OutEventCallback _outEventCallback;
        private int _width;
        private int _height;
        private int _zoomSpeed;
        private double _aspectRatio = (double)4 / 3;
        private bool _started;
        private bool _mute;
        private bool _audioTransmit;
        private int _volume;
        private IntPtr _parentWindow;

        #region Properties set by the display

        public string ConferenceID { get; set; }
        public string DebugPath { get; set; }
        public string RemoteDeviceID { get; set; }
        public string RemoteID { get; set; }
        public string RemoteExtension { get; set; }
        public bool IsMultiParty { get; set; }
        public bool PipEnabled { get; set; } = true;
        /// <summary>Whether a dropped conference is joined again.</summary>
        public bool Reconnect { get; set; } = true;

        #endregion

        #region State read by the display

        public string ErrorMessage { get; private set; }
        public string ExternalVideoID { get; private set; }
        public string RoomID { get; private set; }

        #endregion

        #region Callbacks to the display

        public Action PartyDisconnected { get; set; }
        public Action<double> AspectRatioChanged { get; set; }
        public Action ConferenceActive { get; set; }
        public Action<bool> PTZUpdated { get; set; }
        public Action<bool> MousePTZControlUpdated { get; set; }
        public Action<uint, int, int> MouseDown { get; set; }
        public Action<uint> MouseUp { get; set; }
        public Action<int, int> MouseMove { get; set; }
        public Action<SerializableDictionary<string, string>> WebcamsLoadedDelegate { get; set; }
        public Action<SerializableDictionary<string, string>> MicsLoadedDelegate { get; set; }
        public Action<SerializableDictionary<string, string>> SpeakersLoadedDelegate { get; set; }

        public event Action<CameraPosition> CameraPositionForPresetReceived;
        public event Action<Key> KeyboardPTZInputReceived;

        #endregion

        /// <summary>The remote camera's zoom speed and whether it can be steered.</summary>
        public void SetPTZProperties(VDCamera camera)
        {
            _zoomSpeed = camera?.MaxZoomSpeed ?? 0;
        }

        /// <summary>
        /// Starts the Vidyo client in the display's window and joins the conference of the remote
        /// room. False (with ErrorMessage) when the client cannot start or the room cannot be reached.
        /// </summary>
        public bool Initialize(VDCamera localCamera, string displayName, string userID, bool isMultiParty, bool isMonitor,
            bool isWatchList, IntPtr parentWindow, bool isVideoVisit, bool pausedAtStart)
        {
            ErrorMessage = null;
            IsMultiParty = isMultiParty;
            try
            {
                VidyoClient.LogParams logParams = new VidyoClient.LogParams();
                if (!string.IsNullOrEmpty(DebugPath))
                {
                    logParams.setPathToLogDir(DebugPath);
                }
                logParams.setLogBaseFileName("VidyoClient");
                _outEventCallback = OnOutEvent;
                if (!VidyoClient.Initialize(_outEventCallback, logParams, USE_TILES) ||
                    !VidyoClient.Start(_outEventCallback, logParams, parentWindow, new System.Drawing.Size(_width, _height), new VidyoClient.ProfileParams(), USE_TILES))
                {
                    ErrorMessage = Resources.UnableToReachCamera;
                    return false;
                }
                _started = true;
                _parentWindow = parentWindow;
                LoadDevices();

                if (string.IsNullOrEmpty(RemoteID))
                {
                    ErrorMessage = Resources.UnableInviteToConference;
                    return false;
                }
                VidyoClient.SendEvent(VidyoClient.InEvent.LOGIN, new VidyoClient.InEventLogin
                {
                    portalUri = RemoteID,
                    userName = userID ?? displayName,
                    clientType = VidyoClient.ClientType.W,
                }, USE_TILES);
                ExternalVideoID = RemoteExtension;
                RoomID = ConferenceID;

                _ptzManager = new VidyoPTZManager(RemoteDeviceID, USE_TILES, _zoomSpeed);
                _ptzManager.RequestedCameraPositionInfoLoaded += position => CameraPositionForPresetReceived?.Invoke(position);

                Mute = _mute;
                AudioTransmit = !pausedAtStart && _audioTransmit;
                if (pausedAtStart)
                {
                    PauseLocalVideo();
                }
                return true;
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException || ex is BadImageFormatException)
            {
                ErrorMessage = ex.Message;
                return false;
            }
        }

        public void Destroy()
        {
            _ptzManager?.Dispose();
            _ptzManager = null;
            if (_started)
            {
                VidyoClient.SendEvent(VidyoClient.InEvent.LEAVE, USE_TILES);
                VidyoClient.Stop(USE_TILES);
                VidyoClient.Uninitialize(USE_TILES);
                _started = false;
            }
        }

        public void Resize(int width, int height)
        {
            _width = Math.Max(0, width);
            _height = Math.Max(0, height);
            if (_started)
            {
                VidyoClient.SendEvent(VidyoClient.InEvent.RESIZE, new VidyoClient.InEventResize { x = 0, y = 0, width = (uint)_width, height = (uint)_height }, USE_TILES);
            }
        }

        /// <summary>Where the self view sits in the video, in pixels; empty without one.</summary>
        public Rect PiPCoords()
        {
            if (!PipEnabled || IsMultiParty || _width == 0 || _height == 0)
            {
                return Rect.Empty;
            }
            double width = _width * PIP_SCALE;
            double height = width / _aspectRatio;
            return new Rect(_width - width, _height - height, width, height);
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        /// <summary>A screenshot of the video (the pixels of its window) as an image file; its full path.</summary>
        public string TakeScreenShot()
        {
            if (!_started || _parentWindow == IntPtr.Zero || !GetWindowRect(_parentWindow, out RECT rect))
            {
                return null;
            }
            int left = rect.left, top = rect.top, width = rect.right - rect.left, height = rect.bottom - rect.top;
            if (width <= 0 || height <= 0)
            {
                return null;
            }
            string path = Path.Combine(Path.GetTempPath(), "VidyoScreenshot_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".png");
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height))
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                graphics.CopyFromScreen(left, top, 0, 0, new System.Drawing.Size(width, height));
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        #region Audio and local video

        public bool Mute
        {
            get { return _mute; }
            set
            {
                _mute = value;
                if (_started)
                {
                    VidyoClient.SendEvent(VidyoClient.InEvent.MUTE_AUDIO_OUT, new VidyoClient.InEventMute { willMute = VidyoClient.ConvertBool(value) }, USE_TILES);
                }
            }
        }

        public bool AudioTransmit
        {
            get { return _audioTransmit; }
            set
            {
                _audioTransmit = value;
                if (_started)
                {
                    VidyoClient.SendEvent(VidyoClient.InEvent.MUTE_AUDIO_IN, new VidyoClient.InEventMute { willMute = VidyoClient.ConvertBool(!value) }, USE_TILES);
                }
            }
        }

        /// <summary>0 to 100.</summary>
        public int Volume
        {
            get { return _volume; }
            set
            {
                _volume = Math.Max(0, Math.Min(100, value));
                if (_started)
                {
                    VidyoClient.RequestVolume request = new VidyoClient.RequestVolume { volume = (uint)(_volume * 65535 / 100) };
                    VidyoClient.SendRequest(VidyoClient.Request.SET_VOLUME_AUDIO_OUT, ref request, USE_TILES);
                }
            }
        }

        public void PauseLocalVideo()
        {
            if (_started)
            {
                VidyoClient.SendEvent(VidyoClient.InEvent.MUTE_VIDEO, new VidyoClient.InEventMute { willMute = VidyoClient.VidyoBool.TRUE }, USE_TILES);
            }
        }

        public void PlayLocalVideo()
        {
            if (_started)
            {
                VidyoClient.SendEvent(VidyoClient.InEvent.MUTE_VIDEO, new VidyoClient.InEventMute { willMute = VidyoClient.VidyoBool.FALSE }, USE_TILES);
            }
        }

        /// <summary>Picks a device by its key (its index in the client's list, as the loaded lists give it).</summary>
        public void SetWebcam(string key)
        {
            SelectDevice(key, (ref VidyoClient.RequestConfiguration config, uint index) => config.currentCamera = index);
        }

        public void SetMic(string key)
        {
            SelectDevice(key, (ref VidyoClient.RequestConfiguration config, uint index) => config.currentMicrophone = index);
        }

        public void SetSpeaker(string key)
        {
            SelectDevice(key, (ref VidyoClient.RequestConfiguration config, uint index) => config.currentSpeaker = index);
        }

        private delegate void DeviceSelector(ref VidyoClient.RequestConfiguration config, uint index);

        private void SelectDevice(string key, DeviceSelector select)
        {
            if (!_started || !uint.TryParse(key, out uint index))
            {
                return;
            }
            VidyoClient.RequestConfiguration config = new VidyoClient.RequestConfiguration();
            VidyoClient.SendRequest(VidyoClient.Request.GET_CONFIGURATION, ref config, USE_TILES);
            select(ref config, index);
            VidyoClient.SendRequest(VidyoClient.Request.SET_CONFIGURATION, ref config, USE_TILES);
        }

        /// <summary>Reads the client's webcams, microphones and speakers (index = name) and hands them to the display.</summary>
        private unsafe void LoadDevices()
        {
            VidyoClient.RequestConfiguration config = new VidyoClient.RequestConfiguration();
            VidyoClient.SendRequest(VidyoClient.Request.GET_CONFIGURATION, ref config, USE_TILES);
            WebcamsLoadedDelegate?.Invoke(DeviceNames(config.cameras, config.numberCameras));
            MicsLoadedDelegate?.Invoke(DeviceNames(config.microphones, config.numberMicrophones));
            SpeakersLoadedDelegate?.Invoke(DeviceNames(config.speakers, config.numberSpeakers));
        }

        private static unsafe SerializableDictionary<string, string> DeviceNames(byte* names, uint count)
        {
            SerializableDictionary<string, string> devices = new SerializableDictionary<string, string>();
            for (uint i = 0; i < Math.Min(count, (uint)VidyoClient.MAX_DEVICE_NUMBER); i++)
            {
                byte* name = names + i * VidyoClient.DEVICE_NAME_SIZE;
                int length = 0;
                while (length < VidyoClient.DEVICE_NAME_SIZE && name[length] != 0)
                {
                    length++;
                }
                devices[i.ToString()] = System.Text.Encoding.UTF8.GetString(name, length);
            }
            return devices;
        }

        #endregion

        #region Layout

        /// <summary>Every participant gets the same share of the layout again.</summary>
        public void DisablePreferredParticpant()
        {
            if (_started)
            {
                VidyoClient.SendEvent(VidyoClient.InEvent.LAYOUT, new VidyoClient.InEventLayout { numPreferred = 0 }, USE_TILES);
            }
        }

        /// <summary>Multi-party shows every participant; otherwise the remote room is preferred.</summary>
        public void SetConfigurationsForMultiParty(bool isMultiPartyOn)
        {
            IsMultiParty = isMultiPartyOn;
            if (_started)
            {
                VidyoClient.SendEvent(VidyoClient.InEvent.LAYOUT, new VidyoClient.InEventLayout { numPreferred = isMultiPartyOn ? 0u : 1u }, USE_TILES);
                VidyoClient.SendEvent(VidyoClient.InEvent.PREVIEW, new VidyoClient.InEventPreview
                {
                    PreviewMode = PipEnabled && !isMultiPartyOn ? VidyoClient.PreviewMode.PIP : VidyoClient.PreviewMode.NONE,
                    primaryDisplay = VidyoClient.VidyoBool.TRUE,
                }, USE_TILES);
            }
        }

        public void ResetAspectRatio()
        {
            _aspectRatio = (double)4 / 3;
            AspectRatioChanged?.Invoke(_aspectRatio);
        }

        #endregion

        #region Pan, tilt and zoom

        public void KeyboardPTZ(Key key)
        {
            if (_ptzManager == null || _width == 0 || _height == 0)
            {
                return;
            }
            switch (key)
            {
                case Key.Left:
                    _ptzManager.BeginDynamicPanTilt(-_width / 2, 0, _width, _height);
                    break;
                case Key.Right:
                    _ptzManager.BeginDynamicPanTilt(_width / 2, 0, _width, _height);
                    break;
                case Key.Up:
                    _ptzManager.BeginDynamicPanTilt(0, -_height / 2, _width, _height);
                    break;
                case Key.Down:
                    _ptzManager.BeginDynamicPanTilt(0, _height / 2, _width, _height);
                    break;
                case Key.Add:
                case Key.OemPlus:
                    _ptzManager.BeginDynamicZoom(1);
                    break;
                case Key.Subtract:
                case Key.OemMinus:
                    _ptzManager.BeginDynamicZoom(-1);
                    break;
                default:
                    _ptzManager.EndDynamicMovement();
                    break;
            }
        }

        public void StopAnyDynamicMovement()
        {
            _ptzManager?.EndDynamicMovement();
        }

        /// <summary>Turns the camera so the clicked point becomes the centre of the video.</summary>
        public void Center(int x, int y, int width, int height)
        {
            _ptzManager?.PanTiltFixedAmount(x, y, width, height);
        }

        public void DynamicPanTilt(int deltaX, int deltaY, int width, int height)
        {
            _ptzManager?.BeginDynamicPanTilt(deltaX, deltaY, width, height);
        }

        public void DynamicZoom(int amount)
        {
            _ptzManager?.BeginDynamicZoom(amount);
        }

        public void GoToPreset(Preset preset)
        {
            if (preset?.CameraPosition != null)
            {
                _ptzManager?.NavigateToPresetPosition(preset.CameraPosition.Pan, preset.CameraPosition.Tilt, preset.CameraPosition.Zoom);
            }
        }

        /// <summary>Asks the camera where it points; CameraPositionForPresetReceived gives the answer.</summary>
        public void LoadCameraPositionForPreset()
        {
            _ptzManager?.LoadCameraPositionForPreset();
        }

        #endregion

        /// <summary>Events of the Vidyo client, turned into the display's callbacks.</summary>
        private void OnOutEvent(VidyoClient.OutEvent outEvent, IntPtr param, uint paramSize, IntPtr data)
        {
            switch (outEvent)
            {
                case VidyoClient.OutEvent.DEVICES_CHANGED:
                    LoadDevices();
                    break;
                case VidyoClient.OutEvent.CONFERENCE_ACTIVE:
                case VidyoClient.OutEvent.CONFERENCE_ACTIVE_AFTER_RETRY:
                    ConferenceActive?.Invoke();
                    break;
                case VidyoClient.OutEvent.CONFERENCE_ENDED:
                case VidyoClient.OutEvent.CONFERENCE_CLEARED:
                    PartyDisconnected?.Invoke();
                    break;
                case VidyoClient.OutEvent.FECC_LIST_UPDATED:
                    PTZUpdated?.Invoke(true);
                    MousePTZControlUpdated?.Invoke(true);
                    break;
                case VidyoClient.OutEvent.CONTROL_CAMERA:
                    VidyoClient.IntPtrToObj(param, out VidyoClient.OutEventControlCamera control);
                    if (control.cameraCommand == VidyoClient.CameraControlCommand.VISCARESPONSE)
                    {
                        _ptzManager?.ReceivedPTZQueryResponse(control.commandData);
                    }
                    break;
                case VidyoClient.OutEvent.MOUSE_DOWN:
                case VidyoClient.OutEvent.MOUSE_UP:
                case VidyoClient.OutEvent.MOUSE_MOVE:
                    VidyoClient.IntPtrToObj(param, out VidyoClient.OutEventMouse mouse);
                    if (outEvent == VidyoClient.OutEvent.MOUSE_DOWN)
                    {
                        MouseDown?.Invoke(mouse.button, mouse.xPos, mouse.yPos);
                    }
                    else if (outEvent == VidyoClient.OutEvent.MOUSE_UP)
                    {
                        MouseUp?.Invoke(mouse.button);
                    }
                    else
                    {
                        MouseMove?.Invoke(mouse.xPos, mouse.yPos);
                    }
                    break;
                case VidyoClient.OutEvent.KEYDOWN:
                    VidyoClient.IntPtrToObj(param, out VidyoClient.OutEventKeyboard keyboard);
                    KeyboardPTZInputReceived?.Invoke(KeyInterop.KeyFromVirtualKey((int)keyboard.key));
                    break;
            }
        }
    }
}
