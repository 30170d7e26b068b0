namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Tuning switches for the print service. Members the constructor leaves unset read as false, 0
	/// or null when absent from the file.
	/// </summary>
	[Serializable]
	public class AdvancedSettings
	{
		public AdvancedSettings()
		{
			// 64*1024 = 65,536.
			FileEventBuffer = 64*1024;
			AutoConnectPrinterRetryAttempts = 3;
			AutoConnectPrinters = false;
			RepairPngImages = false;
			// The default refresh interval is 0.
			AutoConnectPrinterRefreshInterval = 0;
			// 5*60 = 300.
			BatchTimeout = 5*60;
			// Created here so RemotePorts is never null after construction, even when the file has
			// no RemotePorts element.
			RemotePorts = new RemotePortsSettings();
		}

		[XmlElement("PrinterOverride")]
		public string PrinterOverride { get; set; }

		[XmlElement("PrinterPortOverride")]
		public string PrinterPortOverride { get; set; }

		[XmlElement("PrintAsUser")]
		public string PrintAsUser { get; set; }

		[XmlElement("PdlInterpreter")]
		public string PdlInterpreter { get; set; }

		[XmlElement("PaintGrayPDFsBW")]
		public bool PaintGrayPDFsBW { get; set; }

		[XmlElement("ZipArchiverTool")]
		public string ZipArchiverTool { get; set; }

		[XmlElement("DebugMode")]
		public bool DebugMode { get; set; }

		[XmlElement("RepairPngImages")]
		public bool RepairPngImages { get; set; }

		[XmlElement("PdlGenerationForAffiliates")]
		public bool PdlGenerationForAffiliates { get; set; }

		[XmlElement("AutoConnectPrinters")]
		public bool AutoConnectPrinters { get; set; }

		[XmlElement("AutoConnectPrinterRetryAttempts")]
		public int AutoConnectPrinterRetryAttempts { get; set; }

		[XmlElement("AutoConnectPrinterRefreshInterval")]
		public int AutoConnectPrinterRefreshInterval { get; set; }

		[XmlElement("FileEventBuffer")]
		public int FileEventBuffer { get; set; }

		[XmlElement("BatchTimeout")]
		public int BatchTimeout { get; set; }

		[XmlElement("RemotePorts")]
		public RemotePortsSettings RemotePorts { get; set; }

		/// <summary>
		/// An XmlElement with no name uses the property name as the element name.
		/// </summary>
		[XmlElement]
		public bool DisableXfdfToPdfConversion { get; set; }

		[XmlElement("PrintRTFAsPDF")]
		public bool PrintRtfAsPdf { get; set; }

		/// <summary>
		/// Determines the initial number of worker processes.
		/// </summary>
		[XmlElement("WorkerProcessesInitialCount")]
		public int WorkerProcessesInitialCount { get; set; }

		/// <summary>
		/// Neither worker count is set in the constructor, so both read as 0 when absent from the
		/// file.
		/// </summary>
		[XmlElement("WorkerProcessesMaximumCount")]
		public int WorkerProcessesMaximumCount { get; set; }

		/// <summary>
		/// Indicates that the old PDF merging implementation should be used as opposed to its replacement
		/// </summary>
		[XmlElement("UseOldPdfMergingEngine")]
		public bool UseOldPdfMergingEngine { get; set; }

		/// <summary>
		/// Indicates that the old PDF encryption implementation should be used as opposed to its replacement
		/// </summary>
		[XmlElement("UseOldPdfEncryptionEngine")]
		public bool UseOldPdfEncryptionEngine { get; set; }

		/// <summary>
		/// Indicates that the old XFDF to PDF conversion implementation should be used as opposed to its replacement
		/// </summary>
		[XmlElement("UseOldXfdfToPdfConversionEngine")]
		public bool UseOldXfdfToPdfConversionEngine { get; set; }

		/// <summary>
		/// Indicates that the old PDF image conversion implementation should be used as opposed to its replacement
		/// </summary>
		[XmlElement("UseOldPdfImageConversionEngine")]
		public bool UseOldPdfImageConversionEngine { get; set; }

		[XmlElement("UseStandaloneCommunications")]
		public bool UseStandaloneCommunications { get; set; }

		/// <summary>
		/// Determines if font embedding when converting rtf to pdf should be disabled.
		/// </summary>
		[XmlElement]
		public bool DisableRtfToPdfFontEmbedding{ get; set; }

		/// <summary>
		/// Low and High carry no Xml attributes, so they serialize as child elements named Low and
		/// High. The defaults give the range 8993 to 8995.
		/// </summary>
		public class RemotePortsSettings
		{
			public RemotePortsSettings()
			{
				Low = 8993;
				High = 8995;
			}

			public int Low { get; set; }

			public int High { get; set; }
		}
	}
}
