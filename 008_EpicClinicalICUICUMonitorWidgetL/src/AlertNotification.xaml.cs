/*
 * Code-behind for an alert notification control bound to an AlertNotificationViewModel. An action
 * button saves the chosen reply through the service layer, logs any failure, and then fires a
 * CloseAlert event with NewStatus 4, so the alert closes even if saving fails. Other handlers open
 * a waveform popup or report finished expansion.
 */
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling;
using Epic.Clinical.ICU.ICUMonitor.Services;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Interaction logic for AlertNotification.xaml
    /// </summary>
    public partial class AlertNotification : UserControl
    {
        /// <summary>
        /// Raised with this control as the argument once the expander's animation has finished, not
        /// when expansion begins.
        /// </summary>
        public event Action<AlertNotification> AlertExpanded;

        public AlertNotification()
        {
            this.InitializeComponent();
        }

        private void BtnAction_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            DraggableScrollViewerButton actionButton = sender as DraggableScrollViewerButton;
            AlertNotificationViewModel alertNotification = this.DataContext as AlertNotificationViewModel;
            // Without a draggable button sender or a bound view model, nothing is saved and no
            // close event fires.
            if (actionButton == null || alertNotification == null)
            {
                return;
            }
            // The cast is outside the try, so a DataContext that is not an AlertAction throws
            // before anything is sent or closed.
            LoadUserNotificationResponse.AlertAction action = (LoadUserNotificationResponse.AlertAction)actionButton.DataContext;
            try
            {
                // For notification 123 and action number 2 this gives PNNID=123^ActionLine=2.
                string cmdArgs = string.Format("PNNID={0}^ActionLine={1}", alertNotification.NotificationID, action.Number);
                ServiceLayer.Instance.ExecuteCommand("UpdateReplyChoice", cmdArgs, "", null);
            }
            catch
            {
                MessageLogging.Log("Could not save notification response to database.", System.Diagnostics.TraceEventType.Error, LogEntryType.Misc, "UserNotifications");
            }
            finally
            {
                NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.CloseAlert, new PatientIdentification("", "", ""), string.Empty) { EventData = new System.Collections.Generic.Dictionary<string, string>() { { "NotificationID", alertNotification.NotificationID }, { "NewStatus", "4" } } });
            }
        }

        private void BtnExpandWaveform_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            AlertNotificationViewModel alertNotification = this.DataContext as AlertNotificationViewModel;
            if (alertNotification != null)
            {
                AppShell.App.ShowPopupForWaveformInAlert(alertNotification);
            }
        }

        private void AnimatableExpander_ExpanderFinishedExpanding()
        {
            AlertExpanded?.Invoke(this);
        }
    }
}
