// The people connected to the video, the
// local devices offered, and pausing, playing and silencing the video of VideoHostControlViewModel.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public abstract partial class VideoHostControlViewModel
    {
        /// <summary>The names the people pane lists (the other users of the video).</summary>
        public ObservableCollection<string> ConnectedUsers { get; } = new ObservableCollection<string>();

        /// <summary>The host's local devices, one a device ID (the first of a repeated ID wins).</summary>
        protected Dictionary<string, VDCamera> FilterLocalDevices()
        {
            Dictionary<string, VDCamera> devices = new Dictionary<string, VDCamera>();
            if (Model?.LocalDevices != null)
            {
                foreach (VDCamera device in Model.LocalDevices)
                {
                    if (device != null && !string.IsNullOrEmpty(device.DeviceID) && !devices.ContainsKey(device.DeviceID))
                    {
                        devices.Add(device.DeviceID, device);
                    }
                }
            }
            return devices;
        }

        protected List<VDCamera> FilterLocalDevicesList()
        {
            return FilterLocalDevices().Values.ToList();
        }

        protected void SetLocalCamera(VDCamera camera)
        {
            LocalCamera = camera;
            if (Model != null)
            {
                Model.LocalDevice = camera;
            }
        }

        protected void SetLocalCameras(List<VDCamera> cameras)
        {
            LocalCameras = cameras;
        }

        protected void SetPauseFlag(bool isPaused)
        {
            _isPaused = isPaused;
        }

        public bool IsPaused()
        {
            return _isPaused;
        }

        /// <summary>Pauses the remote video (the host paused it).</summary>
        protected void Pause()
        {
            _isPaused = true;
            _remVideo?.Pause(true);
            IsPlaying = false;
        }

        /// <summary>Plays the remote video.</summary>
        internal void Play()
        {
            _isPaused = false;
            _remVideo?.Pause(false);
            IsPlaying = _remVideo != null;
        }

        /// <summary>The main window moved or changed size: the overlays are placed again.</summary>
        private void MainWindowMoved(int left, int top, int width, int height)
        {
            SetOverlayPositions();
        }

        /// <summary>The control's arrange pass places the video and the overlays over it.</summary>
        protected void SetOverlayPositions()
        {
            ReArrangeVideoDelegate?.Invoke();
        }

        /// <summary>Takes the remote display out of the control and disposes it, ending its connection unless told not to.</summary>
        protected void DisposeRemoteVideo(bool endConnection = true)
        {
            if (_remVideo == null)
            {
                return;
            }
            _disposingVideo = true;
            try
            {
                UnparentRemoteVideoDelegate?.Invoke();
                _remVideo.DisposeDisplay(true, endConnection);
            }
            finally
            {
                _remVideo = null;
                _remoteVideoSetup = false;
                _remVideoHasBeenLoaded = false;
                _disposingVideo = false;
                IsPlaying = false;
            }
        }

        /// <summary>Disposes both displays.</summary>
        protected void DisposeVideo()
        {
            DisposeRemoteVideo();
            DisposeLocalVideo();
        }

        /// <summary>Stops sound both ways on the remote video.</summary>
        protected void StopAudio()
        {
            _remVideo?.ToggleAudio(false, false);
        }

        protected void ToggleLocalAudio(bool transmit, bool receive)
        {
            _locVideo?.ToggleAudio(transmit, receive);
        }

        /// <summary>
        /// The display that carries this side's own stream: the local display when the camera keeps
        /// separate feeds, else the remote display (which then carries both ways).
        /// </summary>
        protected VideoDisplay GetVideoForPauseAction()
        {
            return Model?.RemoteDevice?.SeparateFeeds == true ? _locVideo : _remVideo;
        }
    }
}
