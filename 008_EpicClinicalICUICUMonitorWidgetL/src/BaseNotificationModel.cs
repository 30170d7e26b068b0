using Epic.Clinical.ICU.ICUMonitor.Services;

using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Base notification data model
    /// </summary>
    abstract public class BaseNotificationModel
    {
        /// <summary>
        /// The monitor event type
        /// </summary>
        public MonitorEventTypes MonitorEventType { get; set; }

        /// <summary>
        /// Patient ID
        /// </summary>
        public PatientIdentification PatientID { get; set; }

        /// <summary>
        /// Patient Date and Time
        /// </summary>
        public string PatientDAT { get; set; }

        /// <summary>
        /// The notification title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The notification message
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The notification priority
        /// </summary>
        public string Priority { get; set; }

        /// <summary>
        /// The local instant the notification was sent
        /// </summary>
        public DateTime LocalInstant { get; set; }

        /// <summary>
        /// The sound to override to play for this notification
        /// </summary>
        public string OverrideSound { get; set; }

        #region Constructors

        /// <inheritdoc />
        public BaseNotificationModel() { }

        /// <inheritdoc />
        public BaseNotificationModel(MonitorEvent monitorEvent, string overrideSound) : this(monitorEvent)
        {
            // The event type is set by the chained constructor first, then the sound override is
            // stored; a null override is kept as null.
            OverrideSound = overrideSound;
        }

        /// <inheritdoc />
        public BaseNotificationModel(MonitorEvent monitorEvent)
        {
            // The event must not be null; this line would throw on a null event, and the factory
            // rejects null events before it gets here.
            MonitorEventType = monitorEvent.EventType;
        }

        #endregion
    }
}
