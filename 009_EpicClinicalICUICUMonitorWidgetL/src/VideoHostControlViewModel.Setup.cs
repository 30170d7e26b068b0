// The start-up of a video
// context (its timers), the volumes it keeps between sessions and the camera-type hardware it
// offers (both in the user's registry, under Software\Epic\VideoControls), the prerecorded sound
// button, reloading, talking, choosing the local camera and the presets list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Win32;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public abstract partial class VideoHostControlViewModel
    {
        private const string REGISTRY_KEY = @"Software\Epic\VideoControls";
        private const int DEFAULT_VOLUME = 50;
        private const int DEFAULT_TRANSMIT_VOLUME = 100;

        #region Start-up

        /// <summary>Creates the timers that hide the menus after they lose focus and show the connecting banner.</summary>
        protected void Init()
        {
            if (_hideMoreMenuOnDeactivate == null)
            {
                _hideMoreMenuOnDeactivate = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
                _hideMoreMenuOnDeactivate.Tick += HideMoreMenu_Tick;
            }
            if (_hidePeoplePaneOnDeactivate == null)
            {
                _hidePeoplePaneOnDeactivate = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
                _hidePeoplePaneOnDeactivate.Tick += HidePeoplePane_Tick;
            }
            if (_showConnectingTimer == null)
            {
                _showConnectingTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
                _showConnectingTimer.Tick += (sender, e) =>
                {
                    _showConnectingTimer.Stop();
                    ShowBannerText = true;
                };
            }
        }

        internal void Control_Loaded()
        {
            Init();
            if (ReinitializeVideoOnLoad && _remVideo == null && RemoteCamera != null)
            {
                ReinitializeVideoOnLoad = false;
                SetupMainVideo();
            }
            UpdateUI();
        }

        internal void Control_Unloaded()
        {
            HideMoreMenu();
            HidePeoplePane();
            HideConnectionStatusMessage();
            HideTransmitSlider();
            HideReceiveSlider();
            HidePipControls();
            HideZoomControls();
            HidePresetPopup();
        }

        #endregion

        #region Volumes and hardware

        protected int LoadVolume()
        {
            return ReadSetting("Volume", DEFAULT_VOLUME);
        }

        protected void SaveVolume()
        {
            WriteSetting("Volume", Volume);
        }

        private int LoadTransmitVolume()
        {
            return ReadSetting("TransmitVolume", DEFAULT_TRANSMIT_VOLUME);
        }

        private void SaveTransmitVolume()
        {
            WriteSetting("TransmitVolume", TransmitVolume);
        }

        /// <summary>Sets the saved volume without it counting as a change by the user.</summary>
        protected void LoadDefaultVolume()
        {
            if (_preventLoadingDefaultVolume)
            {
                return;
            }
            _loadingDefaultVolume = true;
            try
            {
                Volume = LoadVolume();
            }
            finally
            {
                _loadingDefaultVolume = false;
            }
        }

        /// <summary>
        /// The webcams, microphones and speakers offered with the remote camera's type: values (ID =
        /// name) of the keys Webcams, Mics and Speakers under Hardware\&lt;camera type&gt;.
        /// </summary>
        protected void LoadHardwareFromRegistry()
        {
            string cameraType = RemoteCamera?.CoercedCameraType;
            if (string.IsNullOrEmpty(cameraType))
            {
                CameraSpecificHardware = null;
                return;
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY + @"\Hardware\" + cameraType))
            {
                if (key == null)
                {
                    CameraSpecificHardware = null;
                    return;
                }
                CameraTypeHardware hardware = new CameraTypeHardware();
                ReadDevices(key, "Webcams", hardware.Webcams);
                ReadDevices(key, "Mics", hardware.Mics);
                ReadDevices(key, "Speakers", hardware.Speakers);
                CameraSpecificHardware = hardware;
            }
        }

        private static void ReadDevices(RegistryKey hardwareKey, string name, SelectionList devices)
        {
            using (RegistryKey key = hardwareKey.OpenSubKey(name))
            {
                if (key == null)
                {
                    return;
                }
                foreach (string id in key.GetValueNames())
                {
                    devices.Add(new SelectionListObject(id, Convert.ToString(key.GetValue(id)), false));
                }
            }
        }

        private static int ReadSetting(string name, int defaultValue)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY))
            {
                object value = key?.GetValue(name);
                return value is int number ? Math.Max(0, Math.Min(100, number)) : defaultValue;
            }
        }

        private static void WriteSetting(string name, int value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY))
            {
                key.SetValue(name, value, RegistryValueKind.DWord);
            }
        }

        #endregion

        #region Sounds, reload, talk and cameras

        /// <summary>The prerecorded sound button is offered while there are sounds to play.</summary>
        protected void UpdatePrerecoredSound()
        {
            ShowPrerecordedSoundButton = PrerecordedSounds != null && PrerecordedSounds.Count > 0;
            Notify(nameof(PrerecordedSounds));
            UpdateToolbar();
        }

        protected void ReloadLocalVideo()
        {
            DisposeLocalVideo();
            SetupLocalVideo();
        }

        /// <summary>The user asked for the video to be loaded again.</summary>
        internal void HandleReload()
        {
            DisposeRemoteVideo();
            SetupMainVideo();
        }

        internal void HandleTalkPress()
        {
            if (IsTwoWayOn)
            {
                EndTalk();
            }
            else
            {
                StartTalk();
            }
        }

        /// <summary>Offers the local cameras; the one picked becomes the local camera.</summary>
        internal void HandleCameraSelect()
        {
            List<VDCamera> cameras = FilterLocalDevicesList();
            if (cameras.Count == 0)
            {
                return;
            }
            ListBox list = new ListBox { ItemsSource = cameras.Select(camera => camera.CameraName ?? camera.DeviceID).ToList() };
            list.SelectedIndex = Math.Max(0, cameras.FindIndex(camera => camera.DeviceID == LocalCamera?.DeviceID));
            Window selection = new Window
            {
                Content = list,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStyle = WindowStyle.ToolWindow,
                ShowInTaskbar = false,
                Owner = _owner,
            };
            list.MouseUp += (sender, e) =>
            {
                if (list.SelectedIndex >= 0)
                {
                    UpdateLocalCamera(cameras[list.SelectedIndex].DeviceID);
                }
                selection.Close();
            };
            selection.Deactivated += (sender, e) => selection.Close();
            PositionCameraSelectionDelegate?.Invoke(selection);
            selection.Show();
        }

        #endregion

        #region Presets

        /// <summary>Builds the presets list of the remote camera (its home and standby presets reserved).</summary>
        internal void SetUpPresetPopup()
        {
            if (PresetListSidebar == null)
            {
                PresetListSidebar = new PresetList();
            }
            List<Preset> reserved = new List<Preset>();
            if (_homePreset != null)
            {
                reserved.Add(_homePreset);
            }
            if (_standbyPreset != null)
            {
                reserved.Add(_standbyPreset);
            }
            PresetListSidebar.Initialize(_remVideo?.GetPresets() ?? new List<Preset>(), reserved, Model?.HasPresetSecurity ?? false);
        }

        /// <summary>Puts the presets list back into the control after it moved.</summary>
        internal void AddPresetsToTree()
        {
            Notify(nameof(PresetSidebar));
        }

        internal void CleanUpPresets()
        {
            PresetListSidebar?.Hide();
            PresetListSidebar = null;
        }

        internal void PresetSidebarExpanded()
        {
            PresetSidebar = true;
        }

        internal void PresetSidebarCollapsed()
        {
            PresetSidebar = false;
        }

        #endregion
    }
}
