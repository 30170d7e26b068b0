using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Epic.Release.IO;
using Newtonsoft.Json;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// An implementation of <see cref="ILifecycleConfigurationProvider"/> which caches a serialized copy of
    /// the result of a decorated provider, and falls back to this cached value in case the decorated provider
    /// fails to provide a configuration.
    /// </summary>
    public class JsonFileCacheLifecycleConfigurationProviderDecorator : JsonFileLifecycleConfigurationProvider, ILifecycleConfigurationProvider
    {
        private readonly ILifecycleConfigurationProvider _innerProvider;
        private readonly IFileInfo _jsonFileInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFileCacheLifecycleConfigurationProviderDecorator"/> class.
        /// </summary>
        /// <param name="innerProvider">The inner provider: the provider whose results to cache.</param>
        /// <param name="jsonFileInfo">An all-purpose file handle.</param>
        /// <exception cref="System.ArgumentNullException">If any argument is <c>null</c></exception>
        public JsonFileCacheLifecycleConfigurationProviderDecorator(ILifecycleConfigurationProvider innerProvider, IFileInfo jsonFileInfo) : base(jsonFileInfo)
        {
            _innerProvider = innerProvider ?? throw new ArgumentNullException(nameof(innerProvider));
            _jsonFileInfo = jsonFileInfo;
        }

        /// <inheritdoc />
        public override async Task<ILifecycleSubsystemConfiguration> GetConfigurationAsync()
        {
            // A failure of the inner provider, or of writing the cache, falls back to the last
            // cached file, read by the base JSON file provider.
            try
            {
                var configuration = await _innerProvider.GetConfigurationAsync();
                // The cache is rewritten on every successful fetch, before the result is returned.
                UpdateCache(configuration);
                return configuration;
            }
            catch (Exception)
            {
                return await base.GetConfigurationAsync();
            }
        }

        private void UpdateCache(ILifecycleSubsystemConfiguration configuration)
        {
            // FileMode.Create truncates the previous cache. FileShare.Read still lets readers open
            // the file during the write.
            using (Stream stream = _jsonFileInfo.Open(FileMode.Create, FileAccess.Write, FileShare.Read))
            using (StreamWriter sw = new StreamWriter(stream, Encoding.UTF8))
            {
                // TypeNameHandling.All embeds .NET type names, so the cached file records the
                // concrete types behind interface-typed members.
                sw.Write(JsonConvert.SerializeObject(configuration, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All, Formatting = Formatting.Indented }));
            }
        }
    }
}
