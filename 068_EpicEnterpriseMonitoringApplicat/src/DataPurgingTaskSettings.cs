using System.Xml.Serialization;
using System;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Class encapsulating data purging task.
    /// </summary>
    [XmlRoot("DataPurgingTaskSettings", Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services")]
    public class DataPurgingTaskSettings
    {
        /// <summary>
        /// MinValue marks "not set". StartTime substitutes a default for it, and RetryTime returns
        /// it unchanged.
        /// </summary>
        private DateTime _startTime = DateTime.MinValue;
        /// <summary>
        /// Kept as MinValue until assigned, so callers can tell that no retry is scheduled.
        /// </summary>
        private DateTime _retryTime = DateTime.MinValue;

        #region Properties

        /// <summary>
        /// Gets or sets the value that indicates whether data purging
        /// is enabled or not
        /// </summary>
        [XmlAttribute("enabled")]
        public bool Enabled;

        /// <summary>
        /// Gets the data purge start time in UTC based on the UTC start time
        /// that's already converted to server local time -- ticks part ignored.
        /// </summary>
        [XmlElement("StartTime")]
        public DateTime StartTime
        {
            // Only the time of day of the stored value is used; the date is always replaced with
            // today's local date. Sub-second parts are dropped.
            get
            {
                // Unset start time defaults to 23:59:59 today, local time, returned as UTC.
                if (_startTime == DateTime.MinValue)
                {
                    return DateTime.Parse("23:59:59").ToUniversalTime();
                }
                // Converting to local time first keeps the wall-clock hour fixed. A value stored
                // as UTC 05:00 at UTC-6 becomes 23:00 local, rebuilt on today's date, then
                // converted back to UTC.
                DateTime localTime = _startTime.ToLocalTime();
                // Read once so that year, month and day all come from the same instant.
                DateTime today = DateTime.Now;
                return new DateTime(
                    today.Year,
                    today.Month,
                    today.Day,
                    localTime.Hour,
                    localTime.Minute,
                    localTime.Second).ToUniversalTime();
            }

            // Stored as given. The daily projection happens on read, so a serialized value keeps
            // its original date.
            set { _startTime = value; }
        }

        /// <summary>
        /// Gets the maximum number of minutes to allow data purging to
        /// run, calculated as time from what's set as the start time.
        /// </summary>
        public DateTime StopTime
        {
            // Recomputed from StartTime on every read, so it always refers to today's run window.
            get
            {
                DateTime stopTime = StartTime;
                // A zero or negative MaxMinutesAllowed yields a zero-length window (stop equals
                // start). For example, with start 23:00 and 90 minutes, the stop is 00:30 the next
                // day.
                return stopTime.AddMinutes(MaxMinutesAllowed < 1 ? 0 : MaxMinutesAllowed);
            }
        }

        /// <summary>
        /// Maximum number of minutes to allow data purging for at time.
        /// </summary>
        [XmlElement("MaxMinutesAllowed")]
        public int MaxMinutesAllowed;

        /// <summary>
        /// Gets or sets the throttle rate for data purging.
        /// </summary>
        [XmlElement("Throttle")]
        public double Throttle = 1;

        /// <summary>
        /// Gets or sets the maintenance interval.
        /// </summary>
        [XmlElement("MaintenanceInterval")]
        public int MaintenanceInterval = 1;

        /// <summary>
        /// Gets or sets the value that indicates whether to send
        /// email notification for all purging or only for errors
        /// and warnings.
        /// </summary>
        [XmlElement("AlwaysSendNotifications")]
        public bool AlwaysSendNotifications;

        /// <summary>
        /// Gets or sets the value that indicates whether page
        /// compression should be used during purging or not
        /// </summary>
        [XmlElement("UsePageCompression")]
        public bool UsePageCompression = true;

        /// <summary>
        /// Gets or sets the recipients for email notifications.
        /// </summary>
        [XmlElement("EmailAddresses")]
        public string EmailAddresses = "";

        /// <summary>
        /// Gets or sets the value for when the last update was made
        /// </summary>
        public byte[] LastUpdateAt;

        /// <summary>
        /// Gets the data purge retry time in UTC based on the UTC retry time
        /// that's already converted to server local time -- ticks part ignored.
        /// </summary>
        [XmlElement("RetryTime")]
        public DateTime RetryTime
        {
            // Same daily projection as StartTime, but with no default time.
            get
            {
                // Unset stays MinValue, so callers can test for "no retry" by comparing with
                // MinValue.
                if (_retryTime == DateTime.MinValue)
                {
                    return _retryTime;
                }
                DateTime localTime = _retryTime.ToLocalTime();
                DateTime today = DateTime.Now;
                return new DateTime(
                    today.Year,
                    today.Month,
                    today.Day,
                    localTime.Hour,
                    localTime.Minute,
                    localTime.Second).ToUniversalTime();
            }

            set { _retryTime = value; }
        }
        #endregion
    }
}
