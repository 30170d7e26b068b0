/*
 * Shows a warning icon beside connection status text bound to the video host view model, and
 * resizes both together through SetContentScale.
 */
using System.Windows.Controls;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
	/// <summary>
	/// Interaction logic for ConnectionStatusMessage.xaml
	/// </summary>
	public partial class ConnectionStatusMessage : DockPanel
	{
	    const int WarningIconStandardHeight = 20;
	    const int ConnectionStatusTextStandardFontSize = 13;
	    private double _Scale = 1.0;
		public ConnectionStatusMessage(VideoHostControlViewModel viewModel)
		{
		    this.InitializeComponent();
            DataContext = viewModel;

		    // The icon source is set only when an application shell exists.
		    if (AppShell.App != null)
		    {
                // To avoid conflicts with AppShadeInvert, we have to pass in that this image should not be invertable
                WarningImage.Source = MonitorUtilities.FilenameToImage("Notification_Important", "pack://siteOfOrigin:,,,/Resources/Icons/", true, true, IconMode.NoInvert, true);
            }
		}

        public void SetContentScale(double scale)
        {
            _Scale = scale;

            // A zero or negative scale restores the standard sizes instead of shrinking the icon
            // and text to nothing.
            if (_Scale <= 0)
            {
                WarningImage.Height = WarningIconStandardHeight;
                ConnectionStatusText.FontSize = ConnectionStatusTextStandardFontSize;
            }
            else
            {
                // For example, a scale of 1.5 gives a 30 high icon and 19.5 font size.
                WarningImage.Height = WarningIconStandardHeight * _Scale;
                ConnectionStatusText.FontSize = ConnectionStatusTextStandardFontSize * _Scale;
            }

            // Invalidates the panel and both children so the next layout pass uses the new sizes.
            this.InvalidateMeasure();
            WarningImage.InvalidateMeasure();
            ConnectionStatusText.InvalidateMeasure();


        }
    }
}
