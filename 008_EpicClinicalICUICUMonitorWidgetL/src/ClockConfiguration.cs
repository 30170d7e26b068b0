namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Clock configuration object
    /// </summary>
    public class ClockConfiguration
    {
        /// <summary>
        /// The display option for the clock
        /// </summary>
        public ClockDisplayOption ClockDisplayOption { get; set; }

        /// <summary>
        /// The time format option for the clock
        /// </summary>
        public TimeFormats TimeFormat { get; set; }

        /// <summary>
        /// The format option for the first row of dates
        /// </summary>
        public DateFormats DateFormatLine1 { get; set; }

        /// <summary>
        /// The format option for the second row of dates
        /// </summary>
        public DateFormats DateFormatLine2 { get; set; }
    }
}
