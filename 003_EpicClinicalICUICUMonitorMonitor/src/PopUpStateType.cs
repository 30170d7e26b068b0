namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// The types of PopUps 
    /// </summary>
    public enum PopUpStateType
    {
        /// <summary>
        /// No PopUpView
        /// </summary>
        None = 0,
        /// <summary>
        /// View Settings on {Result} Name
        /// </summary>
        ResultDetail,
        /// <summary>
        /// ToolTip for long NotesDisplayView
        /// </summary>
        TickerPopup = 3,
        /// <summary>
        /// View LayoutsConfiguration
        /// </summary>
        ConfigView = 5,
        /// <summary>
        /// View WaveformsReview
        /// </summary>
        WaveformsReview
    }
}
