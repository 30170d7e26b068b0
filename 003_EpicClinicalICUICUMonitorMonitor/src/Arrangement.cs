namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// The current components available to populate the Monitor View
    /// </summary>
    public enum Arrangement
    {
        /// <summary>
        /// No arrangement chosen; Default is the content's own, Previous the one before the last
        /// change.
        /// </summary>
        Unset = 0,
        Default = -1,
        Previous = -2,
        /// <summary>
        /// Trend components
        /// </summary>
        Trend = 1,
        /// <summary>
        /// Graph components
        /// </summary>
        Graph,
        /// <summary>
        /// Accordion components
        /// </summary>
        Accordion,
        /// <summary>
        /// Full components
        /// </summary>
        Full,
        /// <summary>
        /// Abbreviated components
        /// </summary>
        Abbreviated,
        /// <summary>
        /// Event log components
        /// </summary>
        EventLog,
        /// <summary>
        /// Timers
        /// </summary>
        Timers,
        /// <summary>
        /// Fragment widget component
        /// </summary>
        FragmentWidgetView = 5000,
        /// <summary>
        /// Fragment button component
        /// </summary>
        FragmentButtonView = 5001,
        /// <summary>
        /// Fragment spotlight component
        /// </summary>
        FragmentSpotlightView = 5002,

        /// <summary>
        /// An arrangement which introduces composite, tabbed widget functionaltiy,
        /// while craeting minimally use view components.
        /// </summary>
        BlankTabbedView = 5003


    }
}
