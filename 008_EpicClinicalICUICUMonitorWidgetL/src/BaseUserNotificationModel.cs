using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Base User Notification data model
    /// </summary>
    abstract public class BaseUserNotificationModel : BaseNotificationModel
    {
        /// <summary>
        /// The type of notification
        /// </summary>
        public UserNotificationType NotificationType { get; set; }

        /// <summary>
        /// The user ID
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// The notification ID
        /// </summary>
        public string NotificationID { get; set; }

        /// <summary>
        /// The UUID
        /// </summary>
        public string UUID { get; set; }

        /// <summary>
        /// The local instant the notification expires
        /// </summary>
        public DateTime LocalExpireInstant { get; set; }

        /// <summary>
        /// The patient name
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        /// The patient demographics
        /// </summary>
        public string PatientDemographics { get; set; }

        /// <summary>
        /// The patient location
        /// </summary>
        public string PatientLocation { get; set; }

        /// <summary>
        /// The patient photo file
        /// </summary>
        public BlobFile PatientPhotoFile { get; set; }

        #region Constructors

        /// <inheritdoc />
        public BaseUserNotificationModel() { }

        /// <inheritdoc />
        public BaseUserNotificationModel(MonitorEvent monitorEvent, LoadUserNotificationResponse data, string overrideSound)
            : base(monitorEvent, overrideSound)
        {
            this.UserID = data.UserID;
            this.NotificationID = data.PNNID;
            this.UUID = data.UUID;
            // Only the internal patient ID is known from the response, so the other two
            // identifiers are left empty.
            this.PatientID = new PatientIdentification(data.EptID, "", "");
            this.PatientDAT = data.EptDAT;
            this.Priority = data.Priority;
            this.Title = data.Title;
            this.Message = data.Message;
            this.PatientName = data.PatientName;
            this.PatientDemographics = data.PatientDemographics;
            this.PatientLocation = data.PatientLocation;
            this.PatientPhotoFile = data.PatientPhotoFile;

            // The send instant arrives as a numeric server time string. It is converted to client
            // time and then from UTC to local time, in that order. A value that does not parse as
            // a double throws from the constructor.
            if (!string.IsNullOrWhiteSpace(data.DatabaseSendInstant))
            {
                DateTime serverInstant = TimeUtilities.ConvertServerTimeToClient(Double.Parse(data.DatabaseSendInstant));
                this.LocalInstant = TimeUtilities.ConvertUTCToClient(serverInstant);
            }
            else
            {
                // With no send instant, the time of arrival on this client is used instead, so the
                // notification still sorts and displays.
                this.LocalInstant = DateTime.Now;
            }

            // With no expire instant the field stays at DateTime.MinValue rather than falling back
            // to the current time.
            if (!string.IsNullOrWhiteSpace(data.DatabaseExpireInstant))
            {
                DateTime serverInstant = TimeUtilities.ConvertServerTimeToClient(Double.Parse(data.DatabaseExpireInstant));
                this.LocalExpireInstant = TimeUtilities.ConvertUTCToClient(serverInstant);
            }
        }

        #endregion
    }
}
