/*
 * Holds cleanup timing settings whose constructor defaults XmlSerializer overwrites for each
 * element present in the XML.
 */
namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
	using System;
    using System.Xml.Serialization;

    [Serializable]
	public class CleanUpProcessSettings
	{
		public CleanUpProcessSettings()
		{
			// 24*60*60 evaluates to 86,400.
			Interval = 24*60*60;
			LogDays = 21;
			ProcessedDays = 7;
			FailedDays = 14;
			TempDays = 3;
			// Kept as a four-character string; nothing here parses or checks it.
			JobStatusCleanupTime = "0200";
		}

		[XmlElement("Interval")]
		public int Interval { get; set; }

		[XmlElement("ProcessedDays")]
		public int ProcessedDays { get; set; }

		[XmlElement("FailedDays")]
		public int FailedDays { get; set; }

		[XmlElement("LogDays")]
		public int LogDays { get; set; }

		[XmlElement("TempDays")]
		public int TempDays { get; set; }

		[XmlElement("JobStatusCleanupTime")]
		public string JobStatusCleanupTime { get; set; }
	}
}
