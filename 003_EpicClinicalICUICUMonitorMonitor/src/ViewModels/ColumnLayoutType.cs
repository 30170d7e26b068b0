namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels
{
    /// <summary>
    /// The type of columnNum layout that is selected for InBasket spotlight content
    /// </summary>
    public enum ColumnLayoutType
    {
        /// <summary>
        /// Regular dashboard spotlight layout
        /// </summary>
        DashboardLayout,

        /// <summary>
        /// The spotlight layout in the InBasket
        /// </summary>
        SpotlightLayout,

        /// <summary>
        /// The expanded spotlight layout in the InBasket
        /// </summary>
        ExpandedSpotlightLayout
    }
}
