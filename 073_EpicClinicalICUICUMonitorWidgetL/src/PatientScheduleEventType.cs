namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    using ICUMonitor.Utilities;
    using ICUMonitor.Services;
    using ServiceObjects;

    /// <summary>
    /// Enumerated types for the various patient schedule event types.
    /// </summary>
    public enum PatientScheduleEventType : int
    {
        /// <summary>
        /// A task on the schedule.
        /// </summary>
        Task = 1,

        /// <summary>
        /// A user event on the schedule.
        /// </summary>
        UserEvent,

        /// <summary>
        /// A medication administration on the schedule.
        /// </summary>
        MedAdmin,

        /// <summary>
        /// A surgery on the schedule.
        /// </summary>
        Surgery,

        /// <summary>
        /// An appointment on the schedule.
        /// </summary>
        Appointment,

        /// <summary>
        /// A class on the schedule.
        /// </summary>
        Class,
    }
}
