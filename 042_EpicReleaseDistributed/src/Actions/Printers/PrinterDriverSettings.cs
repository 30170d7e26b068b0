/*
 * Shape of a printer driver settings record returned by the download request. The downloader
 * writes Data to disk byte for byte and does not check DataHash.
 */
using System;
using Epic.Release.Administration.Printing;

namespace Epic.Release.Distributed.Actions.Printers
{
    public class PrinterDriverSettings
    {
        public int Id { get; set; }

        public string FriendlyName { get; set; }

        public int? SourcePrinterDriver_Id { get; set; }

        public byte[] Data { get; set; }

        public byte[] DataHash { get; set; }

        public PrinterDriverSettingsDataType? DataType { get; set; }

        public DateTime UploadDate { get; set; }

        public DateTime LastUpdated { get; set; }
    }
}
