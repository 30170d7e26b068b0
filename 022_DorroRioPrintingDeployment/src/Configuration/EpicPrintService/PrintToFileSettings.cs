/*
 * Controls whether output goes to a printer, to files or to both, along with the output folder,
 * default format, per-format printer names and PDF compression. The constructor defaults to
 * printer output with compression on and an empty format list.
 */
namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
	using System;
	using System.Collections.Generic;
    using System.Xml.Serialization;
    using Epic.Release.Data;
    using BcaClient;

    [Serializable]
	public class PrintToFileSettings
	{
		public PrintToFileSettings()
		{
			Formats = new List<PrintToFileFormatPrinter>();
			PdfCompression = true;
			OutputMode = PrintOutputMode.Printer;
		}

		[XmlElement("OutputMode")]
		public PrintOutputMode OutputMode { get; set; }

		[XmlElement("OutputDirectory")]
		public string OutputDirectory { get; set; }

		[XmlElement("DefaultFormat")]
		public string DefaultFormat { get; set; }

		[XmlArray("FormatPrinters")]
		[XmlArrayItem("Format")]
		public List<PrintToFileFormatPrinter> Formats { get; set; }

		[XmlElement("PdfCompression")]
		public bool PdfCompression { get; set; }

		/// <summary>
		/// XmlSerializer writes the member name; Printer is listed first, so it is also the zero
		/// value an unset field would hold.
		/// </summary>
		public enum PrintOutputMode
		{
			/// <summary>
			/// Print to a printer
			/// </summary>
			Printer,

			/// <summary>
			/// Print to a file system
			/// </summary>
			File,

			/// <summary>
			/// Print to both the printer and the file
			/// </summary>
			Both
		}

		/// <summary>
		/// Maps a format name to a printer; the two-argument constructor stores its printQueue
		/// argument in PrinterName.
		/// </summary>
		public class PrintToFileFormatPrinter
		{
			public PrintToFileFormatPrinter()
			{
				// default constructor
			}

			public PrintToFileFormatPrinter(string format, string printQueue)
			{
				Format = format;
				PrinterName = printQueue;
			}

			[XmlAttribute("Format")]
			public string Format { get; set; }

			[XmlAttribute("PrinterName")]
			public string PrinterName { get; set; }
		}
	}
}
