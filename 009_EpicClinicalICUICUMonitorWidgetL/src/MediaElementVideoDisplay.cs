using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Telemedicine;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls {
    /// <summary>
    /// Class made to display streams like hls or hds that use the media element.
    /// </summary>
    public class MediaElementVideoDisplay : VideoDisplay {
        /// <summary>
        /// Created by VideoSetup and reused until a full dispose; many members check it for
        /// null because Pause, Mute and LoadNewCamera can run before it exists.
        /// </summary>
        private MediaElement _video;
        /// <summary>
        /// Guards CreateVideoDisplay so the display is built only once per load; DisposeDisplay
        /// clears it so a later Loaded builds it again.
        /// </summary>
        private bool _fullyLoaded;

        private bool _privacyON;


        /// <summary>
        /// Only the first assignment through the Camera setter is stored; that assignment also
        /// replaces the camera playback reads.
        /// </summary>
        private VDCamera _camera;

        public override int Volume { get; set; }

        public override bool IsTransmitAudio { get; set; }

        private bool _mute;

        /// <summary>
        /// The flag is kept, but the player's volume is always set to 100 whatever the value;
        /// muting the player goes through ToggleAudio.
        /// </summary>
        public override bool Mute {
            get { return _mute;}
            set {
                _mute = value;
                if (_video != null) {
                    try {
                        _video.Volume = 100;
                    } catch (Exception) {
                        //Exceptions occur under some circumstances if the device is not microphone ready.
                    }
                }
            }
        }

        /// <summary>
        /// The first non-null assignment stores the camera and reloads the stream. Any later
        /// assignment ignores the new value and only restarts playback, and only if the player
        /// exists and the stored camera has an address.
        /// </summary>
        public VDCamera Camera {
            get { return _camera; }
            set {
                if (_camera == null) {
                    _camera = value;
                    _patCamera = value ?? _patCamera;
                    LoadNewCamera();
                } else {
                    if (_video != null && !String.IsNullOrEmpty(_camera.IpAddress)) {
                        ToggleVideo(true);
                    }
                }
            }
        }

        public bool IsMuted { get; set; }

        /// <summary>
        /// Width divided by height, 4:3 until the camera's resolution or the first rendered frame
        /// gives a real value.
        /// </summary>
        public override double AspectRatio {
            get { return _currentAspectRatio; }
        }

        private double _currentAspectRatio = 4.0/3;
        /// <summary>
        /// True while the ratio is still a guess. The first size change with a different ratio
        /// replaces it once and then turns this off.
        /// </summary>
        private bool _lookForAspectRatioInSizeChange = true;

        /// <summary>
        /// Zoom, presets and audio are switched off because this display only plays a stream. The
        /// ratio is read from the camera before the visual tree is built.
        /// </summary>
        public MediaElementVideoDisplay(VDCamera cam) {
            _patCamera = cam;
            HasExternalVideo = false;

            SupportsZoom = false;
            SupportsPresets = false;
            SupportsAudio = false;
            SetResolutionFromCamera();

            InitializeComponent();
        }

        /// <summary>
        /// Same as the other constructor, but also records which screen this display belongs to.
        /// </summary>
        public MediaElementVideoDisplay(VDCamera cam, string screenIdentifier) {
            _patCamera = cam;
            HasExternalVideo = false;

            _screenIdentifier = screenIdentifier;

            SupportsZoom = false;
            SupportsPresets = false;
            SupportsAudio = false;
            SetResolutionFromCamera();

            InitializeComponent();
        }

        /// <summary>
        /// Try and set the ResolutionI value, and try and calculate what the aspect ratio will be from the resolution.
        /// </summary>
        private void SetResolutionFromCamera() {
            if (_patCamera == null) {
                return;
            }
            if (String.IsNullOrEmpty(_patCamera.HiRes)) {
                return;
            }
            // A bad resolution string is logged, not thrown, and the ratio is then learned from
            // the first rendered frame.
            try {
                Resolution res = new Resolution(_patCamera.HiRes);
                _currentAspectRatio = res.AspectRatio();
                _lookForAspectRatioInSizeChange = false;
            } catch (Exception ex) {
                MessageLogging.Log("Exception while attempting to decode resolution: " + ex.Message + Environment.NewLine + ex.StackTrace, TraceEventType.Error, false);
                _lookForAspectRatioInSizeChange = true;
            }

        }


        #region Size Adjustment Calculations

        /// <summary>
        /// Calculate the size that the control should resize to, taking the desired size, aspect ratio and computes a size
        /// that will accomidate those two parameters.
        /// </summary>
        /// <param name="constraint">The available size that the parent can give the child (infinity can be given as a value)</param>
        /// <returns>The desired size of the parent</returns>
        protected override Size MeasureOverride(Size constraint) {
            // Any layout failure collapses the control to 0x0 so a bad stream cannot break the
            // parent layout.
            try {
                //if the constraint is infinite in any direction then the desired size should be whatever the item
                //really wants since it can expand.
                if (constraint.Height == Double.PositiveInfinity || constraint.Width == Double.PositiveInfinity) {
                    return base.MeasureOverride(constraint);
                }

                //we don't want infinity, but rather we want to preserve the size of the parent,
                //while still keeping our aspect ratio inside

                Size desiredSize = GetDesiredVideoSize(constraint);

                // The child is measured at the fitted size, not the constraint, so the video does
                // not stretch past the letterbox.
                base.MeasureOverride(desiredSize);
                return desiredSize;
            } catch (Exception) {
                return new Size(0, 0);
            }
        }


        /// <summary>
        /// Caluclate the desired video size for the full size of the control so that the video is centered within the controls cel and keeps its
        /// aspect ratio.
        /// </summary>
        /// <param name="constraint"> the size of the parent passed in.</param>
        /// <returns></returns>
        private Size GetDesiredVideoSize(Size constraint) {
            double height = constraint.Height;
            double width = constraint.Width;

            //Infinity values should not happen based on usage of this function. Always done with a size that we zero out
            //if a camera is not currently streaming.
            if (height == Double.PositiveInfinity || width == Double.PositiveInfinity) {
                return constraint;
            }

            // Width needed to fill the full height, and height needed to fill the full width. For
            // example, with 800x600 at 16:9 the height-based width is about 1067, wider than 800,
            // so the result is 800x450.
            double requiredhSize = height*_currentAspectRatio;
            double requiredWSize = width/_currentAspectRatio;

            //choose the smallest size of the two that continues to meet the constraints.
            Size result = new Size();
            // If the full-height width fits, height is the limiting side. Otherwise width is, and
            // height shrinks to keep the ratio.
            if (width > requiredhSize) {
                result.Height = height;
                result.Width = requiredhSize;
            } else {
                result.Height = requiredWSize;
                result.Width = width;
            }

            return result;
        }

        /// <summary>
        /// For example, a 1000x660 area at 4:3 leaves 600 of height and needs 800 of width, so the
        /// result is 800x600.
        /// </summary>
        public override void RedrawVideo(Size size) {
            //Take 60 pixels off of the height to account for the botnav bar and the camera remote bar
            double height = size.Height - 60;
            double width = size.Width;

            double requiredhSize = height*_currentAspectRatio;
            double requiredWSize = width/_currentAspectRatio;

            //order of operations is important, becuase we need to make sure that we are the correct aspect ratio otherwise we might scrunch the video
            //When we have a width limitation instead of height
            if (width <= 0 || height <= 0) {
                return;
            }
            if (width > requiredhSize) {
                Height = height;
                Width = requiredhSize;
            } else {
                Width = width;
                Height = requiredWSize;
            }
        }

        #endregion

        protected override void CreateVideoDisplay() {
            try {
                // A second Loaded without a DisposeDisplay in between must not attach a second
                // player.
                if (_fullyLoaded) {
                    return;
                }
                VideoSetup();
                // The loaded event is raised before the flag is set, so a failed setup leaves the
                // flag false and the next load tries again.
                RaiseEvent(new RoutedEventArgs(VideoDisplay.DisplayLoadedEvent, this));
                _fullyLoaded = true;
            } catch {
                //We NEED to avoid errors in here, or other error handling won't be able to fire.
            }
        }

        protected override void VideoSetup() {
            try {
                // Handlers are attached only when the player is created, so reloading the same
                // instance cannot subscribe them twice.
                if (_video == null) {
                    _video = new MediaElement();
                    // Manual mode means nothing plays until Play is called, which ResetVideo does
                    // through ToggleVideo.
                    _video.LoadedBehavior = MediaState.Manual;
                    _video.MediaEnded += VideoPlayer_MediaEnded;
                    _video.MediaFailed += VideoPlayer_MediaFailed;
                    _video.SizeChanged += _video_SizeChanged;
                }
                // Throws on a null camera or a malformed address; the catch swallows it and leaves
                // the screen without a child.
                _video.Source = new Uri(_patCamera.IpAddress);

                ToggleVideo(true);
                _video.Visibility = Visibility.Visible;
                VideoScreen.Child = _video;
            } catch {
                //We NEED to avoid errors in here, or other error handling won't be able to fire.
            }
        }

        private void _video_SizeChanged(object sender, SizeChangedEventArgs e) {
            double height = e.NewSize.Height;
            double width = e.NewSize.Width;
            if (!_lookForAspectRatioInSizeChange) {
                return;
            }

            // Zero sizes come from a player with no frame yet and would give a divide by zero or a
            // ratio of zero.
            if (MonitorUtilities.XEqualsY(0, height) || MonitorUtilities.XEqualsY(0, width)) {
                return;
            }

            double currentAspectRatio = width/height;

            // A ratio that matches the current one within the utility's tolerance causes no
            // relayout.
            if (currentAspectRatio.XEqualsY(_currentAspectRatio)) {
                return;
            }

            // The ratio is learned from only the first real frame size. Later size changes come
            // from our own layout and must not feed back.
            _lookForAspectRatioInSizeChange = false;

            _currentAspectRatio = currentAspectRatio;

            // MeasureOverride is run again with the new ratio, and listeners are told so parents
            // can resize.
            InvalidateMeasure();

            RaiseEvent(new RoutedEventArgs(AspectRatioChangedEvent, this));
        }

        #region mediaplayer callbacks

        //General stream callbacks used regardles of the cam implementation.
        public override void Pause(bool Pause) {
            if (_video != null) {
                if (Pause) {
                    // The player is detached while paused so a stale frame is not held on screen.
                    _video.Stop();

                    //This fixes issues with the camera resetting itself the frame captured when paused.
                    VideoScreen.Child = null;
                } else {
                    if (!Pause) {
                        try {
                            // The player is put back into the tree before Play, because it was
                            // removed on pause.
                            VideoScreen.Child = _video;
                            _video.Play();
                        } catch (AxHost.InvalidActiveXStateException) {
                            //This happens perfectly fine for some reason, simply reapply EndInit, and it works as intended.
                            _video.EndInit();
                            _video.Play();
                        }
                    }
                }
            }
        }

        public override string GetIP() {
            return _patCamera.IpAddress;
        }

        /// <summary>
        /// Tear down the display, and make sure all objects that need to be closed are closed.
        ///
        /// This is very important, especially for cameras that have the ability to create input
        /// streams for other cameras. Failing to shut down on these streams may cause input issues (like
        /// microphone not working randomly) for other cameras. For the vast majority of cameras, the
        /// DisposeOnUnload parameter in the base display control is adequate.
        ///
        /// </summary>
        /// <param name="FullDispose">If you're shutting down due to the app ending, give it a full teardown using this parameter</param>
        /// <param name="EndConnection">you should pretty much always leave this true.</param>
        public override void DisposeDisplay(bool FullDispose, bool EndConnection) {
            try {
                if (_video != null) {
                    //Disable dragging on this control, and remove it from it's parent.
                    IsDraggable = false;
                    try {
                        VideoScreen.Child = null;
                    } catch {
                        //If we're in the visual tree, as in in an active monitor, we can't do this, so just ignore errors.
                    }


                    // Only a full dispose closes the player, removes its handlers and drops it. A partial
                    // dispose keeps it so the next load reuses the same player.
                    if (FullDispose) {
                        _video.Close();
                        _video.MediaEnded -= VideoPlayer_MediaEnded;
                        _video.MediaFailed -= VideoPlayer_MediaFailed;
                        _video.SizeChanged -= _video_SizeChanged;
                        _video = null;
                    }
                }
            } catch {
                //We NEED to avoid errors in here,
                //because otherwise we'll get errors during an event handler which causes issues that it's difficult to track down.
            }
            //Reset regarless of video loading failure, so that if we are reloaded, we will be able to move forward 
            _fullyLoaded = false;
            // Runs even if teardown threw, so a reload is never stuck behind a stale loaded flag.
            HasVideo = false;
        }

        protected override void Main_Loaded(object sender, RoutedEventArgs e) {
            //Put the video in the loaded event, because otherwise initcomponent creates a race condition that can cause the mediaplayer to not attach for the first video display, which causes random errors
            //in the video.
            CreateVideoDisplay();
        }

        /// <summary>
        /// How much is torn down depends on the base class's DisposeOnUnload setting.
        /// </summary>
        protected override void VideoDisplay_Unloaded(object sender, RoutedEventArgs e) {
            DisposeDisplay(DisposeOnUnload, true);
        }


        /// <summary>
        /// Begin streaming when the video is loaded by the MP. If pointed to IP_camera obtaining stream from method is
        /// slightly different
        /// </summary>
        private void VideoPlayer_Loaded(object sender, RoutedEventArgs e) {
            _video = sender as MediaElement; //convert the MP loaded event into a usuable object

            if (_camera != null) {
                LoadNewCamera();
            }
            if (!AutoShow) {
                ToggleVideo(false);
            }
        }


        /// <summary>
        /// When the video ends, this function should fire and restart the stream from the beginning.
        /// </summary>
        private void VideoPlayer_MediaEnded(object sender, RoutedEventArgs e) {
            // A live stream that ends is reconnected instead of left stopped.
            ResetVideo();
        }


        /// <summary>
        /// if the Media player control detects an error float an error over the stream informing the user that it has failed
        /// </summary>
        private void VideoPlayer_MediaFailed(object sender, ExceptionRoutedEventArgs e) {
            // Listeners are told before the error text is shown, so a parent can replace the
            // display.
            RaiseEvent(new RoutedEventArgs(VideoDisplay.StreamFailedEvent, this));

            ErrorMessage = Properties.Resources.VideoFailed;
            ErrorText.Visibility = Visibility.Visible;
        }
        #endregion

        #region video controls

        /// <summary>
        /// When we load a new camera, we shouldn't change drastically, so instead of calling the constructor on a new camera, we should instead
        /// simply update this control.
        /// </summary>
        private void LoadNewCamera() {
            if (_video == null) {
                return;
            }

            //If we don't have a camera, or can't connect to it, then display the failure message.
            if (_patCamera == null || String.IsNullOrEmpty(_patCamera.IpAddress)) {
                ToggleVideo(false);

                _video.Stop();
                _video.Close();

                _video.Visibility = Visibility.Hidden;
                ErrorText.Visibility = Visibility.Visible;

            } else {
                _video.Source = new Uri(_patCamera.IpAddress);
                ToggleVideo(true);
            }
        }

        /// <summary>
        /// Stops and closes the player before setting the source again so a reconnect opens a fresh
        /// stream. Any failure is reported as a load failure and not thrown.
        /// </summary>
        public override void ResetVideo() {
            if (_patCamera == null) {
                //If we don't have a camera, then hide the video and tell the parent to request a new one
                ToggleVideo(false);
                RaiseEvent(new RoutedEventArgs(VideoDisplay.RequestCameraEvent, this));
            } else {
                try {
                    // Assumes the player exists; if it does not, the exception is reported as a
                    // load failure.
                    _video.Stop();
                    _video.Close();

                    _video.Source = new Uri(_patCamera.IpAddress);

                    //Ip_camera method of obtaining source URI

                    _video.Play();
                } catch (Exception) {
                    RaiseEvent(new RoutedEventArgs(VideoDisplay.VideoLoadFailedEvent, this));
                }
            }
        }

        private void ZoomOut_DraggableScrollViewerMouseUp(object sender, MouseButtonEventArgs args) {
        }

        private void ZoomIn_DraggableScrollViewerMouseUp(object sender, MouseButtonEventArgs args) {
        }

        private void VideoButton_MouseWheel(object sender, MouseWheelEventArgs e) {
        }

        /// <summary>
        /// Toggles the current value of the video field.
        /// </summary>
        private void ToggleVideo() {
            // Only Hidden counts as hidden; Collapsed is treated as visible, so the call hides the
            // video.
            if (_video.Visibility == Visibility.Hidden) {
                ToggleVideo(true);
            } else {
                ToggleVideo(false);
            }
        }

        /// <summary>
        /// Explicitly set the visibility of the vidoe.
        /// </summary>
        /// <param name="showVideo">if true, shows video, if false hides it</param>
        private void ToggleVideo(bool showVideo) {
            // Showing the video always reconnects through ResetVideo.
            if (showVideo) {
                _video.Visibility = Visibility.Visible;
                ErrorText.Visibility = Visibility.Hidden;
                ResetVideo();
            } else {
                _video.Visibility = Visibility.Hidden;
                // The error text shows only when hiding is unexpected; when CanHide is true the
                // pane simply goes blank.
                if (!CanHide) {
                    ErrorText.Visibility = Visibility.Visible;
                }
            }
        }

        public override void InitPTZ() {
            //Not implemented for this type of video pane
        }

        #endregion

        #region ObsoleteMethods

        public override void Zoom(int amount) {
            //Not implemented for this type of video pane.
        }

        public override void AudioTransmit(bool Transmit) {
            //Not implemented for this type of video pane.
        }


        //Only OCX controls will use this method to mute. so it's basically obselete.
        public override void ToggleAudio(bool Transmit, bool Recieve) {
            if (Recieve) {
                if (_video != null) {
                    _video.IsMuted = false;
                }
            } else {
                if (_video != null) {
                    _video.IsMuted = true;
                }
            }
        }

        /// <summary>
        /// The Media player display doesn't support privacy mode, but we can simulate it using video on and audio off as
        /// good places to go.
        /// </summary>
        public override void StartPrivacyMode() {
            // Pausing stops and detaches the player. Audio is then muted through the player's own
            // mute.
            _privacyON = true;
            Pause(_privacyON);
            ToggleAudio(false, false);
        }

        /// <summary>
        /// Privacy ending here always results in a reconnect for media player based cams.
        /// </summary>
        public override void EndPrivacyMode(bool noReconnect) {
            // noReconnect is ignored. Unpausing always restarts the stream, and audio stays muted
            // until ToggleAudio is called again.
            _privacyON = false;

            Pause(_privacyON);
        }

        public override void SendDoorbell() {
            //Not implemented for this type of video pane.
        }

        public override void EndControlInit() {
            //Not currently used, this is for flashvideodisplay only.
        }

        /// <summary>
        /// Returns null, not an empty list, so callers must check for null.
        /// </summary>
        public override List<Preset> GetPresets() {
            //Not implemented for this type of video pane.
            return null;
        }

        public override void DeletePreset(string preset) {
            //Not implemented for this type of video pane.
        }

        public override string CaptureImage() {
            //Not implemented for this type of video pane.
            return "";
        }

        public override void PauseVideo(bool Pause) {
            //Media Player based displays don't support this.
        }

        #endregion
    }
}
