/*
 * Brings a deployed cache web service in line with its group settings, first in IIS and then in
 * the service's JSON cache configuration file. Execute calls HandleIisConfig and then
 * HandleCacheConfig in sequence, with no check between them. HandleIisConfig turns on application
 * preloading and checks that the site can use TLS. HandleCacheConfig writes a new configuration
 * file only when its contents differ from the desired values. When it writes, it recycles the
 * application pool afterwards. All state is read-only data and helper objects supplied at
 * construction.
 */
using System;
using System.Text;
using Epic.Release.Administration.Web;
using Epic.Release.Caching.Distributed.KnowledgeBase;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Automation;
using Epic.Release.IO;

namespace Epic.Release.Caching.Distributed
{
    /// <summary>
    /// An observable operation. Errors, warnings and verbose messages are raised through the base
    /// class rather than thrown, except for null constructor arguments.
    /// </summary>
    public class KuiperCacheServiceCacheConfigAction : ObservableOperationBase
    {
        /// <summary>
        /// Source of site, application, pool and cache values. It is only read, never changed here.
        /// </summary>
        private readonly KuiperCacheServiceCacheConfigData _cacheConfigData;
        private readonly IFileSystemJsonOperations _fileSystemJsonOperations;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
        private readonly IApplicationPoolOperations _applicationPoolOperations;
        private readonly IIisPathOperations _iisPathOperations;
        
        /// <summary>
        /// Wires up the concrete file system, application pool and IIS helpers. The other
        /// constructor accepts substitutes for them.
        /// </summary>
        public KuiperCacheServiceCacheConfigAction(KuiperCacheServiceCacheConfigData cacheConfigData)
            : this(
                cacheConfigData, 
                new SystemFileSystemOperations().Json, 
                new SystemFileSystemInfoFactory(),
                new ApplicationPoolOperations(), 
                new IisPathOperations())
        {
        }

        /// <summary>
        /// Each dependency is checked up front, so a null argument fails here instead of partway
        /// through Execute.
        /// </summary>
        public KuiperCacheServiceCacheConfigAction(
            KuiperCacheServiceCacheConfigData cacheConfigData,
            IFileSystemJsonOperations fileSystemJsonOperations,
            IFileSystemInfoFactory fileSystemInfoFactory,
            IApplicationPoolOperations applicationPoolOperations,
            IIisPathOperations iisPathOperations)
        {
            _cacheConfigData = cacheConfigData ?? throw new ArgumentNullException(nameof(cacheConfigData));
            _fileSystemJsonOperations = fileSystemJsonOperations ?? throw new ArgumentNullException(nameof(fileSystemJsonOperations));
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
            _applicationPoolOperations = applicationPoolOperations ?? throw new ArgumentNullException(nameof(applicationPoolOperations));
            _iisPathOperations = iisPathOperations ?? throw new ArgumentNullException(nameof(iisPathOperations));
        }

        /// <summary>
        /// Both steps are attempted in order. An early return inside HandleIisConfig only ends that
        /// method.
        /// </summary>
        public override void Execute()
        {
            HandleIisConfig();
            HandleCacheConfig();
        }

        private void HandleIisConfig()
        {
            // The subscription lasts only for this using block, so messages from the IIS helper
            // are relayed just while these IIS calls run.
            using (SubscribeTo(_iisPathOperations))
            {
                // Preloading is enabled using the raw application name. If this fails, an error
                // names the preloadEnabled setting and the applicationHost.config file, and the
                // TLS steps are skipped.
                if (!_iisPathOperations.TrySetApplicationPreloadEnabled(_cacheConfigData.WebsiteName, _cacheConfigData.ApplicationName))
                {
                    OnError(new KuiperCacheServiceIisSettingError("preloadEnabled", _cacheConfigData.ApplicationName, _cacheConfigData.WebsiteName, "applicationHost.config", this));
                    return;
                }

                // Only the security lookup and removal below receive the normalized path form of
                // the application name.
                var normalizedApplicationName = _iisPathOperations.EnsureValidPathString(_cacheConfigData.ApplicationName);
                var securityInformation = IisFunctions.GetSiteSecurity(_cacheConfigData.WebsiteName, normalizedApplicationName);

                // A site that does not allow SSL at all is reported as missing a TLS binding.
                // Nothing is changed in that case.
                if (!securityInformation.SslAllowed)
                {
                    OnError(new KuiperCacheServiceIisSettingNoTlsBindingError(_cacheConfigData.WebsiteName, this));
                    return;
                }

                // SslRequired is cleared only when SSL is already allowed. A site that merely
                // allows SSL is left as it is.
                if (securityInformation.SslRequired)
                {
                    OnVerbose("Turning off RequireSSL flag to support application pre-loading");
                    IisFunctions.RemoveSiteSecurity(_cacheConfigData.WebsiteName, normalizedApplicationName);
                }
            }
        }

        /// <summary>
        /// Builds the desired model, compares it with the file on disk, and rewrites and recycles
        /// only on a difference. Example: stored location "D:\Cache" and desired "d:\cache", with
        /// equal URLs and hours, compare equal, so there is no write and no recycle.
        /// </summary>
        private void HandleCacheConfig()
        {
            // KuiperUrls is copied into a new list, so the model does not share the collection
            // held by the config data.
            var cacheConfigurationOptions = new KuiperCacheServiceCacheConfigurationOptions
            {
                KuiperUrls = new System.Collections.Generic.List<string>(_cacheConfigData.KuiperUrls),
                CacheCleanupTimeInHours = _cacheConfigData.CacheCleanupIntervalHours,
                CacheLocation = _cacheConfigData.CacheFilesLocation
            };
            var newConfig = new KuiperCacheServiceCacheConfigurationModel
            {
                CacheConfiguration = cacheConfigurationOptions
            };

            OnVerbose($"Updating configuration file {_cacheConfigData.CacheConfigLocation}");
            var cacheConfigFile = _fileSystemInfoFactory.GetFile(_cacheConfigData.CacheConfigLocation);
            // A missing file skips the comparison, so the file is always written and the pool
            // recycled in that case.
            if (cacheConfigFile.Exists == true)
            {
                var currentConfig = _fileSystemJsonOperations.ReadJson<KuiperCacheServiceCacheConfigurationModel>(cacheConfigFile, Encoding.UTF8);
                // Uses the value equality of KuiperCacheServiceCacheConfigurationModel, which
                // compares the nested options case-insensitively.
                if (newConfig.Equals(currentConfig))
                {
                    OnVerbose($"No changes necessary to {cacheConfigFile.FullName} as configuration matches to what's defined in the Kuiper group.");
                    return;
                }
            }

            OnVerbose($"Updating {cacheConfigFile.FullName} with values defined in the Kuiper group");
            // The recycle below runs only after this write, so a restarted pool can read the
            // updated file.
            _fileSystemJsonOperations.WriteJsonImmediately(cacheConfigFile, newConfig, Encoding.UTF8);

            OnVerbose($"Recycling application pool {_cacheConfigData.ApplicationPoolName}");
            using (SubscribeTo(_applicationPoolOperations))
            {
                _applicationPoolOperations.Recycle(new[]
                {
                    _cacheConfigData.ApplicationPoolName
                });
            }

        }
    }
}
