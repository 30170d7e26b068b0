using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Interaction logic for MonitorPopUpConfigView.xaml
    /// </summary>
    public partial class MonitorPopUpConfigView
    {
        /// <summary>
        /// Set by ClosePopup so that the next button click is swallowed instead of reopening the
        /// popup. This covers a close that is immediately followed by the button's own click.
        /// </summary>
        private bool _stayClosed = false;

        /// <summary>
        /// Specifies what percentage of the window size the pop up should try and fit into
        /// </summary>
        public double PercentageOfContainer = 1.0;

        /// <inheritdoc />
        public MonitorPopUpConfigView()
        {
            InitializeComponent();

            // Placement is Custom in the XAML, so without this callback the popup would have no
            // position.
            ConfigViewPopup.CustomPopupPlacementCallback = PlacePopup;
        }

        private void ConfigButton_Click(object sender, RoutedEventArgs e)
        {
            if (!ConfigViewPopup.IsOpen)
            {
                if (_stayClosed)
                {
                    // The flag is used up once; a further click opens the popup as usual.
                    _stayClosed = false;
                    return;
                }

                // The size limits are applied after opening. The window must already exist, and
                // its content must be a UIElement, or parent is null and this throws.
                ConfigViewPopup.IsOpen = true;

                //Sets max height of the popup based on the percentage of the container size passed in 
                UIElement parent = Window.GetWindow(this).Content as UIElement;
                // Example: a 1000-unit-high content area with PercentageOfContainer at 0.8 caps
                // the popup at 800.
                ConfigViewPopup.MaxHeight = parent.RenderSize.Height * PercentageOfContainer;
                ConfigViewPopup.MaxWidth = parent.RenderSize.Width * PercentageOfContainer;
            }
        }

        /// <summary>
        /// Notifies the content control to subscribe to any events it needs to listen in on.
        /// </summary>
        public void SubscribeContentsToPopUpEvents()
        {
            IMonitorPopUpConfigViewContents contents = ConfigViewContent.Content as IMonitorPopUpConfigViewContents;
            if (contents != null)
            {
                // Contents that do not implement the interface are skipped without any error.
                contents.SubscribeToPopUpEvents(ConfigViewPopup);
            }
        }

        /// <summary>
        /// Notifies the content control to unsubscribe from any events it is listening to.
        /// </summary>
        public void UnsubscribeContentsFromPopUpEvents()
        {
            IMonitorPopUpConfigViewContents contents = ConfigViewContent.Content as IMonitorPopUpConfigViewContents;
            if (contents != null)
            {
                contents.UnsubscribeFromPopUpEvents(ConfigViewPopup);
            }
        }

        /// <summary>
        /// Intercepts the mouse down event of the pop up contents from bubbling to the window.
        /// If this happens, then the pop up window thinks it should be closing.
        /// </summary>
        /// <param name="sender">The popup</param>
        /// <param name="e">The mouse button event arguments</param>
        private void ConfigView_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the click handled inside the popup stops it from bubbling out, so
            // StaysOpen="False" does not close the popup.
            e.Handled = true;
        }

        /// <summary>
        /// Handles the popup placement before opening the window. This ensures that the popup appears to be outside 
        /// the parent container on the bottom right-hand corner.
        /// </summary>
        /// <param name="popupSize">The size of the popup content window</param>
        /// <param name="targetSize">The size of the container that encompasses the popup container</param>
        /// <param name="offset">Offset size for placing popup outside the container</param>
        /// <returns>An array of <see cref="CustomPopupPlacement"/> objects that describes the suggested overflow actions necessary for the Popup content.</returns>
        private CustomPopupPlacement[] PlacePopup(Size popupSize, Size targetSize, Point offset)
        {
            // The popup's right edge lines up with the target's right edge, and its top sits just
            // below the target. For example, a 300-wide popup under a 400-wide, 50-high button is
            // placed at (100, 50).
            CustomPopupPlacement placement =
                new CustomPopupPlacement (new Point (targetSize.Width - popupSize.Width, targetSize.Height), PopupPrimaryAxis.Horizontal);

            return new CustomPopupPlacement[] { placement };
        }

        /// <summary>
        /// Closes the config popup
        /// </summary>
        /// <param name="stayClosed">Designates if the popup shouldn't open right away</param>
        public void ClosePopup(Boolean stayClosed)
        {
            ConfigViewPopup.IsOpen = false;
            _stayClosed = stayClosed;
        }
    }
}
