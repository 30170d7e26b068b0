namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels
{
    /// <summary>
    /// Specified available messages for the NotificationCenter.
    /// </summary>
    public enum NotificationCenterMessage
    {
        /// <summary>
        /// The none
        /// </summary>
        None,

        /// <summary>
        /// There are no notifications
        /// </summary>
        NoNotifications,

        /// <summary>
        /// There are notifications, but all are filtered.
        /// </summary>
        AllFiltered,
    }

    /// <summary>
    /// Specifies colors available for notifications.
    /// </summary>
    public enum NotificationColor
    {
        /// <summary>
        /// None
        /// </summary>
        None,

        /// <summary>
        /// Red
        /// </summary>
        Red,

        /// <summary>
        /// Orange
        /// </summary>
        Orange,

        /// <summary>
        /// Yellow
        /// </summary>
        Yellow,

        /// <summary>
        /// Gray
        /// </summary>
        Gray,
    }
}
