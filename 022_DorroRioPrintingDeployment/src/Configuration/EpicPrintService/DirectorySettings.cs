/*
 * Holds directory path strings read from XML; the constructor sets none of them, so any element
 * absent from the file leaves its property null.
 */
namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
	using System;
	using System.Xml.Serialization;

	using Epic.Release;

	[Serializable]
	public class DirectorySettings
	{
		private const string AppName = "Epic Print Service";

		public DirectorySettings()
		{
		}

		[XmlElement("Incoming")]
		public string Incoming { get; set; }

		[XmlElement("Processed")]
		public string Processed { get; set; }

		[XmlElement("Failed")]
		public string Failed { get; set; }

		[XmlElement("Affiliate")]
		public string Affiliate { get; set; }

		[XmlElement("Log")]
		public string Log { get; set; }

		[XmlElement("Temp")]
		public string Temp { get; set; }
	}
}
