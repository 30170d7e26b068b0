namespace Epic.Clinical.ICU.ICUMonitor.Services.Barcoding
{
    /// <summary>
    /// barcode data types defined for ICUMonitor
    /// </summary>
    public static class BarcodeScanDataType
    {
        /// <summary>
        /// "Unknown" defines the category value for Unknown/Not Supported barcode type
        /// category value -1
        /// </summary>
        public static CategoryValue Unknown
        {
            get
            {
                // Each access builds a new CategoryValue, so callers never share one instance.
                return new CategoryValue("-1", "Unknown", "Unknown");
            }
        }

        /// <summary>
        /// "Employee" defines the category value for Employee badge ID
        /// </summary>
        public static CategoryValue Employee
        {
            get
            {
                // Each access builds a new instance.
                return new CategoryValue("HDF", 20300, "6");
            }
        }
    }
}
