/*
 * JSON shape for credential caching. Because of DefaultValueHandling.Ignore, Enabled set to false
 * and HoursToCache set to null are left out when serialized.
 */
using Newtonsoft.Json;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration.ConfigFile
{
	public class FileCacheCredentialsBase
	{
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool Enabled { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int? HoursToCache { get; set; }
	}
}
