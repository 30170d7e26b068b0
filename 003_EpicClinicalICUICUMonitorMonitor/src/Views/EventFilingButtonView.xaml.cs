/*
 * A toggle button files a clinical event for the admitted active patient when checked and cancels
 * that filing when unchecked, both through the SendEvent service command. Filing stores the
 * returned IEVID and IEVLN on the EventFilingButtonViewModel and starts its CancelTimer.
 * Cancelling sends those identifiers back and is tried only while that timer is still enabled. A
 * preview mouse-up filter drops clicks that come too soon after the last one, and custom measure
 * and arrange handlers lay out the event name, last-sent time and cancel icon in a height-capped
 * panel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Diagnostics;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.Views
{
    /// <summary>
    /// Interaction logic for EventFilingButtonView.xaml
    /// </summary>
    public partial class EventFilingButtonView : UserControl
    {
        private const int DOUBLE_CLICK_MILLISECONDS = 500;
        /// <summary>
        /// Null until the first accepted click, and restarted only by clicks that get through, so
        /// the 500 ms window counts from the last accepted click.
        /// </summary>
        private Stopwatch _TimeSinceLastClick;

        /// <summary>
        /// Caps the height offered to the button content during measure, whatever the incoming
        /// constraint.
        /// </summary>
        internal const int EVENT_BUTTON_MAX_HEIGHT = 100;

        // This dependency property exists solely to hold the name of the window on which the event file request originated.
        // This is needed because event filing requests need to be re-associated with the right performer when they return,
        // even if in the meantime the Monitor has become hidden or that performer's window has been closed.        
        public static readonly DependencyProperty ScreenIdentifierProperty =
            DependencyProperty.Register("ScreenIdentifier", typeof(string), typeof(EventFilingButtonView), new PropertyMetadata(string.Empty));
        public string ScreenIdentifier
        {
            get { return GetValue(ScreenIdentifierProperty) as string; }
            set { SetValue(ScreenIdentifierProperty, value); }
        }

        public EventFilingButtonView()
        {   
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Raised after each filing or cancel attempt that reaches the service, whether it
        /// succeeded or failed; not raised when a handler returns early.
        /// </summary>
        public event Action ButtonClicked;

        private void ToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as EventFilingButtonViewModel;

            var snapshot = ActivePatientManager.Instance.GetSnapshot();
            if (!snapshot.HasAdmittedPatient || viewModel == null) return;

            // Parameters form a caret-delimited list of name=value pairs, and Cancel=0 marks a new
            // filing.
            string xParams = "";
            xParams += "^PatientID=" + snapshot.ActivePatient.PatientID;
            xParams += "^PatientDAT=" + snapshot.ActivePatientInfo.PatientDAT;
            xParams += "^EventID=" + viewModel.LEVID;
            xParams += "^Cancel=0";                

            var response = ServiceLayer.Instance.ExecuteCommand("SendEvent", xParams, ScreenIdentifier) as SendEventResponse;

            if (response.Success)
            {
                // IEVID and IEVLN identify this filing and are needed to cancel it later; starting
                // CancelTimer opens the window in which Unchecked will send a cancel.
                viewModel.CanCancel = true;
                viewModel.IEVID = response.IEVID;
                viewModel.IEVLN = response.IEVLN;
                viewModel.LastSentTime = TimeUtilities.Now;
                viewModel.CancelTimer.Start();
            }
            else
            {
                viewModel.CanCancel = false;

                var msg = response.Message;
                // Uses the resource error text when the service returns no message.
                if (string.IsNullOrEmpty(msg))
                {
                    msg = Properties.Resources.EventErrorMsg;
                }

                AppShell.App.ShowMessageBox(msg, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            if (ButtonClicked != null)
            {
                ButtonClicked();
            }
        }

        private void ToggleButton_Unchecked(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as EventFilingButtonViewModel;

            var snapshot = ActivePatientManager.Instance.GetSnapshot();
            // A cancel is sent only while CancelTimer is still enabled; once the timer has
            // stopped, unchecking sends nothing.
            if (!snapshot.HasAdmittedPatient || viewModel == null || !viewModel.CancelTimer.IsEnabled) return;

            string xParams = "";
            xParams += "^PatientID=" + snapshot.ActivePatient.PatientID;
            xParams += "^PatientDAT=" + snapshot.ActivePatientInfo.PatientDAT;
            xParams += "^EventID=" + viewModel.LEVID;
            // Cancel=1, together with the IEVID and IEVLN kept from the earlier filing, names the
            // filing to withdraw.
            xParams += "^Cancel=1";
            xParams += "^IEVID=" + viewModel.IEVID;
            xParams += "^IEVLN=" + viewModel.IEVLN;                 

            var response = ServiceLayer.Instance.ExecuteCommand("SendEvent", xParams, ScreenIdentifier) as SendEventResponse;

            if (response.Success)
            {
                // On success the shown last-sent time reverts to PrevLastSentTime and the timer
                // stops, so a second cancel for the same filing is not sent.
                viewModel.LastSentTime = viewModel.PrevLastSentTime;
                viewModel.CancelTimer.Stop();
            }
            else
            {
                viewModel.CanCancel = true;
            }

            if (ButtonClicked != null)
            {
                ButtonClicked();
            }
        }

        #endregion

        private void ToggleButton_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            var toggleButton = sender as ToggleButton;

            if (_TimeSinceLastClick != null)
            {
                // Example: after an accepted click at 0 ms, a click at 300 ms is marked handled
                // and its mouse capture released, so the toggle does not flip; a click at 600 ms
                // passes and restarts the stopwatch.
                if (_TimeSinceLastClick.Elapsed.TotalMilliseconds < DOUBLE_CLICK_MILLISECONDS)
                {
                    e.Handled = true;

                    if (toggleButton != null)
                    {
                        toggleButton.ReleaseMouseCapture();
                    }

                    return;
                }
            }

            _TimeSinceLastClick = Stopwatch.StartNew();
        }
        
        #region Sizing Functions

        private Size EventButtonContent_Measure(Size constraint, CustomSizingPanel buttonContent)
        {        
            // The height offered is the smaller of the constraint and EVENT_BUTTON_MAX_HEIGHT,
            // passed through CapInfiniteSize; this size, not the children's desired sizes, is what
            // gets returned.
            Size availableSize = MonitorUtilities.CapInfiniteSize(new Size(constraint.Width, Math.Min(constraint.Height, EVENT_BUTTON_MAX_HEIGHT)));

            double childWidthConstraint = availableSize.Width;
            double childHeightConstraint = availableSize.Height;
            
            // The icon is measured first, and its width is taken away from what both labels may
            // use.
            CancelIcon.Measure(availableSize);
            childWidthConstraint = Math.Max(childWidthConstraint - CancelIcon.DesiredSize.Width, 0);            

            EventNameLabel.Measure(new Size(childWidthConstraint, childHeightConstraint));

            // The last-sent label gets only the height left under the event name.
            childHeightConstraint = Math.Max(childHeightConstraint - EventNameLabel.DesiredSize.Height, 0);
            LastSentTimeLabel.Measure(new Size(childWidthConstraint, childHeightConstraint));            

            return availableSize;
        }

        private Size EventButtonContent_Arrange(Size finalSize, CustomSizingPanel buttonContent)
        {        
            double EventNameHeight = EventNameLabel.DesiredSize.Height;
            // A label whose desired width equals 0 counts as taking no height, so the other label
            // is centered alone.
            if (MonitorUtilities.XEqualsY(EventNameLabel.DesiredSize.Width, 0))
            {
                EventNameHeight = 0;
            }

            double prevEventTimeHeight = LastSentTimeLabel.DesiredSize.Height;
            if (MonitorUtilities.XEqualsY(LastSentTimeLabel.DesiredSize.Width, 0))
            {
                prevEventTimeHeight = 0;
            }

            // This is the width beside the icon; the wider of the two clamped labels forms a block
            // centered in it, and the icon sits right after that block.
            double totalContentWidth = Math.Max(finalSize.Width - CancelIcon.DesiredSize.Width, 0);   

            double textBlockWidth = Math.Min(EventNameLabel.DesiredSize.Width, totalContentWidth);
            double lastSentTimeBlockWidth = Math.Min(LastSentTimeLabel.DesiredSize.Width, totalContentWidth);
            double combinedBlockWidth = Math.Max(textBlockWidth, lastSentTimeBlockWidth);
            
            double contentLeftPoint = (totalContentWidth - combinedBlockWidth) / 2.0;
            double iconLeftPoint = contentLeftPoint + combinedBlockWidth;

            // Example: with finalSize 200x80, icon 20x20, name 100x30 and time 60x20, the content
            // width is 180 and the block 100, so the left edge is 40, the icon sits at (140,30),
            // the name top is 15 and the time top is 45.
            double iconTopPoint = (finalSize.Height - CancelIcon.DesiredSize.Height) / 2.0;
            iconTopPoint = Math.Max(iconTopPoint, 0);
            CancelIcon.Arrange(new Rect(iconLeftPoint, iconTopPoint, CancelIcon.DesiredSize.Width, CancelIcon.DesiredSize.Height));

            double contentTopPoint = (finalSize.Height - (EventNameHeight + prevEventTimeHeight)) / 2.0;
            contentTopPoint = Math.Max(contentTopPoint, 0);
            // Heights are clipped so the name never exceeds the final height and the time gets
            // only what remains below the name.
            EventNameHeight = Math.Min(EventNameHeight, finalSize.Height);
            EventNameLabel.Arrange(new Rect(contentLeftPoint, contentTopPoint, textBlockWidth, EventNameHeight));

            double prevEventTimeTopPoint = contentTopPoint + EventNameHeight;
            prevEventTimeHeight = Math.Min(prevEventTimeHeight, Math.Max(finalSize.Height - EventNameHeight, 0));            
            LastSentTimeLabel.Arrange(new Rect(contentLeftPoint, prevEventTimeTopPoint, lastSentTimeBlockWidth, prevEventTimeHeight));            

            return finalSize;
        }
        #endregion
    }
}
