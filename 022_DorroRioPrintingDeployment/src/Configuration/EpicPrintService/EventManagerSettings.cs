/*
 * Holds event manager switches and timing values; the constructor sets defaults that XmlSerializer
 * replaces only for elements present in the XML.
 */
namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
	using System;
	using System.Xml.Serialization;

	[Serializable]
	public class EventManagerSettings
	{
		public EventManagerSettings()
		{
			// JobStatusMessaging gets no value here, so it stays false unless the XML supplies it.
			JobStatusTimeout = 2;
			JobStatusFrequency = 15;
			PendingJobStatusRetryExpirationInterval = 28800; // 8 hrs;
			// 10*60 evaluates to 600.
			PendingJobStatusRetryFrequency = 10*60;
			ThirdPartyJobStatusUpdateMode = false;
			// These explicit false assignments match what a bool holds anyway; they only spell out
			// the starting state.
			Enabled = false;
			UseMessageQueuing = false;
			DebugMode = false;
		}

		/// <summary>
		/// Flag indicating whether the event manager is enabled.
		/// </summary>
		[XmlElement("Enabled")]
		public bool Enabled { get; set; }

		[XmlElement("UseMessageQueuing")]
		public bool UseMessageQueuing { get; set; }

		[XmlElement("DebugMode")]
		public bool DebugMode { get; set; }

		[XmlElement("JobStatusMessaging")]
		public bool JobStatusMessaging { get; set; }

		[XmlElement("JobStatusTimeout")]
		public int JobStatusTimeout { get; set; }

		[XmlElement("JobStatusFrequency")]
		public int JobStatusFrequency { get; set; }

		[XmlElement("PendingJobStatusRetryFrequency")]
		public int PendingJobStatusRetryFrequency { get; set; }

		[XmlElement("PendingJobStatusRetryExpirationInterval")]
		public int PendingJobStatusRetryExpirationInterval { get; set; }

		[XmlElement("ThirdPartyJobStatusUpdateMode")]
		public bool ThirdPartyJobStatusUpdateMode { get; set; }
	}
}
