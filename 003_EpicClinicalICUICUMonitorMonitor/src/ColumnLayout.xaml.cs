using Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.Views;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using static Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.AppShell;
using Epic.Clinical.ICU.TransitionLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    public partial class ColumnLayout : Layout
    {
        ColumnLayoutViewModel _viewModel;

        Image oldWidgetImage;

        public const string ZOOM_WIDGET_OVERRIDE_EXPANDED = "StartExpandedSpotlight";

        public const string ZOOM_WIDGET_OVERRIDE_SPOTLIGHT = "StartNormalSpotlight";

        public ColumnLayout(LoadDashboardLayoutResponse layoutInfo,
                            string screenIdentifier,
                            string spotlightWidgetID,
                            Dictionary<string, string> spotlightParams,
                            WindowOrientation orientation,
                            ContextManager<LayoutViewContext, MonitorShell, WidgetContext, Widget> contextManager)
          : base(layoutInfo, screenIdentifier, spotlightWidgetID, spotlightParams, orientation, contextManager)
        {
            this._viewModel = new ColumnLayoutViewModel(layoutInfo,
                                                        orientation == WindowOrientation.Portrait,
                                                        this._contextManager,
                                                        screenIdentifier);

            // These base-class widget collections are handed to the view model before
            // BuildFramesForLayouts, which is assumed to place them into frames.
            this._viewModel.BodyWidgetDetails = this.BodyWidgetDetails;
            this._viewModel.HeaderWidget = this.HeaderWidget;
            this._viewModel.FooterWidget = this.FooterWidget;
            this._viewModel.BodyWidgets = this.BodyWidgets;

            this._viewModel.BuildFramesForLayouts(layoutInfo);
            bool spotlightWidgetFound = false;
            // A spotlight widget ID given at construction means opening straight into that
            // widget's spotlight. Only the first frame whose HgmID matches is considered.
            if (!String.IsNullOrEmpty(spotlightWidgetID))
            {
                foreach (WidgetColumnViewModel col in this._viewModel.DashboardColumns)
                {
                    foreach (ContentFrameViewModel frame in col.WidgetFrames)
                    {
                        Widget w = frame.ContentFrameContent as Widget;
                        if (w != null && w.HgmID == spotlightWidgetID)
                        {
                            // A matching widget without the MonitorSelection context still stops
                            // the search but is not spotlighted, so the layout opens as a
                            // dashboard.
                            if (w.MatchesContext(WidgetContext.MonitorSelection))
                            {
                                try
                                {
                                    this._viewModel.SwitchToSpotlight(frame);
                                    (this._viewModel.SpotlightWidgetFrame.ContentFrameContent as Widget).RefreshOnDemandData();
                                }
                                catch (InvalidOperationException)
                                {
                                    // If the switch fails, construction still goes on, so
                                    // the XAML named elements are created.
                                }
                            }

                            spotlightWidgetFound = true;
                            break;
                        }
                    }

                    if (spotlightWidgetFound)
                    {
                        break;
                    }
                }
            }

            // DataContext is set after any initial spotlight switch, so the first binding already
            // sees the final layout type.
            this.DataContext = this._viewModel;

            InitializeComponent();

            this.FileableEventsControl.ScreenIdentifier = screenIdentifier;

            // Transitions are set only after InitializeComponent has created the panel.
            this._spotlightWidgetTransitionPanel.SetTransitions(layoutInfo.Transitions);
        }

        private void RefreshColumns()
        {
            switch (this._viewModel.ActiveLayoutType)
            {
                case ColumnLayoutType.DashboardLayout:
                    this._dashboardLayout.InvalidateMeasure();
                    break;
                case ColumnLayoutType.SpotlightLayout:
                case ColumnLayoutType.ExpandedSpotlightLayout:
                    this._spotlightLayout.InvalidateMeasure();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// CallerMemberName makes a parameterless call run the Widget method named like the caller:
        /// ManualRefresh calls Widget.ManualRefresh and ClearVisual calls Widget.ClearVisual.
        /// Renaming either override silently changes which widget method runs, or skips all widgets
        /// when no match exists.
        /// </summary>
        private void PerformActionAllWidgets([CallerMemberName] string methodName = "")
        {
            System.Reflection.MethodInfo callMethod = typeof(Widget).GetMethod(methodName);
            // An unknown name does nothing at all, so a typo in a method name passed in (as
            // ScreenLock does) fails silently instead of throwing.
            if (callMethod == null) return;
            // A copy is taken so adding the header and footer never changes BodyWidgets itself.
            // Order is body widgets, then header, then footer.
            List<Widget> widgetList = new List<Widget>(this.BodyWidgets);
            if (this.HeaderWidget != null)
            {
                widgetList.Add(this.HeaderWidget);
            }

            if (this.FooterWidget != null)
            {
                widgetList.Add(this.FooterWidget);
            }

            foreach (Widget widget in widgetList)
            {
                // Reflection looks the method up by name only, so it must be a public instance
                // method of Widget with no parameters; any other signature makes Invoke throw
                // rather than being skipped.
                callMethod.Invoke(widget, null);
            }
        }

        /// <summary>
        /// Column widths are pushed to every dashboard column before the base measure, so children
        /// are measured against the new widths, even in spotlight modes.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            foreach (WidgetColumnViewModel viewModel in this._viewModel.DashboardColumns)
            {
                viewModel.SetColumnWidth(constraint);
            }

            return base.MeasureOverride(constraint);
        }

        public override void ManualRefresh()
        {
            base.ManualRefresh();

            this.PerformActionAllWidgets(); 
        }

        protected override void PatientDataManger_AllDataLoaded(object sender, EventArgs e)
        {
            // Columns are invalidated before the base handler runs. Only the container for the
            // active layout type is remeasured.
            RefreshColumns();
            base.PatientDataManger_AllDataLoaded(sender, e);
        }

        #region LAYOUT API
        public override void CleanLayout()
        {
            this._viewModel.CleanUp();
            PatientContextTooltipSubscriberBehavior.Manager.ClearConfigurationData(this.ScreenIdentifier);
            base.CleanLayout();
        }

        public override void ResetIdleTimer()
        {
            if (this._viewModel != null)
            {
                this._viewModel.ResetIdleTimer();
            }
        }

        public override void ShowTransitionSafeContent(bool showSafe)
        {
            base.ShowTransitionSafeContent(showSafe);

            // header and fields should not change, so use their own viewmodels
            if (this._viewModel.HeaderWidgetFrame != null)
            {
                this._viewModel.SetTransitionSafeContent(this._viewModel.HeaderWidgetFrame, showSafe);
            }
            if (this._viewModel.FooterWidgetFrame != null)
            {
                this._viewModel.SetTransitionSafeContent(this._viewModel.FooterWidgetFrame, showSafe);
            }

            // For the layout, only need to look at the widgets being shown
            switch (this._viewModel.ActiveLayoutType)
            {
                // Iterate through each column within the 'dashboard' and change visibility as appropriate
                case ColumnLayoutType.DashboardLayout:
                    foreach (var layoutColumn in this._viewModel.DashboardColumns)
                    {
                        foreach (var frame in layoutColumn.WidgetFrames)
                        {
                            this._viewModel.SetTransitionSafeContent(frame, showSafe);
                        }
                    }
                    break;
                case ColumnLayoutType.SpotlightLayout:
                    foreach (var widget in this._viewModel.SpotlightLeftColumnWidgets)
                    {
                        this._viewModel.SetTransitionSafeContent(widget, showSafe);
                    }
                    foreach (var widget in this._viewModel.SpotlightRightColumnWidgets)
                    {
                        this._viewModel.SetTransitionSafeContent(widget, showSafe);
                    }
                    // The spotlight frame is assumed non-null whenever a spotlight layout type is
                    // active.
                    this._viewModel.SetTransitionSafeContent(this._viewModel.SpotlightWidgetFrame, showSafe);
                    break;
                case ColumnLayoutType.ExpandedSpotlightLayout:
                    foreach (var widget in this._viewModel.ExpandedSpotlightTabbedWidgets)
                    {
                        this._viewModel.SetTransitionSafeContent(widget, showSafe);
                    }
                    this._viewModel.SetTransitionSafeContent(this._viewModel.SpotlightWidgetFrame, showSafe);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears any visual state this view is holding onto
        /// </summary>
        public override void ClearVisual()
        {
            // The caller's name makes this call Widget.ClearVisual on every widget before tooltip
            // configuration for this screen is cleared.
            this.PerformActionAllWidgets();
            PatientContextTooltipSubscriberBehavior.Manager.ClearConfigurationData(this.ScreenIdentifier);
        }

        /// <summary>
        /// Send a screenlock event to a column layout
        /// </summary>
        /// <param name="isLocked">True if screen should be locked, false otherwise.</param>
        public override void ScreenLock(bool isLocked)
        {
            if (isLocked)
            {
                this.PerformActionAllWidgets("WidgetScreenLock");
            }
            else
            {
                this.PerformActionAllWidgets("WidgetScreenUnlock");
            }
        }

        public override void HandleEvent(MonitorEvent ev)
        {
            switch (ev.EventType)
            {
                case MonitorEventTypes.ZoomRequested:
                    // Only the first body widget that accepts the event is zoomed; header and
                    // footer widgets are never asked.
                    foreach (Widget widget in this._viewModel.BodyWidgets)
                    {
                        if (widget.CanZoom(ev))
                        {
                            this.ZoomWidget(widget, ev.Message);
                            break;
                        }
                    }
                    break;
                case MonitorEventTypes.UnZoomRequested:
                    foreach (Widget widget in this._viewModel.BodyWidgets)
                    {
                        if (widget.CanUnZoom(ev))
                        {
                            this.UnZoom();
                            break;
                        }
                    }
                    break;
                default:
                    base.HandleEvent(ev);
                    // The base class handles the event first, and columns are remeasured only
                    // after a layout change.
                    if (ev.EventType == MonitorEventTypes.WidgetLayoutChanged)
                    {
                        RefreshColumns();
                    }
                    break;
            }
        }

        public override void UnZoom()
        {
            switch (this._viewModel.ActiveLayoutType)
            {
                case ColumnLayoutType.DashboardLayout:
                    // already unzoomed, take no action
                    break;
                case ColumnLayoutType.ExpandedSpotlightLayout:
                case ColumnLayoutType.SpotlightLayout:
                    try
                    {
                        // A failed switch leaves the current spotlight in place; the exception is
                        // swallowed.
                        this._viewModel.SwitchToDashboardLayout(null);
                    }
                    catch (InvalidOperationException)
                    {
                        return;
                    }
                    break;
                default:
                    break;
            }
        }

        public override void ZoomWidget(Widget widget, string eventMessage = "")
        {
            bool zoomAnimate;
            var widgetFrame = this._viewModel.FindFrameFromWidget(widget);
            switch (this._viewModel.ActiveLayoutType)
            {
                case ColumnLayoutType.DashboardLayout:

                    try
                    {
                        // The event message picks the target: plain spotlight layout, expanded
                        // spotlight, or any other text (including the empty default) the standard
                        // spotlight.
                        if (eventMessage == ZOOM_WIDGET_OVERRIDE_SPOTLIGHT)
                        {
                            this._viewModel.SwitchToSpotlightLayout(widgetFrame);
                        }
                        else if (eventMessage == ZOOM_WIDGET_OVERRIDE_EXPANDED)
                        {
                            bool zoomToSpotlight = false;
                            // Animation is never attempted from the dashboard, so this by-ref flag
                            // is discarded.
                            this._viewModel.SwitchToExpandedSpotlightLayout(widgetFrame, ref zoomToSpotlight);
                        }
                        else
                        {
                            this._viewModel.SwitchToSpotlight(widgetFrame);
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        return;
                    }

                    // Layout is forced so the newly spotlighted widget has a size before its
                    // on-demand data is refreshed.
                    this._spotlightWidgetTransitionPanel.UpdateLayout();
                    (this._viewModel.SpotlightWidgetFrame.ContentFrameContent as Widget).RefreshOnDemandData();

                    break;
                case ColumnLayoutType.SpotlightLayout:
                    // Animation is decided and the old snapshot taken before switching, while the
                    // outgoing widget is still displayed.
                    zoomAnimate = this.ShouldAnimateTransition(widgetFrame);
                    if (zoomAnimate)
                    {
                        this.PrepareSpotlightAnimation();
                    }

                    try
                    {
                        this._viewModel.SwitchToSpotlightLayout(widgetFrame);
                    }
                    catch (InvalidOperationException)
                    {
                        return;
                    }

                    this.PerformSpotlightAnimation(widgetFrame, zoomAnimate);
                    break;
                case ColumnLayoutType.ExpandedSpotlightLayout:
                    zoomAnimate = this.ShouldAnimateTransition(widgetFrame);
                    if (zoomAnimate)
                    {
                        this.PrepareSpotlightAnimation();
                    }

                    try
                    {
                        // The switch may turn animation off by ref, and PerformSpotlightAnimation
                        // then takes its non-animated path.
                        this._viewModel.SwitchToExpandedSpotlightLayout(widgetFrame, ref zoomAnimate);
                    }
                    catch (InvalidOperationException)
                    {
                        return;
                    }

                    this.PerformSpotlightAnimation(widgetFrame, zoomAnimate);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Determines whether or not the transition between contents should be animated.  If the performance mode is not set to FAST, then LOOK
        /// at the clicked Frame and the old Spotlight Frame to determine if the content restricts this transition
        /// </summary>
        /// <param name="frame">The Frame being zoomed into</param>
        /// <returns>TRUE if transition should be animated.  False otherwise</returns>
        private bool ShouldAnimateTransition(ContentFrameViewModel frame)
        {
            // Fast performance mode always disables animation, whatever the content.
            if (App.PerformanceMode == WorkStationPerformanceMode.Fast)
            {
                return false;
            }

            if (this.ShouldContentPreventTransition(frame))
            {
                return false;
            }

            // The outgoing spotlight frame can also veto animation; it may be null when nothing is
            // spotlighted, and that counts as no veto.
            if (this.ShouldContentPreventTransition(this._viewModel.SpotlightWidgetFrame))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether or not an individual content item should prevent the transition from animating in Spotlight
        /// </summary>
        /// <param name="frame">The frame to check</param>
        /// <returns>True if the transition should not be animated due to this frame</returns>
        private bool ShouldContentPreventTransition(ContentFrameViewModel frame)
        {
            if (frame == null)
            {
                return false;
            }

            // Anything that is not a Widget, including null content, never blocks animation.
            if (!(frame.ContentFrameContent is Widget))
            {
                return false;
            }

            if ((frame.ContentFrameContent as Widget).MatchesContext(WidgetContext.SuppressSpotlightAnimation))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Handler for when a dashboard widget's maximize button is clicked.
        /// </summary>
        /// <param name="frame">The frame wrapping the maximized widget.</param>
        private void ButtonWidgetFrameClicked(ContentFrameViewModel frame)
        {
            if (this._contextManager == null)
            {
                return;
            }

            //Ignore requests to apply context that is already applied.
            //This is not normally possible since the response to this portion of the Spotlight-Dashboard area is still occupied with switching modes.
            //However, in situations where a double-click state occurs (such as with C0 users), we can avoid such a possibility.
            bool inSpotlightTransition = this._contextManager.MatchesContext(LayoutViewContext.SpotlightTransition);
            if (frame == null || inSpotlightTransition)
            {
                return;
            }

            // determine if animation should be done
            bool animate = this.ShouldAnimateTransition(frame);

            // Add the Spotlight context as we're about to request a widget layout changed event
            this._contextManager.AddContext(LayoutViewContext.SpotlightTransition);

            // prepare for animation if required
            if (animate)
            {
                this.PrepareSpotlightAnimation();
            }

            try
            {
                this._viewModel.SwitchToSpotlightLayout(frame);
            }

            // If the user clicks the maximize button while trying to refresh all patient data,
            // like we do when an admit/discharge/transfer/armband occurs,
            // there's nothing we can do but abandon the transaction and allow the user to click again.
            catch (InvalidOperationException)
            {
                // No transition will finish, so an animated attempt removes the context here;
                // for a non-animated one the finally block removes it.
                if (animate && this._contextManager != null)
                {
                    this._contextManager.RemoveContext(LayoutViewContext.SpotlightTransition);
                }
                return;
            }

            finally
            {
                // When animating, the context stays set until SpotlightTransitionFinished removes
                // it, which blocks further clicks for the whole animation. When not animating, it
                // is removed here, including when the switch throws.
                if (!animate && this._contextManager != null)
                {
                    this._contextManager.RemoveContext(LayoutViewContext.SpotlightTransition);
                }
            }

            // perform the transition animation
            this.PerformSpotlightAnimation(frame, animate);
        }

        /// <summary>
        /// Handler for when a tabbed widget's header is clicked.
        /// </summary>
        /// <param name="frame">The frame wrapping the tabbed widget.</param>
        private void TabbedWidgetHeaderClicked(ContentFrameViewModel frame)
        {
            if (this._contextManager == null)
            {
                return;
            }

            //Ignore requests to apply context that is already applied.
            //This is not normally possible since the response to this portion of the Spotlight-Dashboard area is still occupied with switching modes.
            //However, in situations where a double-click state occurs (such as with C0 users), we can avoid such a possibility.
            bool inSpotlightTransition = this._contextManager.MatchesContext(LayoutViewContext.SpotlightTransition);
            if (frame == null || inSpotlightTransition)
            {
                return;
            }

            // determine if animation should be done
            bool animate = this.ShouldAnimateTransition(frame);

            bool zoomAnimate = animate;
            if (zoomAnimate)
            {
                // Add the Spotlight context as we're about to request a widget layout changed event
                this._contextManager.AddContext(LayoutViewContext.SpotlightTransition);

                // prepare for animation if required
                this.PrepareSpotlightAnimation();
            }
            

            try
            {
                // SwitchToExpandedSpotlightLayout may clear animate by ref; zoomAnimate keeps the
                // value from before the call so the finally block knows whether the context was
                // added.
                this._viewModel.SwitchToExpandedSpotlightLayout(frame, ref animate);
            }

            // If the user clicks the maximize button while trying to refresh all patient data,
            // like we do when an admit/discharge/transfer/armband occurs,
            // there's nothing we can do but abandon the transaction and allow the user to click again.
            catch (InvalidOperationException)
            {
                return;
            }

            finally
            {
                // The context is added only when animating, so it is removed here only when not
                // animating. Unlike ButtonWidgetFrameClicked, this removes it in the animated
                // case, before SpotlightTransitionFinished would, and the double-click guard then
                // no longer holds during the animation.
                if (zoomAnimate && this._contextManager != null)
                {
                    this._contextManager.RemoveContext(LayoutViewContext.SpotlightTransition);
                }
            }

            // perform the transition animation
            this.PerformSpotlightAnimation(frame, animate);
        }

        /// <summary>
        /// Handler for when a dashboard widget's header is clicked.
        /// </summary>
        /// <param name="frame">The frame wrapping the maximized widget.</param>
        private void DashboardWidgetHeaderClicked(ContentFrameViewModel frame)
        {
            if (this._contextManager == null)
            {
                return;
            }

            //Ignore requests to apply context that is already applied.
            //This is not normally possible since the response to this portion of the Spotlight-Dashboard area is still occupied with switching modes.
            //However, in situations where a double-click state occurs (such as with C0 users), we can avoid such a possibility.
            bool inSpotlightTransition = this._contextManager.MatchesContext(LayoutViewContext.SpotlightTransition);
            if (frame == null || inSpotlightTransition)
            {
                // Header clicks on the dashboard are ignored during a spotlight transition, but
                // this path never adds the transition context itself and never animates.
                return;
            }

            try
            {
                this._viewModel.SwitchToSpotlight(frame);
            }

            // If the user clicks the maximize button while trying to refresh all patient data,
            // like we do when an admit/discharge/transfer/armband occurs,
            // there's nothing we can do but abandon the transaction and allow the user to click again.
            catch (InvalidOperationException)
            {
                return;
            }

            this._spotlightWidgetTransitionPanel.UpdateLayout();
            (this._viewModel.SpotlightWidgetFrame.ContentFrameContent as Widget).RefreshOnDemandData();
        }

        /// <summary>
        /// Performs necessary initialization for preparing for the Spotlight transition animation
        /// </summary>
        private void PrepareSpotlightAnimation()
        {
            if (App.PerformanceMode == WorkStationPerformanceMode.Fast)
            {
                return;
            }

            // A zero render size means the spotlight widget has not been laid out, for example
            // when coming straight from the dashboard. No snapshot is taken, and
            // PerformSpotlightAnimation later returns early because oldWidgetImage is null.
            if (this._spotlightWidget.RenderSize.Equals(new Size(0, 0)))
            {
                return;
            }

            // Transition-safe content is shown and the visual is updated before rendering, so the
            // snapshot captures the safe version and not live content in mid-update.
            this._viewModel.SetTransitionSafeContent(this._viewModel.SpotlightWidgetFrame, true);
            this._spotlightWidget.UpdateContentVisual();
            Image image = this.GenerateSpotlightWidgetImage();
            this.oldWidgetImage = image;
        }

        /// <summary>
        /// Generates an image from a rendered Spotlight frame
        /// </summary>
        /// <returns>The image generated</returns>
        private Image GenerateSpotlightWidgetImage()
        {
            Image image = new Image();

            // The panel padding is added to the bitmap size and taken off through a negative
            // margin. Example: with a padding of 4 left and 6 top and a 300x200 widget, the bitmap
            // is 304x206 and is moved 4 left and 6 up, so it lines up with where the live widget
            // was drawn.
            int borderWidth = (int)this._spotlightWidgetTransitionPanel.Padding.Left;
            int borderHeight = (int)this._spotlightWidgetTransitionPanel.Padding.Top;
            image.Margin = new Thickness(-borderWidth, -borderHeight, 0, 0);

            // 96 DPI matches WPF device-independent units, so one bitmap pixel is one layout unit;
            // the casts drop any fractional size.
            RenderTargetBitmap bitmap = new RenderTargetBitmap((int)this._spotlightWidget.RenderSize.Width + borderWidth, (int)this._spotlightWidget.RenderSize.Height + borderHeight, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
            bitmap.Render(this._spotlightWidget);
            image.Source = bitmap;
            return image;
        }

        /// <summary>
        /// Performs the animation into the Spotlight-Dashboard view switch, if appropriate
        /// </summary>
        /// <param name="clickedFrame">The frame being zoomed into</param>
        /// <param name="shouldAnimateTransition">Should the smooth animation should be used</param>
        private void PerformSpotlightAnimation(ContentFrameViewModel clickedFrame, bool shouldAnimateTransition)
        {
            if (!shouldAnimateTransition)
            {
                this._spotlightWidgetTransitionPanel.UpdateLayout();
                (this._viewModel.SpotlightWidgetFrame.ContentFrameContent as Widget).RefreshOnDemandData();
                return;
            }

            TransitionDirection direction = TransitionDirection.Left;

            if (this._viewModel.ActiveLayoutType == ColumnLayoutType.SpotlightLayout)
            {
                // A widget taken from the left column slides in from the opposite side from one
                // taken from the right column, or from the expanded view's tabs.
                if (this._viewModel.SpotlightLeftColumnWidgets.Contains(clickedFrame))
                {
                    direction = TransitionDirection.Right;
                }
            }

            // If no old image was captured (fast mode, or the spotlight widget had a zero render
            // size), there is nothing to slide from. The transition is finished at once, with no
            // animation.
            if (this.oldWidgetImage == null)
            {
                this.SpotlightTransitionFinished(this, EventArgs.Empty);
                return;
            }

            // generate the new spotlight widget image
            this._viewModel.SetTransitionSafeContent(this._viewModel.SpotlightWidgetFrame, true);
            this._spotlightWidget.UpdateContentVisual();
            Image newWidgetImage = this.GenerateSpotlightWidgetImage();
            // The old snapshot is placed as the panel's child before SwitchTo, so the transition
            // runs from the old picture to the new one, never the live control. The field is
            // cleared so each snapshot is used once.
            this._spotlightWidgetTransitionPanel.SetChild(this.oldWidgetImage);
            this.oldWidgetImage = null;

            // switch to the new image
            this._spotlightWidgetTransitionPanel.SwitchTo(newWidgetImage, direction);
        }

        // unset image used for transition
        private void SpotlightTransitionFinished(object sender, EventArgs e)
        {
            if (this._contextManager == null)
            {
                return;
            }

            // This reverses the order used when preparing: transition-safe content is turned off
            // and the live spotlight widget is restored as the panel's child. It then refreshes
            // the widget, which was skipped when the animation started.
            this._viewModel.SetTransitionSafeContent(this._viewModel.SpotlightWidgetFrame, false);
            this._spotlightWidgetTransitionPanel.SetChild(this._spotlightWidget);
            this._spotlightWidgetTransitionPanel.UpdateLayout();
            (this._viewModel.SpotlightWidgetFrame.ContentFrameContent as Widget).RefreshOnDemandData();

            // This ends the guard set at the start of the click, so the next maximize or header
            // click is accepted again.
            this._contextManager.RemoveContext(LayoutViewContext.SpotlightTransition);

            PatientContextTooltipSubscriberBehavior.Manager.TryHidePatientContextTooltip(true, this.ScreenIdentifier, null);
        }
        #endregion
    }
}
