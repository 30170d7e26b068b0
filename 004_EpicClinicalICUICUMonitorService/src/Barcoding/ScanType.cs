namespace Epic.Clinical.ICU.ICUMonitor.Services.Barcoding
{
    /// <summary>
    /// Distinguishes between types of barcoding events
    /// </summary>
    public enum ScanType
    {
        /// <summary>
        /// Used for indicating a patient data scan (i.e. patient scan and encounter scan)
        /// </summary>
        Data = 1,

        /// <summary>
        /// Used for indicating the user scanned an action barcode.
        /// </summary>
        Action = 2
    }
}
