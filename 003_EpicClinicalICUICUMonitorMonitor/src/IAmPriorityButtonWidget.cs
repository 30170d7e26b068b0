namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// This interface exists solely to change the behavior of the WidgetSizer
    /// so that all priority buttons are sized to the same minimum height.
    /// </summary>
    public interface IAmPriorityButtonWidget
    {
        /// <summary>
        /// Gets the double to set our minimum height to
        /// </summary>
        double MinHeight { get; }
    }
}
