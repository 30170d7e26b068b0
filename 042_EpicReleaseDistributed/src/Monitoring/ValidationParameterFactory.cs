using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.Monitoring.Validation;

namespace Epic.Release.Distributed.Monitoring
{
    /// <summary>
    /// Retrieves <see cref="NamedValidationParameters"/> from Distributed, either fresh from web service
    /// or from a lightweight persistent disk cache.
    /// </summary>
    internal class ValidationParameterFactory : IValidationParameterFactory
    {
        /// <summary>
        /// The public constructor builds the cache from the install path's directory. If that is
        /// null, the cache constructor throws, so construction fails instead of yielding a factory
        /// without a cache.
        /// </summary>
        private readonly IWebRequestRunner _requestRunner;
        private readonly ValidationParameterCache _cache;

        /// <summary>
        /// Initializes a new instance of <see cref="ValidationParameterFactory"/>
        /// </summary>
        public ValidationParameterFactory(IClientContext context) : this(
            context.WebRequestRunner,
            new ValidationParameterCache(context.RegistryModule.InstallPath?.DirectoryName)
        ) { }


        /// <summary>
        /// Internal ctor used for unit testing.
        /// </summary>
        internal ValidationParameterFactory(IWebRequestRunner webRequestRunner, ValidationParameterCache cache)
        {
            _requestRunner = webRequestRunner;
            _cache = cache;
        }

        /// <summary>
        /// Retrieves the latest valid set of validation parameters from web service, or the last cached value.
        /// </summary>
        public async Task<IReadOnlyList<NamedValidationParameters>> GetLatestValidationParametersAsync(ILogger logger)
        {
            try
            {
                // Try and refresh from network service first
                var result = await _requestRunner.ExecuteWebRequestAsync<IReadOnlyList<NamedValidationParameters>>(new GetValidationParameters());
                // The cache is refreshed only after a successful fetch, so a failed request never
                // overwrites the last stored parameters. An exception from Update also lands in
                // the catch and falls back to the older copy.
                _cache.Update(result);
                return result;
            }
            catch (Exception ex)
            {
                // Fall back to last cached value on network failure
                logger?.WriteMessage("Failed to look up validation parameters from Kuiper. Running validation with last retrieved parameters.\n\n" + ex.ToString());
                // GetLatest catches its own errors and returns an empty list at worst.
                return _cache.GetLatest(logger);
            }
        }
    }
}
