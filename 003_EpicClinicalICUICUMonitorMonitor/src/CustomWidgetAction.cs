namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// Actions available for widgets and views
    /// </summary>
    public enum CustomWidgetAction
    {
        /// <summary>
        /// Used to set the header height control (outside of the [...] button)
        /// </summary>
        SetHeaderHeight = 0,
        /// <summary>
        /// Used to set Spotlight Mode property
        /// </summary>
        SetSpotlightMode = 1,
        /// <summary>
        /// Used to set whether or not the display is stretched
        /// </summary>
        SetDisplayIsStretched = 2,
        /// <summary>
        /// Used to set the scale of the ViewBox that contains
        /// the Widget view or Button view
        /// </summary>
        SetViewBoxScale = 3
    }
}
