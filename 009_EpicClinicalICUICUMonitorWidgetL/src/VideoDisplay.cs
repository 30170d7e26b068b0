// Written from its subclasses (the Axis, media element, Vidyo, web and external-process displays)
// and its callers (VideoManager, VideoHostControl and the video host view models): the base of
// every video display.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public abstract class VideoDisplay : UserControl
    {
        protected VideoDisplay()
        {
            Loaded += Main_Loaded;
            Unloaded += VideoDisplay_Unloaded;
        }

        #region Display life cycle

        protected abstract void Main_Loaded(object sender, RoutedEventArgs e);

        protected abstract void VideoDisplay_Unloaded(object sender, RoutedEventArgs e);

        protected abstract void CreateVideoDisplay();

        protected abstract void VideoSetup();

        public abstract void EndControlInit();

        public virtual void AfterDisplayLoaded()
        {
        }

        public abstract void DisposeDisplay(bool FullDispose, bool EndConnection);

        public virtual void PartialDispose()
        {
        }

        public abstract void ResetVideo();

        public abstract void RedrawVideo(Size size);

        public virtual Size GetDesiredVideoSize(Size constraint)
        {
            return constraint;
        }

        public virtual Size GetDesiredVideoSize(Size constraint, FixedDimension fd)
        {
            return GetDesiredVideoSize(constraint);
        }

        protected virtual void OnIsShownInViewChanged()
        {
        }

        #endregion

        #region Audio and video

        public abstract bool Mute { get; set; }

        public abstract int Volume { get; set; }

        public abstract bool IsTransmitAudio { get; set; }

        public virtual int TransmitVolume { get; set; }

        public abstract void AudioTransmit(bool Transmit);

        public abstract void ToggleAudio(bool Transmit, bool Receive);

        public abstract void Pause(bool pause);

        public abstract void PauseVideo(bool Pause);

        public abstract void StartPrivacyMode();

        public abstract void EndPrivacyMode(bool noReconnect);

        public abstract void SendDoorbell();

        public abstract string GetIP();

        public virtual string CaptureImage()
        {
            return null;
        }

        public virtual double AspectRatio
        {
            get { return (double)4 / 3; }
        }

        public virtual Rect PiPCoords
        {
            get { return Rect.Empty; }
        }

        public virtual bool LowBandwidthMode { get; set; }

        public virtual bool IsMultiParty { get; set; }

        public virtual void HandleMultiParty(bool isMultiPartyOn)
        {
        }

        public virtual bool UsesConferencing
        {
            get { return false; }
        }

        public virtual bool IsWatchList { get; set; }

        public virtual bool IsDraggable { get; set; }

        public virtual bool IsMovingToAnotherParent { get; set; }

        public virtual SerializableDictionary<string, string> Webcams
        {
            get { return null; }
        }

        public virtual SerializableDictionary<string, string> Mics
        {
            get { return null; }
        }

        public virtual SerializableDictionary<string, string> Speakers
        {
            get { return null; }
        }

        public virtual void SetWebcam(string key, string name)
        {
        }

        public virtual void SetMic(string key, string name)
        {
        }

        public virtual void SetSpeaker(string key, string name)
        {
        }

        public virtual void SetFDICamera(string fdiUrl)
        {
        }

        public virtual void SendFDIUrlToVideoDisplay(string fdiID, string fdiURL)
        {
        }

        internal virtual string CalculateConnectionStatusMessage()
        {
            return string.Empty;
        }

        internal virtual ECALState CalculateECALState()
        {
            return null;
        }

        #endregion

        #region Pan, tilt, zoom and presets

        public abstract void InitPTZ();

        public abstract void Zoom(int amount);

        public virtual void KeyboardPTZ(Key input)
        {
        }

        public virtual bool UsingKeyboardPTZ
        {
            get { return false; }
        }

        public virtual bool IsMousePTZEnabled { get; set; }

        public virtual bool SupportsZoom { get; set; }

        public virtual bool SupportsPresets { get; set; }

        public abstract List<Preset> GetPresets();

        public virtual void AddNewPreset(string presetName)
        {
        }

        public abstract void DeletePreset(string presetName);

        public virtual void GoToPreset(Preset preset)
        {
        }

        #endregion
    }
}
