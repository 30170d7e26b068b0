using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.Properties;

using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Alert Notification data model
    /// </summary>
    public class AlertNotificationModel : BaseUserNotificationModel
    {
        /// <summary>
        /// Available actions for user notification
        /// </summary>
        public List<LoadUserNotificationResponse.AlertAction> Actions { get; set; }

        /// <summary>
        /// Alert type
        /// </summary>
        public string AlertType { get; set; }

        /// <summary>
        /// Event type
        /// </summary>
        public string AlertEventType { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Source name
        /// </summary>
        public string SourceName { get; set; }

        /// <summary>
        /// Units name
        /// </summary>
        public string UnitsName { get; set; }

        /// <summary>
        /// Abnormality
        /// </summary>
        public string Abnormality { get; set; }

        /// <summary>
        /// Reference range
        /// </summary>
        public string ReferenceRange { get; set; }

        /// <summary>
        /// Device name
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Waveform URL
        /// </summary>
        public string WaveformURL { get; set; }

        /// <summary>
        /// Waveform filename
        /// </summary>
        public string WaveformFilename { get; set; }

        /// <summary>
        /// Waveform width
        /// </summary>
        public double WaveformWidth { get; set; }

        /// <summary>
        /// Waveform height
        /// </summary>
        public double WaveformHeight { get; set; }

        /// <summary>
        /// Whether or not there is a patient mismatch
        /// </summary>
        public bool HasPatientMismatch { get; set; }

        #region Constructors

        /// <inheritdoc />
        public AlertNotificationModel()
        {
            // The parameterless constructor leaves every other field at its default; only the
            // notification type is set so the model still reads as an alert.
            this.NotificationType = UserNotificationType.Alert;
        }

        /// <inheritdoc />
        public AlertNotificationModel(MonitorEvent monitorEvent, LoadUserNotificationResponse data, string overrideSound)
            : base(monitorEvent, data, overrideSound)
        {
            // Set here as well, but the factory overwrites it afterwards with the parsed type, so
            // EngineRestartLostData and NurseCall models end up carrying their own type.
            this.NotificationType = UserNotificationType.Alert;

            // With no actions from the server the user would have no way to close the alert, so a
            // single close action with an empty number stands in.
            if (data.Actions == null || data.Actions.Count == 0)
            {
                //If LoadUserNotification SP doesn't return any responses, we need to put in a CLOSE response with empty DIDL
                this.Actions = new List<LoadUserNotificationResponse.AlertAction>() { new LoadUserNotificationResponse.AlertAction() { Number = string.Empty, DisplayText = Resources.NotificationCloseButtonText } };
            }
            else
            {
                // Actions are cloned one by one, so later edits to this list or its items never
                // reach the response object it was built from.
                this.Actions = new List<LoadUserNotificationResponse.AlertAction>();
                foreach (LoadUserNotificationResponse.AlertAction action in data.Actions)
                {
                    Actions.Add(action.Clone());
                }
            }
            // These fields are copied straight over; null values in the response stay null here.
            this.AlertType = data.AlertType;
            this.AlertEventType = data.EventType;
            this.Value = data.Value;
            this.SourceName = data.SourceName;
            this.UnitsName = data.UnitsName;
            this.Abnormality = data.Abnormality;
            this.ReferenceRange = data.ReferenceRange;
            this.DeviceName = data.DeviceName;
            this.HasPatientMismatch = data.HasPatientMismatch;
            this.WaveformURL = data.WaveformURL;
            this.WaveformFilename = data.WaveformFilename;
            this.WaveformWidth = data.WaveformWidth;
            this.WaveformHeight = data.WaveformHeight;
        }
        #endregion
    }
}
