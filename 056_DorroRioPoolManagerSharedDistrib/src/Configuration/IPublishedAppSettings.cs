/*
 * Read-only settings for one published application; ApplicationEnumerationMethod holds a
 * StoreBrowse or Rdsh value, and the URL and server fields are plain strings.
 */
namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
    public interface IPublishedAppSettings
    {
        string ApplicationDisplayName { get; }
        ApplicationEnumerationMethod ApplicationEnumerationMethod { get; }
        string ApplicationName { get; }
        string RdshServer { get; }
        string StoreUrl { get; }
        string StoreBrowseUrl { get; }
        string NetscalerGateway { get; }
        string StoreName { get; }
    }
}
