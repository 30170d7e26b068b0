using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.Views
{
    /// <summary>
    /// This view is the UI representation of the EventFilingViewModel and handles displaying, updating, 
    /// and coordinating the UI for this ViewModel.
    /// </summary>
    public partial class EventFilingView : UserControl
    {
        /// <summary>
        /// Delay between a button press inside the popup and the popup closing, so the pressed
        /// button is not seen flashing as the popup disappears.
        /// </summary>
        private const int POPUP_DELAY_MS = 600;
        private DispatcherTimer _popupDelay;

        #region Properties

        /// <summary>
        /// This property is to set the Association for the EventFilingButtonsViewModel.
        /// </summary>
        public string ScreenIdentifier
        {
            set
            {
                // The view model is created in the constructor, so this only does nothing if
                // DataContext has been replaced by something that is not an EventFilingViewModel.
                // The property has no getter, so a binding can only write to it.
                EventFilingViewModel context = DataContext as EventFilingViewModel;
                if (context != null)
                {
                    context.ScreenIdentifier = value;
                }
            }
        }
        #endregion // Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EventFilingView"/> class.
        /// </summary>
        public EventFilingView()
        {
            InitializeComponent();
            DataContext = new EventFilingViewModel();

            // Set up the active-state delay for displaying the More Buttons Popup
            _popupDelay = new DispatcherTimer();
            _popupDelay.Interval = new TimeSpan(0, 0, 0, 0, POPUP_DELAY_MS);
            _popupDelay.Tick += _popupDelay_Tick;
        }

        #endregion // Constructors

        #region Event Handling

        private void MoreButton_Click(object sender, RoutedEventArgs e)
        {
            MoreButtonsPopup.IsOpen = true;
            // The toggle stays disabled while the popup is open, so a second click cannot reopen
            // or toggle it; MoreButtonsPopup_Closed re-enables it on every kind of close.
            MoreButton.IsEnabled = false;
        }

        private void MoreButtonsClicked()
        {
            // Close the popup (now that a click event has been handled further down) after a slight delay...this is to avoid
            // momentarily flashing a clicked button once the popup closes
            _popupDelay.Stop();
            // Stop followed by Start restarts the full 600 ms interval, so quick repeated presses
            // push the close back instead of stacking.
            _popupDelay.Start();
        }

        private void _popupDelay_Tick(object sender, EventArgs e)
        {
            // Closing here raises MoreButtonsPopup_Closed, which re-enables MoreButton. Stopping
            // the timer makes this a one-shot until the next restart.
            MoreButtonsPopup.IsOpen = false;
            (sender as DispatcherTimer).Stop();
        }

        /// <summary>
        /// Event handler for whenever the popup closes.
        /// </summary>
        private void MoreButtonsPopup_Closed(object sender, EventArgs e)
        {
            // Re-enable the popup button once the popup closes.
            MoreButton.IsEnabled = true;
        }

        #endregion // Event Handling

        #region Layout

        /// <summary>
        /// Performs a simple layout override of the EventFiling "MoreButton" that is
        /// used to open a popup when the popup's buttons can't all fit inside the
        /// EventFiling panel.
        /// </summary>
        private Size MoreButton_Measure(Size constraint, CustomSizingPanel moreButtonPanel)
        {
            // Cap size, in case the intrinsic measurement will be Infinity since we need to set an actual height & width.
            Size sizeAvailable = MonitorUtilities.CapInfiniteSize(constraint);

            // Limit the height to at most 100px
            sizeAvailable.Height = Math.Min(sizeAvailable.Height, 100d);

            // Tell the main icon to measure.
            this.MoreButtonIcon.Measure(sizeAvailable);

            // The capped size is returned, not the icon's desired size, so the button takes all
            // offered width and up to 100 px of height; an infinite constraint becomes a finite
            // capped size.
            return sizeAvailable;
        }

        /// <summary>
        /// Performs a simple layout override of the EventFiling "MoreButton" that is
        /// used to open a popup when the popup's buttons can't all fit inside the
        /// EventFiling panel.
        /// </summary>
        private Size MoreButton_Arrange(Size finalSize, CustomSizingPanel moreButtonPanel)
        {
            // Arrange the icon in the middle of our space to achieve a centered visual result.
            double centeredVerticalOffset = (finalSize.Height - MoreButtonIcon.DesiredSize.Height) / 2;
            // Centering example: a 100x60 slot with a 40x40 icon gives offsets (30, 10).
            double centeredHorizonalOffset = (finalSize.Width - MoreButtonIcon.DesiredSize.Width) / 2;
            // Clamping at zero keeps an icon larger than its slot anchored at the top-left rather
            // than pushed to negative offsets.
            centeredHorizonalOffset = Math.Max(centeredHorizonalOffset, 0);
            centeredVerticalOffset = Math.Max(centeredVerticalOffset, 0);

            MoreButtonIcon.Arrange(new Rect(centeredHorizonalOffset, centeredVerticalOffset, MoreButtonIcon.DesiredSize.Width, MoreButtonIcon.DesiredSize.Height));

            // Taking the whole finalSize keeps the button's hit area the full slot even when the
            // icon is smaller.
            return finalSize;
        }
        #endregion // Layout
    }
}
