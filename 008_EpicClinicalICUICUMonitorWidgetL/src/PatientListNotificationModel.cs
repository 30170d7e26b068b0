/*
 * Builds a patient-list notification from a monitor event, taking the patient and time from the
 * event itself. A newline-separated message then supplies a start event ID, an event ID, the text
 * and an optional server timestamp.
 */
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Patient List Notification data model
    /// </summary>
    public class PatientListNotificationModel : BaseNotificationModel
    {
        /// <summary>
        /// The dismiss notification start event ID
        /// </summary>
        public string StartEventID { get; set; }

        /// <summary>
        /// The dismiss notification event ID
        /// </summary>
        public string EventID { get; set; }

        #region Constructors

        /// <inheritdoc />
        public PatientListNotificationModel() { }

        /// <inheritdoc />
        public PatientListNotificationModel(MonitorEvent monitorEvent) : base(monitorEvent)
        {
            this.PatientID = monitorEvent.PatientIdentifier;
            // Default time, replaced below only when the message carries a non-empty fourth part.
            this.LocalInstant = monitorEvent.Instant;

            if (String.IsNullOrWhiteSpace(monitorEvent.Message))
            {
                return;
            }

            string[] parseMessage = monitorEvent.Message.Split('\n');
            if (parseMessage == null)
            {
                return;
            }

            // Needs at least three parts: "A\nB\nhi" sets StartEventID "A", EventID "B" and
            // Message "hi", while two parts set none of them.
            if (parseMessage.Length > 2)
            {
                this.StartEventID = parseMessage[0];
                this.EventID = parseMessage[1];
                this.Message = parseMessage[2];
            }

            if (parseMessage.Length > 3)
            {
                string serverInstant = parseMessage[3];
                if (!String.IsNullOrEmpty(serverInstant))
                {
                    // The fourth part must be numeric, because Double.Parse throws on other text;
                    // it converts from server time and then from UTC to client time.
                    DateTime clientInstant = TimeUtilities.ConvertServerTimeToClient(Double.Parse(serverInstant));
                    this.LocalInstant = TimeUtilities.ConvertUTCToClient(clientInstant);
                }
            }
        }
        #endregion
    }
}
