namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// Printer tray option
    /// </summary>
    public enum PrintQueueTray
    {
        /// <summary>
        /// Automatically Select
        /// </summary>
        AutoSelect = 0,

        /// <summary>
        /// Tray 1
        /// </summary>
        Tray1,

        /// <summary>
        /// Tray 2
        /// </summary>
        Tray2,

        /// <summary>
        /// Tray 3
        /// </summary>
        Tray3,

        /// <summary>
        /// Tray 4
        /// </summary>
        Tray4,

        /// <summary>
        /// Manual Feed
        /// </summary>
        ManualFeed
    }
}
