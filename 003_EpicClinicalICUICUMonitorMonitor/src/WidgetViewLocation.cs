namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// The location within a widget's frame that a widget can present itself
    /// </summary>
    public enum WidgetViewLocation
    {
        /// <summary>
        /// The location of the widget is unknown
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Just the body of the widget frame
        /// </summary>
        Body = 1,
        /// <summary>
        /// Just the header of the widget frame
        /// </summary>
        Header = 2,
        /// <summary>
        /// Just the footer of the widget frame
        /// </summary>
        Footer = 3
    }
}
