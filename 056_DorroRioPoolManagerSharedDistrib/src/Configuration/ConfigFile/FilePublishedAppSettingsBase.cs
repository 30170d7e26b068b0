/*
 * JSON shape for published-application settings. Only DowntimeSupport carries
 * DefaultValueHandling.Ignore, so it is left out of serialized output when false.
 */
using Newtonsoft.Json;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration.ConfigFile
{
	public class FilePublishedAppSettingsBase
	{
		public string VCmode { get; set; }

		public string StorebrowseURL { get; set; }

		public string ServerName { get; set; }

		public string ApplicationName { get; set; }

		public string DisplayName { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool DowntimeSupport { get; set; }
	}
}
