/*
 * Describes one cache queue listener entirely as XML attributes. XmlSerializer finds the
 * ShouldSerialize methods by name and uses them to leave out optional attributes holding zero,
 * empty or false values, so written files carry only the settings that were given.
 */
namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
	using System;
	using System.Xml.Serialization;

	[Serializable]
	public class QueueListenerSetting
	{
		private string _environmentKey;

		public QueueListenerSetting()
		{
		}

		[XmlAttribute("QueueDescriptor")]
		public string QueueDescriptor { get; set; }

		[XmlAttribute("NumListeners")]
		public int NumListeners { get; set; }

		[XmlAttribute("MaxInactivityTime")]
		public int MaxInactivityTime { get; set; }

		[XmlAttribute("MaxCpuTime")]
		public int MaxCpuTime { get; set; }

		[XmlAttribute("EnvironmentKey")]
		public string EnvironmentKey
		{
			get { return _environmentKey; }
			set
			{
				// A non-empty key is stored lower-cased, so "ABC" becomes "abc"; null and empty
				// are kept as given.
				if (!String.IsNullOrEmpty(value))
				{
					_environmentKey = value.ToLower();
					return;
				}
				_environmentKey = value;
			}
		}

		[XmlAttribute("ICAuthMnemonic")]
		public string ICAuthMnemonic { get; set; }

		[XmlAttribute("UseBackgroundConnection")]
		public bool UseBackgroundConnection { get; set; }

		/// <summary>
		/// Negative values are left out as well, since only values above zero are written.
		/// </summary>
		public bool ShouldSerializeMaxInactivityTime()
		{
			return MaxInactivityTime > 0;
		}

		public bool ShouldSerializeMaxCpuTime()
		{
			return MaxCpuTime > 0;
		}

		public bool ShouldSerializeICAuthMnemonic()
		{
			return !String.IsNullOrEmpty(ICAuthMnemonic);
		}

		public bool ShouldSerializeUseBackgroundConnection()
		{
			return UseBackgroundConnection;
		}
	}
}
