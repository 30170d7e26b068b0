using System;
using System.ComponentModel;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.MonitorView;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling;


namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public partial class VideoHostControl : UserControl
    {
        /// <summary>
        /// Alignment read by ToolbarArrange for each toolbar child: Left children are packed
        /// rightward from the left edge, Right children leftward from the right edge, and Center
        /// children are skipped by the packing loop.
        /// </summary>
        public enum HorizontalButtonAlignment
        {
            Left = 0x1,
            Right = 0x2,
            Center = 0x3
        }



        /// <summary>
        /// MinVideoSize (140) is both the narrowest the video may get before the preset sidebar is
        /// dropped and the lowest height at which the toolbar is still measured.
        /// ConnectionStatusBannerHeight is how far above the toolbar the connection status banner
        /// starts when the more menu is closed.
        /// </summary>
        private const int ConnectionStatusBannerHeight = 25, MinVideoSize = 140, MinSidebarWidth=376, WidthMargin = 5;
        /// <summary>
        /// PipScale divides the video container's desired size to get the largest box the pip may
        /// use, so a 700 by 350 video allows a pip of at most 200 by 100. PipRightOffset is added
        /// to the toolbar height to lift the connection status banner when the more menu is open.
        /// </summary>
        private const double PipScale = 3.5, PipRightOffset = 25, PipBottomOffset = 7;

        private Blocker _flashRenderBlocker;
        private DispatcherTimer _closeBlockerTimer;

        /// <summary>
        /// Displays taken from the view model the last time the remote and local videos were
        /// parented; the detach methods check these before removing anything from the tree.
        /// </summary>
        private VideoDisplay _remote = null;
        private VideoDisplay _local = null;
        /// <summary>
        /// Attached property set on toolbar children to choose their side; because the default is
        /// Left, any child that does not set it is packed from the left edge.
        /// </summary>
        public static readonly DependencyProperty VideoHostControlHorizontalButtonAlignmentProperty = DependencyProperty.RegisterAttached("VideoHostControlHorizontalButtonAlignment", typeof(HorizontalButtonAlignment), typeof(VideoHostControl), new PropertyMetadata(HorizontalButtonAlignment.Left));
        
        

        /// <summary>
        /// Accessor pair for the attached alignment property; ToolbarArrange calls the getter on
        /// each toolbar child.
        /// </summary>
        public static void SetVideoHostControlHorizontalButtonAlignment(DependencyObject target, HorizontalButtonAlignment value)
        {
            target.SetValue(VideoHostControlHorizontalButtonAlignmentProperty, value);
        }
        public static HorizontalButtonAlignment GetVideoHostControlHorizontalButtonAlignment(DependencyObject target)
        {
            return (HorizontalButtonAlignment) target.GetValue(VideoHostControlHorizontalButtonAlignmentProperty);
        }

        public delegate void ResizeMe();

        /// <summary>
        /// Bound view model for the control. AddDelegates assigns it from DataContext, and most
        /// methods here check it for null because layout can run before it is set or after the view
        /// is unloaded.
        /// </summary>
        public VideoHostControlViewModel VideoViewModel
        {
            get
            {
                return _VideoViewModel;
            }
            set
            {
                if (_VideoViewModel != value)
                {
                    // Only the first assignment, when the old value is null, invalidates the video
                    // container and toolbar, because their measure callbacks returned sizes
                    // without view model data until now.
                    if (_VideoViewModel == null)
                    {
                        VideoContainerBorder.InvalidateMeasure();
                        Toolbar.InvalidateMeasure();
                    }

                    _VideoViewModel = value;
                }
            }
        }

        public int minVideoWidth { get; set; }

        private bool _presetSidebarCanToggle = false;

        public bool PresetSidebarCanToggle
        {
            get
            {
                return _presetSidebarCanToggle;
            }
            set
            {
                _presetSidebarCanToggle = value;
            }
        }

        /// <summary>
        /// Loads the XAML-declared elements; the named elements used throughout (VideoGrid,
        /// Toolbar, PipBorder and others) come from this call.
        /// </summary>
        public VideoHostControl()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adjusts the constraint and re-parents the videos before the normal measure pass, then
        /// reports the full constraint width as the desired width.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            if (VideoViewModel != null)
            {
                // An unbounded height is replaced by the width, so a 400-wide slot with infinite
                // height is measured as 400 by 400 and the video gets a square box.
                if (double.IsInfinity(constraint.Height))
                {
                    constraint.Height = constraint.Width;
                }

                // Parenting happens inside measure so the displays are in the tree before the
                // custom panels measure them. It is skipped when paused, in privacy mode or
                // secured, and before the control has loaded.
                if (constraint.Width > 0 && this.IsLoaded && !VideoViewModel.IsPaused() && !VideoViewModel.PrivacyMode && !VideoViewModel.IsSecured)
                {

                    this.ParentRemoteVideo();
                    this.ParentLocalVideo();
                }
            }

            Size result = base.MeasureOverride(constraint);

            // The control always claims the whole available width, whatever width its children
            // asked for.
            result.Width = constraint.Width;

            return result;
        }

        /// <summary>
        /// After the base arrange, hides floating controls when the video has no height or the
        /// control is non-interactive, and unparents both videos when it has been arranged at zero
        /// width.
        /// </summary>
        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            Size result = base.ArrangeOverride(arrangeBounds);

            if (VideoViewModel != null)
            {
                // Each floating control is shown again by VideoContainerBorder_LayoutUpdated, so
                // hiding them here only holds while the video stays collapsed or the control stays
                // non-interactive.
                if (MonitorUtilities.XEqualsY(VideoContainerBorder.DesiredSize.Height, 0) || IsNonInteractive())
                {
                    VideoViewModel.HideZoomControls();
                    VideoViewModel.HidePipControls();
                    VideoViewModel.HideTransmitSlider(true);
                    VideoViewModel.HideReceiveSlider(true);
                    VideoViewModel.HideMoreMenu();
                    VideoViewModel.HidePeoplePane();
                    VideoViewModel.HideConnectionStatusMessage();
                }

                // Non-interactive mode turns off drag-to-pan-tilt-zoom; otherwise the view model
                // recomputes whether dragging is allowed on every arrange pass.
                if (IsNonInteractive())
                {
                    VideoViewModel.DisableDraggablePTZ();
                }
                else
                {
                    // Set the draggable property every time
                    VideoViewModel.UpdateDraggableProperty();
                }

                // If our width is 0, we have been unloaded and should unparent the video here
                // If declared visibility becomes an issue this will need to be changed
                if(MonitorUtilities.XEqualsY(arrangeBounds.Width, 0)
                    && IsLoaded)
                {
                    // The early return below skips ShowVideo, so an unloaded control never asks to
                    // resume video.
                    this.UnparentRemoteVideo();
                    this.UnparentLocalVideo();

                    return result;
                }

                // Height of container can be zero if height of remote video is zero.
                // We need pause video in this case. 
                if (VideoContainerBorder.DesiredSize.Height > 0)
                {
                    // Runs on every arrange with a visible video, so ShowVideo is called
                    // repeatedly during normal layout.
                    VideoViewModel.ShowVideo();
                }
            }

            return result;
        }

        /// <summary>
        /// VideoObjectsPanel_Measure handles the logic for hiding and showing the sidebar.  This should happen here instead
        /// of WPF because clicking "pause" has to take precedence over the sidebar 
        /// </summary>
        private Size VideoObjectsPanel_Measure(Size constraint, Utilities.CustomSizingPanel panel)
        {
            // result holds the space still free as each piece is measured; accumulatedSize
            // collects the height of the stacked pieces and the width of the video plus sidebar.
            Size result = constraint;
            Size accumulatedSize = new Size(0,0);
            bool sidebar_hidden = false;

            // Each header is measured against what is left and its height is subtracted; Math.Min
            // keeps the remaining height from going below zero when the headers are taller than
            // the constraint.
            YellowHeader.Measure(constraint);
            result.Height -= Math.Min(YellowHeader.DesiredSize.Height, result.Height);
            accumulatedSize.Height += YellowHeader.DesiredSize.Height;

            OrangeHeader.Measure(result);
            result.Height -= Math.Min(OrangeHeader.DesiredSize.Height, result.Height);
            accumulatedSize.Height += OrangeHeader.DesiredSize.Height;

            // The sidebar is first measured against all remaining space, and the width it asks for
            // is taken from the video's width.
            Size CameraSidebarSize = result;
            CameraSidebarContainer.Measure(CameraSidebarSize);
            result.Width -= Math.Min(CameraSidebarContainer.DesiredSize.Width, result.Width);

            // if the video is very small, the sidebar is not visible, or the workflow is nonInteractive, then we're closing the preset sidebar
            if (MonitorUtilities.XLessThanY(result.Width, MinVideoSize) 
                || CameraSidebarContainer.Visibility != Visibility.Visible
                || IsNonInteractive())
            {
                // Example: constraint width 400 and a sidebar wanting 300 leaves 100, below 140,
                // so the sidebar is measured at zero and the video gets all 400. The same happens
                // when the sidebar is not Visible or the control is non-interactive.
                CameraSidebarSize = new Size(0, 0);
                sidebar_hidden = true;

                // When the sidebar cannot be shown and presets are enabled, the presets are
                // offered through a popup instead.
                if (VideoViewModel != null && VideoViewModel.PresetsEnabled)
                {
                    VideoViewModel.SetUpPresetPopup();
                }
                // This is essentially Width - 0
                result.Width = constraint.Width;

                // We need to incorporate the sidebar
                CameraSidebarContainer.Measure(CameraSidebarSize);

            }
            else //the sidebar is go
            {
                // With the sidebar shown, the preset popup is hidden so presets do not appear
                // twice.
                VideoViewModel?.HidePresetPopup();
            }
            // The video grid is measured with the width left after the sidebar (or the full width
            // when the sidebar is hidden) and the height left after the headers.
            VideoGrid.Measure(result);
            accumulatedSize.Height += VideoGrid.DesiredSize.Height;
            accumulatedSize.Width += VideoGrid.DesiredSize.Width;

            if (!sidebar_hidden)
            {
                // For the double measure if we need the preset sidebar show, fixes the "sidebar off-screen issue"
                CameraSidebarSize.Width = CameraSidebarContainer.DesiredSize.Width;
                // The second sidebar measure uses its own width and the video grid's height, so
                // the sidebar's height matches the video and its desired size stays inside the
                // space reserved for it.
                CameraSidebarSize.Height = VideoGrid.DesiredSize.Height;

                CameraSidebarContainer.Measure(CameraSidebarSize);

                // We need to definitely show the sidebar
                accumulatedSize.Width += CameraSidebarContainer.DesiredSize.Width;
            }

            // The returned width counts only the video and sidebar; header widths are not
            // included, since headers are arranged at the video grid's width.
            return accumulatedSize;
        }

        /// <summary>
        /// Places the headers top to bottom at the video grid's width, then the video grid below
        /// them with the sidebar to its right at the same height, and returns the space used.
        /// </summary>
        private Size VideoObjectsPanel_Arrange(Size arrangeBounds, Utilities.CustomSizingPanel panel)
        {
            double currentY = 0;
            double currentX = 0;
            Size RunningSize;


            // A header that measured no height is arranged into an empty rect at the origin so it
            // does not take up room or keep an older position.
            if (YellowHeader.DesiredSize.Height > 0)
            {
                YellowHeader.Arrange(new Rect(currentX, currentY, VideoGrid.DesiredSize.Width, YellowHeader.DesiredSize.Height));
                currentY += YellowHeader.DesiredSize.Height;
            }
            else 
            {
                YellowHeader.Arrange(new Rect(0, 0, 0, 0));
            }

            if (OrangeHeader.DesiredSize.Height > 0)
            {
                OrangeHeader.Arrange(new Rect(currentX, currentY, VideoGrid.DesiredSize.Width, OrangeHeader.DesiredSize.Height));
                currentY += OrangeHeader.DesiredSize.Height;
            }
            else
            {
                OrangeHeader.Arrange(new Rect(0, 0, 0, 0));
            }

            VideoGrid.Arrange(new Rect(currentX, currentY, VideoGrid.DesiredSize.Width, VideoGrid.DesiredSize.Height));

            currentX += VideoGrid.DesiredSize.Width;

            // The sidebar starts at the same y as the video grid and takes the grid's height,
            // matching the height set by the second sidebar measure.
            CameraSidebarContainer.Arrange(new Rect(currentX, currentY, CameraSidebarContainer.DesiredSize.Width, VideoGrid.DesiredSize.Height));

            currentX += CameraSidebarContainer.DesiredSize.Width;

            currentY += VideoGrid.DesiredSize.Height;

            RunningSize = new Size(currentX, currentY);

            return RunningSize;
        }

        /// <summary>
        /// Pip controls are offered only in interactive, non-watch-list views; a null view model
        /// does not block them here, but the caller returns early when it is null.
        /// </summary>
        private bool WorkflowSupportsPip()
        {
            // We don't support pip in nonInteractive mode (mobile only)
            if (IsNonInteractive())
                return false;

            // We don't support pip in watch list mode
            if (VideoViewModel?.IsWatchList ?? false)
                return false;

            return true;

        }

        /// <summary>
        /// Same rules as pip: no zoom controls when non-interactive or in watch-list mode.
        /// </summary>
        private bool WorkflowSupportsZoom()
        {
            // We don't support zoom in nonInteractive mode (mobile only)
            if (IsNonInteractive())
                return false;

            // We don't support zoom in watch list mode
            if (VideoViewModel?.IsWatchList ?? false)
                return false;

            return true;

        }

        /// <summary>
        /// Transmit controls need an interactive view and a view model that shows the mic button; a
        /// null view model yields false.
        /// </summary>
        private bool WorkflowSupportsTransmission()
        {
            // We don't support transmit in nonInteractive mode (mobile only)
            if (IsNonInteractive())
                return false;

            // We don't support transmit unless the VideoViewModel allows a mic button
            if (VideoViewModel?.ShowMicButton ?? false)
                return true;

            return false;

        }

        /// <summary>
        /// Receive-volume controls need an interactive view and a view model that shows audio
        /// controls.
        /// </summary>
        private bool WorkflowSupportsVolumeSlider()
        {
            // We don't support receive volume in nonInteractive mode (mobile only)
            if (IsNonInteractive())
                return false;

            // We don't support receive volume unless the VideoViewModel allows audio controls
            if (VideoViewModel?.ShowAudioControls ?? false)
                return true;

            return false;

        }

        /// <summary>
        /// The more menu follows ShouldShowShowMore, which needs the reload button enabled and
        /// privacy mode off, and it is never offered when non-interactive.
        /// </summary>
        private bool WorkflowSupportsMoreMenu()
        {
            // We don't support more buttons in nonInteractive mode (mobile only)
            if (IsNonInteractive())
                return false;

            return ShouldShowShowMore();
        }

        /// <summary>
        /// The connection status banner needs a view model that allows it and privacy mode off;
        /// unlike the others it ignores the interactive state.
        /// </summary>
        private bool WorkflowSupportsConnectionStatus()
        {
            // We don't support connectionStatus unless the view model may want to display the connection status
            if (VideoViewModel == null || !VideoViewModel.ShouldAllowConnectionStatusMessage)
                return false;

            // We don' support connection status in privacy mode
            if (VideoViewModel.PrivacyMode)
                return false;

            return true;
        }

        /// <summary>
        /// LayoutUpdated is raised after layout passes, so this handler runs often and places each
        /// floating control in screen coordinates taken from the current positions of the buttons
        /// and toolbar.
        /// </summary>
        private void VideoContainerBorder_LayoutUpdated(object sender, EventArgs e)
        {
            // Nothing is placed while the container is hidden or has no height, which is when
            // ArrangeOverride has just hidden these controls.
            if (VideoViewModel == null ||
                VideoContainerBorder.IsVisible == false ||
                VideoContainerBorder.ActualHeight <= 0)
            {
                return;
            }

            if (WorkflowSupportsPip())
            {
                VideoViewModel.PlaceAndShowPipControls();
            }

            if (WorkflowSupportsZoom())
            {
                VideoViewModel.PlaceAndShowZoomControls();
            }

            if (WorkflowSupportsTransmission())
            {
                // The transmit slider is anchored at the top-center of the mic button, and the
                // people pane at the top-right corner of the toolbar.
                VideoViewModel.PlaceAndShowTransmitSlider(MicButton.PointToScreen(new Point(MicButton.ActualWidth / 2, 0)));
                VideoViewModel.PlaceAndShowPeoplePane(Toolbar.PointToScreen(new Point(Toolbar.ActualWidth, 0))); 
            } 

            if (WorkflowSupportsVolumeSlider())
            {
                // The receive slider is anchored at the top-center of the mute button.
                VideoViewModel.PlaceAndShowReceiveSlider(MuteButton.PointToScreen(new Point(MuteButton.ActualWidth / 2, 0)));
            } 

            if (WorkflowSupportsConnectionStatus())
            {
                // The banner is given as two screen corners. With the more menu open it starts
                // PipRightOffset plus the toolbar height above the toolbar, so with a 30-high
                // toolbar its top is 55 above it; otherwise it starts 25 above and ends at the
                // toolbar's top.
                if (WorkflowSupportsMoreMenu() && VideoViewModel.ShowMoreChecked)
                {
                    VideoViewModel.PlaceAndShowConnectionStatusMenu(Toolbar.PointToScreen(new Point(0, -(PipRightOffset + Toolbar.ActualHeight))),
                        Toolbar.PointToScreen(new Point(Math.Max(Toolbar.ActualWidth, VideoContainerBorder.ActualWidth), -Toolbar.ActualHeight)));
                }
                else
                {
                    // Its right edge uses the wider of the toolbar and the video, so the banner
                    // spans whichever is wider.
                    VideoViewModel.PlaceAndShowConnectionStatusMenu(Toolbar.PointToScreen(new Point(0, -ConnectionStatusBannerHeight)),
                        Toolbar.PointToScreen(new Point(Math.Max(Toolbar.ActualWidth, VideoContainerBorder.ActualWidth), 0)));
                }
            }

            if (WorkflowSupportsMoreMenu()) {
                // The more menu covers the band from one toolbar height above the toolbar down to
                // the toolbar's top, across the toolbar's width.
                VideoViewModel.PlaceAndShowMoreMenu(Toolbar.PointToScreen(new Point(0, -Toolbar.ActualHeight)),
                    Toolbar.PointToScreen(new Point(Toolbar.ActualWidth, 0)));
            }

        }

        /// <summary>
        /// Measure callback for the toolbar panel: it either collapses every child or lets the
        /// prioritized measurer decide which buttons fit in the width.
        /// </summary>
        private Size ToolbarMeasure(Size constraint, Utilities.CustomSizingPanel panel)
        {
            // Every child is still measured, at zero, so their desired sizes drop to zero and
            // ToolbarArrange puts each one into an empty rect.
            if (IsNonInteractive())
            {
                Size emptySize = new Size(0, 0);
                foreach (UIElement child in panel.Children)
                {
                    child.Measure(emptySize);
                }
                return emptySize;
            }

            double maxHeight = constraint.Height;
            double maxWidth = constraint.Width;
            // The show-more button's visibility is set before measuring so the prioritized
            // measurer sees its current state.
            if (ShouldShowShowMore())
            {
                ShowMoreButton.Visibility = Visibility.Visible;
            }
            else
            {
                ShowMoreButton.Visibility = Visibility.Collapsed;
            }

            // The measurer is created on first use and kept in a field, so any state it holds
            // carries over from one measure pass to the next.
            if (_prioritizedMeasurer == null)
            {
                _prioritizedMeasurer = new PrioritizedMeasurer();
            }

            // The flag passed is true in watch-list or privacy mode. The buttons are passed as a
            // fixed list in this order, and the measurer sizes them within the constraint.
            _prioritizedMeasurer.PrioritizedHorizontalMeasure(constraint, VideoViewModel?.IsWatchList == true || VideoViewModel?.PrivacyMode == true, 
                ShowMoreButton, DisconnectButton, QuitButton, LockButton, PrivacyButton, 
                ReconnectButton, TalkButton, MuteButton, VolumeSlider, 
                ScreenshotButton, VideoPauseButton, MicButton,
                PrerecordedSoundButton, ShowPeoplePaneButton, PeoplePaneHoverTarget,
                DoorbellButton, CameraListButton);

            // The toolbar reports the constraint it was given rather than the sum of its buttons.
            return new Size(maxWidth, maxHeight);
        }

        /// <summary>
        /// True only when the view model shows the reload button and privacy mode is not on; a null
        /// view model gives false.
        /// </summary>
        private bool ShouldShowShowMore()
        {
            return (VideoViewModel?.ShowReloadButton == true) &&
                (VideoViewModel?.PrivacyMode != true);
        }

        /// <summary>
        /// Arrange callback for the toolbar: packs Left children from the left edge and Right
        /// children from the right edge, centers the screenshot button, and records each child's x
        /// position for the watch-list dividers.
        /// </summary>
        private Size ToolbarArrange(Size arrangeBounds, Utilities.CustomSizingPanel panel)
        {
            bool buttonWasArranged = false;
            double leftArrangeBounds = 0; // Left-most bound of the allowed arrange area
            double rightArrangeBounds = arrangeBounds.Width ; // Right-most bound of the allowed arrange area
            // Children keyed by their left x, so the divider drawing can go through them from left
            // to right.
            SortedList<double, UIElement> SortedChildren = new SortedList<double, UIElement>();
            for (int ElementIndex = 0; ElementIndex < panel.Children.Count; ElementIndex++)
            {
                UIElement curElement = panel.Children[ElementIndex];
                VideoHostControl.HorizontalButtonAlignment alignment = GetVideoHostControlHorizontalButtonAlignment(curElement);

                // The background spans the toolbar and is not packed with the buttons.
                if (curElement == ToolbarBackground)
                {
                    continue;
                }

                // Buttons the measurer dropped (zero width) get an empty rect and take no space in
                // the packing.
                if (curElement.DesiredSize.Width == 0)
                {
                    curElement.Arrange(new Rect(0, 0, 0, 0));
                    continue;
                }
                switch (alignment)
                {
                    // Center children are skipped here; ScreenshotButton is the only element
                    // centered below.
                    case HorizontalButtonAlignment.Center:
                        continue;
                    // A child whose x is already a key is still arranged but left out of the
                    // divider list, so only one element per x position gets a divider.
                    case HorizontalButtonAlignment.Left:
                        if (!SortedChildren.ContainsKey(leftArrangeBounds))
                        {
                            SortedChildren.Add(leftArrangeBounds, curElement);
                        }
                        curElement.Arrange(new Rect(leftArrangeBounds, 0, curElement.DesiredSize.Width, arrangeBounds.Height));
                        leftArrangeBounds += curElement.DesiredSize.Width;
                        break;
                    // Right children are placed from the right: with width 300, a 40-wide button
                    // goes at 260, and the next 30-wide one at 230.
                    case HorizontalButtonAlignment.Right:
                        rightArrangeBounds -= curElement.DesiredSize.Width;
                        if (!SortedChildren.ContainsKey(rightArrangeBounds))
                        {
                            SortedChildren.Add(rightArrangeBounds, curElement);
                        }
                        curElement.Arrange(new Rect(rightArrangeBounds, 0, curElement.DesiredSize.Width, arrangeBounds.Height));
                        break;
                }

                buttonWasArranged = true;
            }

            // If the button is not visible, we return a 0,0 size which keeps the room for privacy image which is then shown
            double screenShotWidth = ScreenshotButton.DesiredSize.Width;
            if(screenShotWidth > 0)
            {
                // Example: toolbar width 300 and screenshot width 40 give a start of 150 - 20 =
                // 130, centering the button.
                double buttonStart = arrangeBounds.Width / 2;
                buttonStart -= (screenShotWidth / 2);
                SortedChildren.Add(buttonStart, ScreenshotButton);
                ScreenshotButton.Arrange(new Rect(buttonStart, 0, screenShotWidth, arrangeBounds.Height));
                buttonWasArranged = true;
            }
            else 
            {
                ScreenshotButton.Arrange(new Rect(0, 0, 0, 0));
            }

            // Dividers between buttons are drawn only in watch-list mode; other modes clear any
            // that are left.
            if (VideoViewModel?.IsWatchList == true)
            {
                DynamicDividers.AddDividersToBackground(ToolbarBackground, arrangeBounds, SortedChildren);
            }
            else
            {
                DynamicDividers.ClearBackground(ToolbarBackground);
            }


            // A toolbar where no button was arranged reports zero size.
            if (buttonWasArranged)
            {
                return arrangeBounds;
            }
            else
            {
                return new Size(0, 0);
            }

        }

        /// <summary>
        /// Measure callback for the privacy panel: only when the control is marked non-interactive
        /// does it measure and report the panel's first child, and only if privacy is on or the
        /// view model is gone.
        /// </summary>
        private Size PrivacyButtonModeMeasure(Size constraint, Utilities.CustomSizingPanel panel)
        {
            if (AttachedProperties.GetNonInteractive(this))
            {
                // not attached properly YET during a size changed... Cannot do this with new value during Layout Updated : could throw or loop?
                if (panel.Children.Count > 0)
                {
                    // Sometimes during layout updated, VideoViewModel is null because the view has been unloaded.
                    if (VideoViewModel == null || VideoViewModel.PrivacyMode)
                    {
                        // Only the first child is measured; others keep their earlier measurement.
                        UIElement priv = panel.Children[0];
                        priv.Measure(constraint);
                        return priv.DesiredSize;
                    }
                }
            }

            // In any other case the panel takes no space.
            return new Size(0, 0);
        }

        /// <summary>
        /// Measure callback for the video container: its size follows the remote video's own
        /// desired size, so the video area shrinks to the video rather than filling the constraint.
        /// </summary>
        private Size VideoContainerBorder_MeasureMe(Size constraint, Utilities.CustomSizingPanel panel)
        {
            Size maximumSize = constraint;
            if (panel.Children.Count > 0)
            {
                // Size is only for width and top part of height since bottom part holds our toolbar.
                //   As needed as toolbar grows, video area should shrink!
                VideoDisplay remoteVideo = panel.Children[0] as VideoDisplay;                
                // The remote video is measured against the full constraint first to learn its
                // preferred size.
                remoteVideo.Measure(maximumSize);
                
                // When the video wants no area or is hidden, the container collapses to zero
                // height but keeps the constraint width, and the video is measured again at that
                // size.
                if (remoteVideo.DesiredSize.Width == 0 || remoteVideo.DesiredSize.Height == 0 || remoteVideo.VideoHidden)
                {
                    maximumSize = new Size(constraint.Width, 0);
                    // Measure our video (since it is visible) so it knows it is visible        
                    remoteVideo.Measure(maximumSize);
                }
                else
                {
                    // Otherwise the container takes the video's desired size exactly.
                    maximumSize = remoteVideo.DesiredSize;
                }
            }
            else 
            {
                // With no video child the container normally keeps the full constraint; it
                // collapses to zero height only when the view model asks to collapse video on
                // error.
                if (VideoViewModel != null && VideoViewModel.CollapseVideoOnError)
                {
                    maximumSize = new Size(constraint.Width, 0);
                }
            }

            return maximumSize;
        }

        /// <summary>
        /// Measure callback for the video grid: splits the height between the video container and
        /// the toolbar, then measures the pip against the video's final size.
        /// </summary>
        private Size VideoGridMeasure(Size constraint, Utilities.CustomSizingPanel panel)
        {
            Size RunningSize = new Size(0, 0);
            double maxHeight = constraint.Height;
            double maxWidth = constraint.Width;


            bool toolbarWasMeasured = false;
            // The toolbar is considered only above 140 units of height and when it is visible;
            // with no view model it defaults to visible.
            if (MonitorUtilities.XGreaterThanY(constraint.Height, MinVideoSize))
            {
                if (VideoViewModel?.ToolbarVisible ?? true)
                {
                    Toolbar.Measure(new Size(maxWidth, maxHeight));
                    // Example: height 400 with a 40-high toolbar is above 180, so the video gets
                    // 360. At height 160 the toolbar is dropped and the video keeps 160, unless
                    // privacy mode keeps the toolbar anyway.
                    if (MonitorUtilities.XGreaterThanY(constraint.Height, MinVideoSize + Toolbar.DesiredSize.Height) ||
                        VideoViewModel?.PrivacyMode == true)
                    {
                        maxHeight = Math.Max(maxHeight - Toolbar.DesiredSize.Height, 0);
                        // The toolbar counts as measured only if it reported a non-empty size.
                        toolbarWasMeasured = Toolbar.DesiredSize.Height > 0 && Toolbar.DesiredSize.Width > 0;
                    }
                    else
                    {
                        toolbarWasMeasured = false;
                    }
                }
            }

            // A dropped toolbar is measured at zero so its buttons collapse and the arrange pass
            // gives it no room.
            if (!toolbarWasMeasured)
            {
                Toolbar.Measure(new Size(0, 0));
            }

            // The container is measured against the height left after the toolbar, if one was
            // kept.
            VideoContainerBorder.Measure(new Size(maxWidth, maxHeight));

            // If we measured and they are not the same (remote was much smaller)
            if(toolbarWasMeasured)
            {
                // remote was much smaller 
                if (MonitorUtilities.XGreaterThanY(maxWidth, VideoContainerBorder.DesiredSize.Width))
                {
                    // resize the toolbar
                    Toolbar.Measure(new Size(VideoContainerBorder.DesiredSize.Width, maxHeight));
                }
            }


            // Final size: video height clipped to the space left, plus the toolbar height, at the
            // wider of video and toolbar; the privacy image, measured against the whole
            // constraint, can only make it larger.
            RunningSize = VideoContainerBorder.DesiredSize;
            RunningSize.Height = Math.Min(RunningSize.Height, maxHeight);
            // MeasurePip reads the container's desired size, so it must run after the container
            // has been measured above.
            MeasurePip();
            RunningSize.Height += Toolbar.DesiredSize.Height;
            RunningSize.Width = Math.Max(Toolbar.DesiredSize.Width, RunningSize.Width);
            PrivacyOnButtonImage.Measure(constraint);
            RunningSize.Width = Math.Max(PrivacyOnButtonImage.DesiredSize.Width, RunningSize.Width);
            RunningSize.Height = Math.Max(PrivacyOnButtonImage.DesiredSize.Height, RunningSize.Height);

            return RunningSize;
        }

        /// <summary>
        /// Arrange callback for the video grid: the video at the top-left, the pip over its
        /// bottom-right corner, the toolbar under the video, and the privacy image over the
        /// top-left.
        /// </summary>
        private Size VideoGridArrange(Size arrangeBounds, Utilities.CustomSizingPanel panel)
        {
            double ArrangeWidth = arrangeBounds.Width;
            double ArrangeHeight = arrangeBounds.Height;
            double currentY = 0;
            double currentX = 0;
            Size RunningSize;

            // The video is arranged at its desired size clipped to the bounds, not stretched to
            // fill them.
            ArrangeWidth = Math.Min(VideoContainerBorder.DesiredSize.Width, arrangeBounds.Width);
            ArrangeHeight = Math.Min(VideoContainerBorder.DesiredSize.Height, arrangeBounds.Height);

            VideoContainerBorder.Arrange(new Rect(0, currentY, ArrangeWidth, ArrangeHeight));

            currentX += ArrangeWidth;
            currentY += ArrangeHeight;

            //arrange PipBorder
            double leftPip = Math.Max(ArrangeWidth - PipBorder.DesiredSize.Width, 0);
            // The pip's left and top put its bottom-right corner on the video's bottom-right; with
            // a 600 by 400 video and a 150 by 100 pip it lands at 450, 300. Sizes are floored to
            // whole units.
            double RightPip = Math.Max(ArrangeHeight - PipBorder.DesiredSize.Height, 0);
            PipBorder.Arrange(new Rect(leftPip, RightPip, Math.Floor(PipBorder.DesiredSize.Width), Math.Floor(PipBorder.DesiredSize.Height)));

            // The toolbar gets its desired height only if that much room remains below the video;
            // otherwise it is arranged with zero height.
            ArrangeHeight = Toolbar.DesiredSize.Height;
            if (MonitorUtilities.XLessThanY(arrangeBounds.Height - currentY, Toolbar.DesiredSize.Height))
            {
                ArrangeHeight = 0;
            }
            ArrangeWidth = Math.Min(Toolbar.DesiredSize.Width, arrangeBounds.Width);
            Toolbar.Arrange(new Rect(0, currentY, ArrangeWidth, ArrangeHeight));
            currentY += ArrangeHeight;


         
            // The privacy image is placed at the origin over the video rather than in the flow,
            // and only enlarges the reported size if it is bigger.
            PrivacyOnButtonImage.Arrange(new Rect(PrivacyOnButtonImage.DesiredSize));
            currentX = Math.Max(PrivacyOnButtonImage.DesiredSize.Width, currentX);
            currentY = Math.Max(PrivacyOnButtonImage.DesiredSize.Height, currentY);

            RunningSize = new Size(currentX, currentY);

            return RunningSize;
        }

        /// <summary>
        /// Sizes the pip from the video container's current desired size, so it relies on the
        /// container having been measured first.
        /// </summary>
        private void MeasurePip()
        {
            if (VideoViewModel == null || VideoViewModel.LocalVideoDisplay == null)
            {
                PipBorder.Measure(new Size(0, 0));
                return;
            }
            

            // The pip may use at most 1/3.5 of the video in each direction; GetDesiredVideoSize
            // picks the local video's preferred size inside that box.
            double maxWidthPip = VideoContainerBorder.DesiredSize.Width / PipScale;
            double maxHeightPip = VideoContainerBorder.DesiredSize.Height / PipScale;

            // This is the preferred video size
            Size desiredVideoSize = VideoViewModel.LocalVideoDisplay.GetDesiredVideoSize(new Size(maxWidthPip, maxHeightPip));

            //show pip only if the pip border is visible
            if (PipBorder.Visibility != Visibility.Visible)
            {
                // A pip border that is not Visible has both it and the local video measured at
                // zero so neither takes room.
                Size zeroSize = new Size(0, 0);
                VideoViewModel.LocalVideoDisplay.Measure(zeroSize);
                PipBorder.Measure(zeroSize);
            }
            else
            {
                // Negative dimensions from the preferred size are clamped to zero before the local
                // video is measured.
                Size pipSize = new Size(Math.Max(0, desiredVideoSize.Width), Math.Max(0, desiredVideoSize.Height));

                // The actualVideoSize could be a smaller video because of zoom or small windows
                VideoViewModel.LocalVideoDisplay.Measure(pipSize);
                // The border is measured with the unclamped preferred size, while the video itself
                // gets the clamped one.
                PipBorder.Measure(desiredVideoSize);
            }
        }



        /// <summary>
        /// Reacts to view model property changes by swapping the sidebar content or invalidating
        /// the part of the layout the property affects.
        /// </summary>
        private void VideoViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "PresetSidebar":
                    // The sidebar content is set only when the flag is on and a sidebar exists,
                    // and cleared only when the flag is off; flag on with no sidebar leaves the
                    // current content in place.
                    if (VideoViewModel.PresetSidebar && VideoViewModel.PresetListSidebar != null)
                    {
                        this.PresetSidebarContainer.Child = VideoViewModel.PresetListSidebar;
                    }
                    else if (VideoViewModel.PresetSidebar == false)
                    {
                        this.PresetSidebarContainer.Child = null;
                    }
                    break;

                case "ShowPipBorder":
                    // Showing or hiding the pip border changes the grid's size and the pip's
                    // place, so both passes are invalidated.
                    VideoGrid.InvalidateMeasure();
                    VideoGrid.InvalidateArrange();
                    break;

                case "AspectRatio":
                    VideoContainerBorder.InvalidateMeasure();
                    break;

                case "LocalAspectRatio":
                    // Local video Aspect Ratio has changed and needs to be measured again
                    MeasurePip();
                    // The local aspect ratio is handled by calling MeasurePip directly instead of
                    // invalidating the grid.
                    break;
                case "PrivacyMode":
                    // Privacy mode changes which toolbar buttons appear and whether the toolbar is
                    // kept, so the toolbar is measured again.
                    Toolbar.InvalidateMeasure();
                    break;
            }
        }
        /// <summary>
        /// Binds the view model from DataContext and hands it this control's callbacks so it can
        /// parent and unparent videos, place popups and trigger relayout.
        /// </summary>
        public void AddDelegates()
        {
            // Assigning through the property triggers the first-assignment invalidation in its
            // setter.
            VideoViewModel = DataContext as VideoHostControlViewModel;
            if (VideoViewModel != null)
            {
                VideoViewModel.ParentRemoteVideoDelegate = ParentRemoteVideo;
                VideoViewModel.ParentLocalVideoDelegate = ParentLocalVideo;
                VideoViewModel.UnparentRemoteVideoDelegate = UnparentRemoteVideo;
                VideoViewModel.UnparentLocalVideoDelegate = UnparentLocalVideo;
                VideoViewModel.PositionCameraSelectionDelegate = PositionCameraSelect;
                VideoViewModel.PositionErrorPopupDelegate = PositionErrorPopup;
                VideoViewModel.ReArrangeVideoDelegate = ReArrange;
                // The resize callback is given only in touch screen mode; otherwise it is left as
                // it was.
                if (VideoViewModel.TouchScreenMode)
                    VideoViewModel.ResizeVideoDelegate = ResizeVideo;
                VideoViewModel.SwapPipDelegate = SwapPip;
                VideoViewModel.IsAttachedToPresentationSource = IsAttachedToPresentationSource;
                VideoViewModel.IsLocalAttachedToPS = IsLocalAttachedToPS;
                // Subscribing here pairs with the unsubscribe in RemoveDelegates and
                // Control_Unloaded.
                VideoViewModel.PropertyChanged += VideoViewModel_PropertyChanged;
            }
        }

        /// <summary>
        /// Clears every callback AddDelegates set, so the view model stops calling into this
        /// control; the resize callback is cleared even when it was never set.
        /// </summary>
        public void RemoveDelegates()
        {
            if (VideoViewModel != null)
            { 
                VideoViewModel.ParentRemoteVideoDelegate = null;
                VideoViewModel.ParentLocalVideoDelegate = null;
                VideoViewModel.UnparentRemoteVideoDelegate = null;
                VideoViewModel.UnparentLocalVideoDelegate = null;
                VideoViewModel.PositionCameraSelectionDelegate = null;
                VideoViewModel.PositionErrorPopupDelegate = null;
                VideoViewModel.ReArrangeVideoDelegate = null;
                VideoViewModel.ResizeVideoDelegate = null;
                VideoViewModel.SwapPipDelegate = null;
                VideoViewModel.IsAttachedToPresentationSource = null;
                VideoViewModel.IsLocalAttachedToPS = null;
                VideoViewModel.PropertyChanged -= VideoViewModel_PropertyChanged;
            }
        }

        /// <summary>
        /// CLR wrapper around the routed resize event, so handlers are registered on this element
        /// through the routed event system.
        /// </summary>
        public event RoutedEventHandler ResizeEventHandler
        {
            add
            {
                AddHandler(RoutedEvents.ResizeEvent, value);
            }

            remove
            {
                RemoveHandler(RoutedEvents.ResizeEvent, value);
            }
        }

        /// <summary>
        /// CLR wrapper around the routed aspect ratio event, built the same way.
        /// </summary>
        public event RoutedEventHandler AspectRatioEventHandler
        {
            add
            {
                AddHandler(RoutedEvents.AspectRatioEvent, value);
            }
            remove
            {
                RemoveHandler(RoutedEvents.AspectRatioEvent, value);
            }
        }

        #region Event Handlers

        /// <summary>
        /// Runs view model load logic, sets the pip border's initial visibility, and starts
        /// tracking layout passes for popup placement.
        /// </summary>
        private void Control_Loaded(object sender, RoutedEventArgs e)
        {
            // Using the window base or dashboard view, we call control_loaded for every video (because we need to figure out the W/H App Lvl State).
            // The Control_Loaded method takes significant CPU time for the first VideoHostControl that calls thus we need to skip the logic for the other calls
            if (Widget.GetCurrentView(this).Equals(WidgetView.Iconic))
            {
                // Returning here also skips the LayoutUpdated subscription, so an iconic control
                // never places its floating controls.
                return;
            }
           
            if (VideoViewModel != null)
            {
                VideoViewModel.Control_Loaded();

                // Non-interactive views force the pip border on; otherwise a collapsed pip hides
                // it. Either change invalidates the grid so the pip is measured again.
                if (IsNonInteractive() && !VideoViewModel.ShowPipBorder)
                {
                    VideoViewModel.ShowPipBorder = true;
                    VideoGrid.InvalidateMeasure();
                    VideoGrid.InvalidateArrange();
                }
                else if (VideoViewModel.PipCollapsed)
                {
                    VideoViewModel.ShowPipBorder = false;
                    VideoGrid.InvalidateMeasure();
                    VideoGrid.InvalidateArrange();
                }

            }

            // From here on VideoContainerBorder_LayoutUpdated runs after layout passes until the
            // control is unloaded.
            VideoContainerBorder.LayoutUpdated += VideoContainerBorder_LayoutUpdated;
        }

        /// <summary>
        /// Undoes the load-time work: notifies the view model, stops listening to its property
        /// changes and to layout updates. The delegates set by AddDelegates stay in place.
        /// </summary>
        private void Control_Unloaded(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.Control_Unloaded();

            if (VideoViewModel != null)
            {
                VideoViewModel.PropertyChanged -= VideoViewModel_PropertyChanged;
            }

            VideoContainerBorder.LayoutUpdated -= VideoContainerBorder_LayoutUpdated;
        }

        /// <summary>
        /// Shows or collapses the preset sidebar to match the toggle and tells the view model which
        /// way it went.
        /// </summary>
        private void ExpanderToggleButton_Toggled(object sender, RoutedEventArgs e)
        {
            // A safety check for the timing of certain loads and unloads on the widget
            if (PresetSidebarContainer == null)
            {
                return;
            }

            // Reads IsChecked.Value, so this assumes the sender is a ToggleButton with a set
            // checked state.
            if ((sender as ToggleButton).IsChecked.Value)
            {
                PresetSidebarContainer.Visibility = Visibility.Visible;
                VideoViewModel?.PresetSidebarExpanded();
            }
            else
            {
                PresetSidebarContainer.Visibility = Visibility.Collapsed;
                VideoViewModel?.PresetSidebarCollapsed();
            }
        }

        /// <summary>
        /// Pause and resume are forwarded to the view model; MeasureOverride then stops parenting
        /// the videos while paused.
        /// </summary>
        private void VideoPauseButton_CheckedHandler(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.HandlePause(true);
        }

        private void VideoPauseButton_UncheckedHandler(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.HandlePause(false);
        }

        /// <summary>
        /// Mic toggles map straight to enabling or disabling the microphone.
        /// </summary>
        private void MicButton_CheckedHandler(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.EnableMic();
        }

        private void MicButton_UncheckedHandler(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.DisableMic();
        }

        /// <summary>
        /// Hovering shows the transmit slider only while the mic is on and transmit volume is
        /// supported.
        /// </summary>
        private void MicButton_MouseEnter(object sender, MouseEventArgs e)
        {
            if (VideoViewModel != null && VideoViewModel.MicChecked && VideoViewModel.SupportsTransmitVolume)
                VideoViewModel.ShowTransmitSlider();
        }

        /// <summary>
        /// Hovering shows the receive slider only while unmuted, with volume supported and a remote
        /// display that supports audio.
        /// </summary>
        private void MuteButton_MouseEnter(object sender, MouseEventArgs e)
        {
            if (VideoViewModel != null && !VideoViewModel.MuteChecked && VideoViewModel.SupportsVolume && VideoViewModel.RemoteVideoDisplay?.SupportsAudio == true)
                VideoViewModel.ShowReceiveSlider();
        }

        /// <summary>
        /// Leaving the mic button hides the transmit slider whenever transmit volume is supported;
        /// the false argument is the same flag ArrangeOverride passes as true.
        /// </summary>
        private void MicButton_MouseLeave(object sender, MouseEventArgs e)
        {
            if (VideoViewModel != null && VideoViewModel.SupportsTransmitVolume)
                VideoViewModel.HideTransmitSlider(false);
        }

        /// <summary>
        /// Leaving the mute button hides the receive slider in the same way.
        /// </summary>
        private void MuteButton_MouseLeave(object sender, MouseEventArgs e)
        {
            if (VideoViewModel != null && VideoViewModel.SupportsVolume)
                VideoViewModel.HideReceiveSlider(false);
        }

        /// <summary>
        /// In touch screen mode, pressing opens the slider since there is no hover; the
        /// receive-side version below checks the mute and volume flags but not audio support.
        /// </summary>
        private void MicButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (VideoViewModel != null && VideoViewModel.TouchScreenMode && VideoViewModel.MicChecked && VideoViewModel.SupportsTransmitVolume)
                VideoViewModel.ShowTransmitSlider();
        }
        private void MuteButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (VideoViewModel != null && VideoViewModel.TouchScreenMode && !VideoViewModel.MuteChecked && VideoViewModel.SupportsVolume)
                VideoViewModel.ShowReceiveSlider();
        }

        /// <summary>
        /// Toolbar clicks below are forwarded to the matching view model action, and each does
        /// nothing when there is no view model.
        /// </summary>
        private void TalkButton_DraggableScrollViewerClick(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.HandleTalkPress();
        }

        private void CameraListButton_DraggableScrollViewerClick(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.HandleCameraSelect();
        }

        private void Doorbell_ClickedHandler(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.HandleDoorbell();
        }

        private void Screenshot_Clicked(object sender, EventArgs e)
        {
            VideoViewModel?.HandleScreenshot();
        }

        private void QuitButton_DraggableScrollViewerClick(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.HandleQuit();
        }

        /// <summary>
        /// Turns privacy on, moves the camera to standby, and hands the remote video back to the
        /// shared video manager if privacy mode removed it from this view.
        /// </summary>
        private void PrivacyButton_Checked(object sender, RoutedEventArgs e)
        {
            // We need to save a copy of the videomanager deviceid before we change privacy mode (because GetRemoteVideoCamera()
            // can return null in privacy mode when deviceId is set to none)
            string VideoDeviceId = String.Empty;
            if (VideoViewModel?.RemoteCamera != null && 
                 VideoViewModel?.ShouldUseVideoManager(VideoViewModel.RemoteCamera) == true)
            {
                VideoDeviceId = VideoViewModel.RemoteCamera.DeviceID;
            }

            VideoViewModel?.PrivacyOn();
            VideoViewModel?.AutoPTZRemoteVideoToStandby();

            // The device id saved above is needed here because the camera lookup may no longer
            // give it once privacy is on.
            if(!String.IsNullOrEmpty(VideoDeviceId) && VideoViewModel?.RemoteVideoDisplay == null)
            {
                VideoManager.EpicVideoManager.TryReparentRemoteVideo(VideoDeviceId, VideoViewModel);
            }
        }

        /// <summary>
        /// Turning privacy off sends the camera to its home position before the layout is arranged
        /// again.
        /// </summary>
        private void PrivacyButton_Unchecked(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.PrivacyOff();
            VideoViewModel?.AutoPTZRemoteVideoToHome();
            InvalidateArrange(); // used to set zoom location
        }

        /// <summary>
        /// A chosen sound is passed on to the view model for playback; nothing happens with no view
        /// model.
        /// </summary>
        private void PrerecordedSoundButton_SoundChosen(PrerecordedSoundEntry sound)
        {
            if (VideoViewModel == null)
                return;

            VideoViewModel.PlayPrerecordedSound(sound);
        }

        /// <summary>
        /// Clicking the orange header reconnects only when the view model allows header clicks.
        /// </summary>
        private void OrangeHeader_MouseDown(object sender, System.Windows.RoutedEventArgs e)
        {
            if (VideoViewModel?.AllowHeaderClick == true)
            {
                VideoViewModel?.HandleReconnect();
            }

        }

        /// <summary>
        /// The mute toggle state is forwarded; the hover handlers above read MuteChecked to decide
        /// on the receive slider.
        /// </summary>
        private void Mute_CheckedHandler(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.HandleMute(true);
        }

        private void Mute_UncheckedHandler(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.HandleMute(false);
        }

        private void LockButton_DraggableScrollViewerClick(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.Lock();
        }

        private void ReconnectButton_DraggableScrollViewerClick(object sender, RoutedEventArgs e)
        {
            VideoViewModel?.HandleReconnect();
        }

        /// <summary>
        /// Entering the hover target opens the people pane if it is closed, or keeps an open pane
        /// from closing.
        /// </summary>
        private void PeoplePaneHoverTarget_MouseEnter(object sender, MouseEventArgs e)
        {
            if (VideoViewModel == null)
                return;
            if (!VideoViewModel.ShowPeoplePaneChecked)
            {
                VideoViewModel.ShowPeoplePaneChecked = true;
            }
            else
            {
                VideoViewModel.PreventPeoplePaneFromHiding();
            }
        }

        /// <summary>
        /// Leaving asks the view model to hide the pane unless a new event arrives soon.
        /// </summary>
        private void PeoplePaneHoverTarget_MouseLeave(object sender, MouseEventArgs e)
        {
            VideoViewModel?.HidePeoplePaneIfNoNewEventSoon();
        }


        #endregion

        #region Delegate Methods

        /// <summary>
        /// Adds the remote display to this view, then, outside privacy mode and when the camera is
        /// managed by the shared video manager, registers this view as a possible parent for that
        /// device.
        /// </summary>
        public void ParentRemoteVideo()
        {
            AddRemoteVideoToTree();

            // Add parent from videoManager
            if (VideoViewModel?.RemoteCamera != null)
            {
                if (VideoViewModel?.PrivacyMode == false && 
                    VideoViewModel?.ShouldUseVideoManager(VideoViewModel.RemoteCamera) == true)
                {
                    // The manager gets AddRemoteVideoToTree as a callback so it can put the video
                    // into this view later, along with the conference id and watch-list flag.
                    VideoManager.EpicVideoManager.AddParentView(VideoViewModel.RemoteCamera.DeviceID, VideoViewModel.AdditionalData.ConferenceID, AddRemoteVideoToTreeDelegate, VideoViewModel.IsWatchList, VideoViewModel);                    
                }
            }
        }


        /// <summary>
        /// Exposes AddRemoteVideoToTree as an Action so it can be passed to the video manager.
        /// </summary>
        private System.Action AddRemoteVideoToTreeDelegate
        {

            get
            {
                return AddRemoteVideoToTree;
            }
        }

        /// <summary>
        /// Moves the view model's local display into the pip border; when there is none the
        /// border's current child is left unchanged.
        /// </summary>
        public void ParentLocalVideo()
        {
            _local = VideoViewModel?.LocalVideoDisplay;
            if (_local != null) //!= null added because of bug#: D4DH614TP. was throwing an exception.
            {
                PipBorder.Child = (_local);
            }
        }

        /// <summary>
        /// Adds the view model's remote display to the container if it has no parent yet, or forces
        /// a new measure if it is already here but the container collapsed.
        /// </summary>
        void AddRemoteVideoToTree()
        {
            _remote = VideoViewModel?.RemoteVideoDisplay;
            // Parent is null if we have a video and we are parenting it
            if (_remote != null && _remote.Parent == null)
            {
                // The container is hidden while its children and overlay window change and shown
                // again afterwards.
                VideoContainerBorder.Visibility = Visibility.Hidden;
                // The overlay window is pointed at this control's main window before the video is
                // added.
                VideoViewModel.UpdateOverlayWindow(MonitorUtilities.GetMainWindow(this, true));
                VideoContainerBorder.Children.Add (_remote);
                VideoViewModel.IsShownInView = (true);
                // The display gets a callback to remove itself from this container, which
                // RemoveRemoteVideoFromTree clears again.
                _remote.UnParentMe = RemoveRemoteVideoFromTree;
                VideoContainerBorder.Visibility = Visibility.Visible;
            }
            else if (_remote != null && _remote.Parent == VideoContainerBorder && !_remote.VideoHidden)
            {
                // A video already parented here and not hidden, inside a zero-height container,
                // would keep the same desired size, so the measures are invalidated to make layout
                // run again.
                if (MonitorUtilities.XLessThanOrEqualToY(VideoContainerBorder.DesiredSize.Height, 0))
                {
                    // We need to explicitly invalidate since our desired size won't change
                    InvalidateMeasure();
                    VideoContainerBorder.InvalidateMeasure();
                }
            }
        }

        /// <summary>
        /// Removes the remote display from this view, then either releases it to the video manager
        /// for another view or hides it.
        /// </summary>
        public void UnparentRemoteVideo()
        {
            if (VideoViewModel == null)
                return;

            RemoveRemoteVideoFromTree();

            // Remove parent from videoManager
            if (VideoViewModel.RemoteCamera != null && 
                VideoViewModel.ShouldUseVideoManager(VideoViewModel.RemoteCamera))
            {
                // This view is dropped as a parent for the device, and the manager is asked to
                // reparent the video elsewhere after a delay.
                VideoManager.EpicVideoManager.RemovePossibleParent(VideoViewModel.RemoteCamera.DeviceID, VideoViewModel);
                VideoManager.EpicVideoManager.TryReparentAfterDelay(VideoViewModel.RemoteCamera.DeviceID, VideoViewModel);
            }
            else if(VideoViewModel is MonVideoHostControlViewModelBase && VideoViewModel.RemoteCamera != null)
            {
                // Cameras not handled by the manager are only hidden, and only for this view model
                // type.
                VideoViewModel.HideVideo();
            }
        }

        /// <summary>
        /// Empties the pip border only if a local display was ever parented; _local itself is not
        /// reset.
        /// </summary>
        public void UnparentLocalVideo()
        {
            if (_local != null)
                PipBorder.Child = (null);
        }

        /// <summary>
        /// Detaches the remote display from the container, which is assumed to hold it as its first
        /// child.
        /// </summary>
        void RemoveRemoteVideoFromTree()
        {
            if (VideoViewModel == null)
                return;
            
            if (_remote != null && VideoContainerBorder.Children.Count > 0)
            {
                // The display is measured and arranged at zero before removal, so it leaves with
                // an empty layout size.
                _remote.Measure(new Size(0,0));
                _remote.Arrange(new Rect(0, 0, 0, 0));
                // Index 0 is removed regardless of which element is there; SwapPip also puts the
                // video it moves at that index.
                VideoContainerBorder.Children.RemoveAt (0);
                VideoViewModel.IsShownInView = (false);
                _remote.UnParentMe = null;
            }
        }

        /// <summary>
        /// Opens the camera selection window at this control's top-left corner, then moves it left
        /// or up to keep it inside the monitor's working area.
        /// </summary>
        void PositionCameraSelect(System.Windows.Window cameraSelection)
        {
            Point TopLeft = this.PointToScreen(new Point(0, 0));

            // PointToScreen gives device pixels, which are converted to WPF units because window
            // positions are set in units.
            cameraSelection.Top = DPIManager.PixelsToWPFUnits((int)TopLeft.Y);
            cameraSelection.Left = DPIManager.PixelsToWPFUnits((int)TopLeft.X);

            // check for overrun either on the left or bottom
            System.Windows.Forms.Screen monitor = System.Windows.Forms.Screen.FromPoint(
                                                        new System.Drawing.Point((int)TopLeft.X, (int)TopLeft.Y));
            // The working area edges are in pixels, so the window's edges are converted back to
            // pixels to compare with them.
            int leftEdge = monitor.WorkingArea.Left;
            int rightEdge = monitor.WorkingArea.Right;
            int topEdge = monitor.WorkingArea.Top;
            int bottomEdge = monitor.WorkingArea.Bottom;

            // move the window left only if it can be safely moved back within it's bounds.
            if (DPIManager.WPFUnitsToPixels(cameraSelection.Left + cameraSelection.Width) > rightEdge &&
                rightEdge - leftEdge > DPIManager.WPFUnitsToPixels(cameraSelection.Width))
            {
                // Example with pixels equal to units: right edge 1920, window 400 wide starting at
                // 1700 ends at 2100, so Left becomes 1520. It moves only if the window fits the
                // working area's width; the bottom check works the same way.
                cameraSelection.Left = DPIManager.PixelsToWPFUnits(rightEdge) - cameraSelection.Width;
            }

            // move the window up only if it can be safely moved back within it's bounds.
            if (DPIManager.WPFUnitsToPixels(cameraSelection.Top + cameraSelection.Height) > bottomEdge &&
                bottomEdge - topEdge > DPIManager.WPFUnitsToPixels(cameraSelection.Height))
            {
                cameraSelection.Top = DPIManager.PixelsToWPFUnits(bottomEdge) - cameraSelection.Height;
            }
        }

        /// <summary>
        /// Centers the error popup over the video grid on screen.
        /// </summary>
        void PositionErrorPopup(PopupWindow errorPopup)
        {
            Point TopLeft = VideoGrid.PointToScreen(new Point(0, 0));

            // The grid's screen corner is converted to units, then half the spare width is added;
            // a grid at 100 with width 600 and a popup 300 wide puts Left at 250.
            errorPopup.Left = (DPIManager.PixelsToWPFUnits((int)TopLeft.X) + (VideoGrid.ActualWidth - errorPopup.Width) / 2);
            errorPopup.Top = (DPIManager.PixelsToWPFUnits((int)TopLeft.Y) + (VideoGrid.ActualHeight - errorPopup.Height) / 2);
        }


        /// <summary>
        /// Replaces the container's first child with the local display and leaves the pip border
        /// empty.
        /// </summary>
        void SwapPip()
        {
            // Move Video into Pip and put other guy in video
            VideoDisplay Pip = VideoViewModel?.LocalVideoDisplay;

            VideoContainerBorder.Children.RemoveAt(0);
            // The local display is taken out of PipBorder before being added to the container,
            // since a WPF element can have only one parent.
            PipBorder.Child = null;

            VideoContainerBorder.Visibility = Visibility.Hidden;

            VideoContainerBorder.Children.Add (Pip);

            VideoContainerBorder.Visibility = Visibility.Visible;
        }

        /*
         * HACK for 2014 (4.0):
         * Covers second flash surface to help paint it correctly 
         * before swapping the layouts.
         */
        void CloseBlocker(Object Sender, EventArgs e)
        {
            _closeBlockerTimer.Stop();
            _closeBlockerTimer.Tick -= CloseBlocker;
            _closeBlockerTimer = null;

            if (_flashRenderBlocker != null)
            {
                _flashRenderBlocker.Close();
                _flashRenderBlocker = null; // Cover previous swap
            }
        }

        /// <summary>
        /// True only when this control and the container's first child are connected to a
        /// presentation source and both this control and the container are Visible.
        /// </summary>
        bool IsAttachedToPresentationSource()
        {
            if (PresentationSource.FromVisual(this) != null && this.Visibility == Visibility.Visible && VideoContainerBorder.Children.Count > 0 && VideoContainerBorder.Visibility == Visibility.Visible && PresentationSource.FromVisual(VideoContainerBorder.Children[0]) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same check for the local video: the control is shown and the pip border's child is
        /// connected to a presentation source.
        /// </summary>
        bool IsLocalAttachedToPS()
        {
            if (PresentationSource.FromVisual(this) != null && this.Visibility == Visibility.Visible && PipBorder.Child != null && PresentationSource.FromVisual(PipBorder.Child) != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Asks the view model to add its presets back into the tree.
        /// </summary>
        public void ReParentPresets()
        {
            VideoViewModel?.AddPresetsToTree();
        }

        /// <summary>
        /// Cleans up presets in the view model and also clears the sidebar container, so the
        /// sidebar's content is no longer held by this control.
        /// </summary>
        public void CleanUpPresets()
        {
            VideoViewModel?.CleanUpPresets();
            PresetSidebarContainer.Child = null;
        }
        #endregion

        /// <summary>
        /// Resize callback given to the view model in touch screen mode; it only invalidates
        /// measure, and MeasureOverride then re-parents the videos.
        /// </summary>
        void ResizeVideo()
        {
            InvalidateMeasure();
        }

        /// <summary>
        /// Rearrange callback for the view model; the arrange pass re-evaluates control visibility
        /// and dragging.
        /// </summary>
        void ReArrange()
        {
            InvalidateArrange();
        }

        /// <summary>
        /// A null view model counts as non-interactive, since its toolbar flag is not true, so
        /// layout collapses the toolbar and sidebar until a view model is bound.
        /// </summary>
        private bool IsNonInteractive()
        {
            return (AttachedProperties.GetNonInteractive(this) || VideoViewModel?.ToolbarVisible != true);
        }

        private VideoHostControlViewModel _VideoViewModel;
        /// <summary>
        /// Created the first time ToolbarMeasure runs and reused for all later toolbar measures.
        /// </summary>
        private PrioritizedMeasurer _prioritizedMeasurer = null;

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern bool GetWindowRect(IntPtr hwnd, out RECT lpRect);
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern int GetCursorPos(out POINTAPI lpPoint);

    }
}
