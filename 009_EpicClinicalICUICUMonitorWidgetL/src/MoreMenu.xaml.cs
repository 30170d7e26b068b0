using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;
using Size = System.Windows.Size;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// More options pulled up by the user by clicking on the ... toolbar button
    /// </summary>
    public partial class MoreMenu : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// May be null if the constructor was given null; every handler checks it first, so the
        /// menu then does nothing.
        /// </summary>
        private VideoHostControlViewModel VideoViewModel;
        private DispatcherTimer _reloadButtonTimer;
        /// <summary>
        /// -1 means no height has been reported yet; any value &lt;= 0 makes the margin 0.
        /// </summary>
        private double _parentHeight = -1;

        /// <summary>
        /// Constructs a new <see cref="MoreMenu"/> instance and sets its data context
        /// to the given host control view-model.
        /// </summary>
        /// <param name="viewModel">The host control's view-model object</param>
        public MoreMenu(VideoHostControlViewModel viewModel)
        {
            InitializeComponent();
            DataContext = VideoViewModel = viewModel;
        }

        private void ReloadButton_DraggableScrollViewerClick(object sender, RoutedEventArgs e)
        {
            if (VideoViewModel != null)
            {
                // Runs before HandleReload so the button is already disabled even if the reload
                // throws.
                StartReloadTimer();
                VideoViewModel.HandleReload();
            }
        }

        private void StartReloadTimer()
        {
            // We don't want to allow the use to spam click the refresh button
            if (_reloadButtonTimer == null)
            {
                _reloadButtonTimer = new DispatcherTimer();
                _reloadButtonTimer.Tick += _reloadButtonTimer_Tick;
                _reloadButtonTimer.Interval = TimeSpan.FromSeconds(7);
            }

            // Stays disabled for the 7 second interval, until the first tick re-enables it.
            ReloadButton.IsEnabled = false;
            _reloadButtonTimer.Start();
        }

        private void _reloadButtonTimer_Tick(object sender, EventArgs e)
        {
            ReloadButton.IsEnabled = true;
            _reloadButtonTimer.Stop();
            // The timer is unhooked and dropped so the next press builds a new one. A timer kept
            // without its Tick handler would leave the button disabled for good.
            _reloadButtonTimer.Tick -= _reloadButtonTimer_Tick;
            _reloadButtonTimer = null;
        }

        private void DebugInfoButton_DraggableScrollViewerClick(object sender, RoutedEventArgs e)
        {
            if (VideoViewModel != null)
            {
                // If there is no app shell, nothing is shown.
                AppShell.App?.ShowMessageBox(
                    VideoViewModel.DebugInfoText,
                    Properties.Resources.TitleDebugInfo,
                    ButtonType.OK);
            }
        }

        /// <summary>
        /// Hide the more menu when the user clicks anywhere inside it
        /// except for the scroll buttons
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void MoreMenu_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Wired to the grid's MouseUp, so any mouse button released over the menu reaches
            // here.
            if (VideoViewModel != null)
            {
                VideoViewModel.HideMoreMenu();
            }
        }

        /// <summary>
        /// Used by HostControl's SizeChanged event to keep this mini-toolbar scaled with the HostControl and many
        /// more height-dependent elements.
        /// NOTE: We only record the newParentHeight and calculate the new scaling factor based on that value. And 
        /// this is only to determine the button width.
        /// </summary>
        /// <param name="newParentHeight">newParentHeight</param>
        public void OnSizeChanged(double newParentHeight)
        {
            ParentHeight = newParentHeight;
        }

        private double ParentHeight
        {
            set
            {
                // Raises a change only when the height differs, and for the derived margin, since
                // that is what the view binds to.
                if (_parentHeight != value)
                {
                    _parentHeight = value;
                    OnPropertyChanged(nameof(ToolbarButtonDynamicMargin));

                }
            }
        }

        /// <summary>
        /// Computes the margin of the mini-toolbar's buttons for the current ParentHeight. We want 
        /// the mini-toolbar to have the same height as the Video's FullScreenToolBar. Thus the minimyze button 
        /// of this mini-toolbar will have margin that makes its total height be the same as The Video's 
        /// FullScreenToolBar.
        /// </summary>
        public double ToolbarButtonDynamicMargin
        {
            get
            {
                if (_parentHeight <= 0)
                {
                    // We know the HostControl is not visible, we don't implement the other logic that
                    // we need to adjust for when going between full screen and normal sizes. So we reset
                    // the button to 0.
                    return 0;
                }

                // The button takes 80% of the parent height and the margin is the rest: a 50 high
                // parent gives a 40 high button and a 10 margin.
                var buttonHeight = _parentHeight * .8;

                return _parentHeight - buttonHeight;
            }
            set
            {
                // Just need the set for binding the the compiler happy
                OnPropertyChanged(nameof(ToolbarButtonDynamicMargin));
            }
        }

        #region INotifyPropertyChanged members/methods

        /// <summary>
        /// INotifyPropertyChanged event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged event.  If name is null, assumes to be the calling property. 
        /// Add this as a default to callers so that we don't have to use magic strings.
        /// If you add a setter to this class that doesn't call this method it won't update!
        /// </summary>
        /// <param name="name">Name of the property that changed</param>
        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion

        private Size CustomSizingPanel_MeasureMe(Size constraint, CustomSizingPanel panel)
        {
            Size size = constraint;
            // Handle infinite size constraints.
            size = MonitorUtilities.CapInfiniteSize(size);

            // Reload is measured first with the full size, and DebugInfo gets only the width left
            // over, floored at 0.
            ReloadButton.Measure(size);
            Size remaining = new Size(Math.Max(0, size.Width - ReloadButton.DesiredSize.Width), size.Height); // make sure we don't exceed available size.
            DebugInfoButton.Measure(remaining);

            // The panel claims the whole capped size, not the buttons' desired size.
            return size;
        }

        private Size CustomSizingPanel_ArrangeMe(Size constraint, CustomSizingPanel panel)
        {
            // DebugInfo is right-aligned and Reload left-aligned, both at the top.
            DebugInfoButton.Arrange(new Rect(constraint.Width - DebugInfoButton.DesiredSize.Width, 0,
            DebugInfoButton.DesiredSize.Width,
            DebugInfoButton.DesiredSize.Height));

            ReloadButton.Arrange(new Rect(0, 0, ReloadButton.DesiredSize.Width, ReloadButton.DesiredSize.Height));
            return constraint;
        }
    }
}
