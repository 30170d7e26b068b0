namespace Epic.Clinical.ICU.ICUMonitor.Services.WBS
{
    /// <summary>
    /// Description of the types of blobs to be saved via WBS
    /// </summary>
    /// <remarks>These values must match those expected by WBS</remarks>
    public enum BlobType
    {
        /// <summary>
        /// Scanned document
        /// </summary>
        Scan = 3,

        /// <summary>
        /// Annotation
        /// </summary>
        Annotation = 5,

        /// <summary>
        /// 60 second strip of waveform data
        /// </summary>
        WaveformStrip = 15,

        /// <summary>
        /// Photo
        /// </summary>
        Photo = 50,
        WhiteboardAnnotations = 6
    }

    /// <summary>
    /// Distinction between blob file types
    /// </summary>
    public enum FileExtension
    {
        /// <summary>
        /// png
        /// </summary>
        png = 0,

        /// <summary>
        /// svg
        /// </summary>
        svg,
        XML
    }
}
