/*
 * Acts as the root of the print service configuration document, gathering every settings section
 * under one XML element that carries a mode attribute. The constructor creates each section and
 * the listener list. Deserializing a document that omits a section therefore still leaves a
 * default-constructed object in its place instead of null.
 */
namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;


	[Serializable]
	[XmlRoot("EpicPrintService")]
	public class PrintServiceConfiguration
	{
		/// <summary>
		/// Holds the same text as the XmlRoot element name.
		/// </summary>
		public const string ServiceBaseName = "EpicPrintService";

		public PrintServiceConfiguration()
		{
			EpicVersion = new VersionSettings();
			Directories = new DirectorySettings();
			JobQueues = new JobQueueSettings();
			CleanupProcess = new CleanUpProcessSettings();
			PrintToFile = new PrintToFileSettings();
			Blob = new BlobServerSettings();
			FaxServers = new FaxServerSettings();
			PainterPluginOverride = new PainterPluginOverrideSettings();
			Advanced = new AdvancedSettings();
			EventManager = new EventManagerSettings();
			HealthMonitor = new HealthMonitorSettings();
			JobStatusMonitor = new JobStatusMonitorSettings();
			ThirdPartyOutput = new ThirdPartyOutputSettings();

			Listeners = new List<QueueListenerSetting>();
		}

		/// <summary>
		/// Written as an attribute on the root; when it is left unset it holds the enum's zero
		/// value.
		/// </summary>
		[XmlAttribute("mode")]
		public EpsMode Mode { get; set; }

		/// <summary>
		/// Serialized under the element name Version, not EpicVersion.
		/// </summary>
		[XmlElement("Version")]
		public VersionSettings EpicVersion { get; set; }

		[XmlElement("DirectorySettings")]
		public DirectorySettings Directories { get; set; }

		[XmlElement("JobQueueSettings")]
		public JobQueueSettings JobQueues { get; set; }

		[XmlElement("CleanupProcessSettings")]
		public CleanUpProcessSettings CleanupProcess { get; set; }

		[XmlElement("PrintToFileSettings")]
		public PrintToFileSettings PrintToFile { get; set; }

		[XmlElement("BlobServerSettings")]
		public BlobServerSettings Blob { get; set; }

		[XmlElement("FaxServerSettings")]
		public FaxServerSettings FaxServers { get; set; }

		[XmlElement("PainterPluginOverrideSettings")]
		public PainterPluginOverrideSettings PainterPluginOverride { get; set; }

		[XmlElement("AdvancedSettings")]
		public AdvancedSettings Advanced { get; set; }

		[XmlElement("EventManagerSettings")]
		public EventManagerSettings EventManager { get; set; }

		[XmlElement("HealthMonitorSettings")]
		public HealthMonitorSettings HealthMonitor { get; set; }

		[XmlElement("JobStatusMonitorSettings")]
		public JobStatusMonitorSettings JobStatusMonitor { get; set; }

		[XmlElement("ThirdPartyOutputSettings")]
		public ThirdPartyOutputSettings ThirdPartyOutput { get; set; }

		/// <summary>
		/// Listeners are written under CacheListenerSettings as QueueListener items, so the names
		/// differ from the property.
		/// </summary>
		[XmlArray("CacheListenerSettings")]
		[XmlArrayItem("QueueListener", typeof (QueueListenerSetting))]
		public List<QueueListenerSetting> Listeners { get; set; }
	}
}
