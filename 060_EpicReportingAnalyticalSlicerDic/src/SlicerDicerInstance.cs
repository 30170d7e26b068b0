namespace Epic.Reporting.Analytical.SlicerDicer.Distributed
{
    /// <summary>
    /// Slicer and Dicer runs in its own website so that we can both have them configured as separate application pools
    /// and can tie those application pools to different Windows service accounts.  This means that we can have
    /// two instances of Slicer and Dicer running on the same MBA, at the same time, without them interfering.
    /// </summary>
    public class SlicerDicerInstance
    {
        /// <summary>
        /// The name of the website in IIS, e.g., "SlicerDicer32".
        /// </summary>
        public string WebsiteName { get; set; }

        /// <summary>
        /// The name of the Windows service as registered on the MBA.
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// The name of the web application in IIS, e.g., "SlicerDicer32/SlicerDicer".
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// The name of the bitmap web application in IIS, e.g., "SlicerDicer32/SlicerDicerBitmap".
        /// </summary>
        public string BitmapApplicationName { get; set; }

        /// <summary>
        /// The version-independent name of the web application.
        /// </summary>
        public string VersionIndependentApplicationName { get; set; }
    }
}
