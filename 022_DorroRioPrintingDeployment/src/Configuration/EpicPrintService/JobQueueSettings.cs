/*
 * Lists job queues read from XML, each with worker count, priority, limits and format rules.
 * AllowAllFormats is backed by a nullable field: once a value is assigned, from XML or from code,
 * that value is returned. Until then the getter reports true exactly when AllowedFormats is null
 * or empty.
 */
namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;


	[Serializable]
	public class JobQueueSettings
	{
		public JobQueueSettings()
		{
			QueueArray = new List<JobQueueSetting>();
		}

		[XmlArray("Queues")]
		[XmlArrayItem("Queue", typeof (JobQueueSetting))]
		public List<JobQueueSetting> QueueArray { get; set; }
	}

	[Serializable]
	public class JobQueueSetting
	{
		private bool? _allowAllFormats;

		public JobQueueSetting()
		{
			// No value is stored, so after construction the getter uses the empty-list fallback
			// until a value is assigned.
			_allowAllFormats = null;
			Workers = 1;
			Priority = 1; // Low
			AllowedFormats = new List<string>();
		}

		[XmlAttribute("Name")]
		public string Name { get; set; }

		[XmlElement("Workers")]
		public int Workers { get; set; }

		[XmlElement("Priority")]
		public int Priority { get; set; }

		[XmlElement("MaxCpuTime")]
		public int MaxCpuTime { get; set; }

		[XmlElement("MaxInactivityTime")]
		public int MaxInactivityTime { get; set; }

		[XmlElement("MaxJobSize")]
		public long MaxJobSize { get; set; }

		[XmlArray("Formats")]
		[XmlArrayItem("Format", typeof (string))]
		public List<string> AllowedFormats { get; set; }

		[XmlElement("AllowAllFormats")]
		public bool AllowAllFormats
		{
			// Example: with no AllowAllFormats element and Formats holding "PDF" this yields
			// false, and with Formats empty it yields true. An explicit false stays false even
			// when no formats are listed.
			get { return _allowAllFormats ?? (AllowedFormats == null || AllowedFormats.Count == 0); }
			set { _allowAllFormats = value; }
		}

		[XmlElement("CacheQueueName")]
		public string CacheQueueName { get; set; }
	}
}
