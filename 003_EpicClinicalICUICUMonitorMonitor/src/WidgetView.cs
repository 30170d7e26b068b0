namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// The type of view to return from a widget
    /// </summary>
    public enum WidgetView
    {
        /// <summary>
        /// The widget view
        /// </summary>
        Widget = 1,
        /// <summary>
        /// The button view
        /// </summary>
        Button,
        /// <summary>
        /// The spotlight view
        /// </summary>
        Spotlight,
        /// <summary>
        /// The tabbed widget view
        /// </summary>
        TabbedWidget,
        /// <summary>
        /// The iconic view (the widget shrunk to an icon)
        /// </summary>
        Iconic
    }
}
