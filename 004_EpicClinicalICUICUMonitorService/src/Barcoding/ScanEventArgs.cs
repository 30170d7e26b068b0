/*
 * Carries a barcode scan to event subscribers, either as a parsed key and value for a completed
 * scan or as raw input plus a message for a failed one.
 */
using System;

namespace Epic.Clinical.ICU.ICUMonitor.Services.Barcoding
{
    /// <summary>
    /// A custom EventArgs to use with barcode processing
    /// </summary>
    public class ScanEventArgs : EventArgs
    {
        public string RawBarcodeData { get; set; }

        public string BarcodeData { get; set; }

        public ScanType ScanType { get; set; }

        public CategoryValue DataType { get; set; }

        public string DataTypeValue { get; set; }

        public string Message { get; set; }

        public ScanEventArgs(string rawBarcodeData, string barcodeData, ScanType scanType, CategoryValue dataType, string dataTypeValue)
        {
            RawBarcodeData = rawBarcodeData;
            BarcodeData = barcodeData;
            this.ScanType = scanType;
            DataType = dataType;
            DataTypeValue = dataTypeValue;
        }

        /// <summary>
        /// Error form: ScanType, DataType and the parsed fields stay unset, and the timeout path
        /// passes in the partial input gathered so far.
        /// </summary>
        public ScanEventArgs(string rawBarcodeData, string message)
        {
            RawBarcodeData = rawBarcodeData;
            Message = message;
        }
    }
}
