/*
 * Settable IPublishedAppSettings with no attributes, no default enumeration method, and reference
 * equality. A parameterless instance keeps the enum's zero value, unlike PublishedAppSettings. The
 * copy constructor carries StoreName across, even though PublishedAppSettings equality ignores it.
 */
namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
	public class PublishedAppSettingsModel : IPublishedAppSettings
	{
		public string ApplicationDisplayName { get; set; }

		public ApplicationEnumerationMethod ApplicationEnumerationMethod { get; set; }

		public string ApplicationName { get; set; }

		public string RdshServer { get; set; }

		public string StoreUrl { get; set; }

		public string StoreBrowseUrl { get; set; }

		public string NetscalerGateway { get; set; }

		public string StoreName { get; set; }

		public PublishedAppSettingsModel()
		{
			
		}

		/// <summary>
		/// A null argument throws NullReferenceException on the first read. Every value is copied
		/// by assignment.
		/// </summary>
		public PublishedAppSettingsModel(IPublishedAppSettings publishedAppSettings)
		{
			ApplicationEnumerationMethod = publishedAppSettings.ApplicationEnumerationMethod;
			StoreUrl = publishedAppSettings.StoreUrl;
			StoreBrowseUrl = publishedAppSettings.StoreBrowseUrl;
			NetscalerGateway = publishedAppSettings.NetscalerGateway;
			RdshServer = publishedAppSettings.RdshServer;
			ApplicationName = publishedAppSettings.ApplicationName;
			ApplicationDisplayName = publishedAppSettings.ApplicationDisplayName;
			StoreName = publishedAppSettings.StoreName;
		}
	}
}
