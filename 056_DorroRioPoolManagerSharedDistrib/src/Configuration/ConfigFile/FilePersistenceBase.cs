/*
 * JSON shape for persistence settings in the config file. The four members marked
 * DefaultValueHandling.Ignore are left out of serialized output when false or at the enum's
 * default value. The times, limits and dialog text carry no such attribute.
 */
using Newtonsoft.Json;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration.ConfigFile
{
	public class FilePersistenceBase
	{
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool Enabled { get; set; }
		/// <summary>
		/// The times are kept as plain strings, and nothing in this class parses or checks their
		/// format.
		/// </summary>
		public string StartTime { get; set; }
		public string EndTime { get; set; }
		public int? MaxDelay { get; set; }
		public int? MaxFailedAttempts { get; set; }
		public string ReconnectDialogText { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool HideReconnectCancel { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool HideReconnectOK { get; set; }
		
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public PersistenceDialogTimeoutBehavior DialogTimeoutBehavior { get; set; }
	}
}
