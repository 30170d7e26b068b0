using System;
using System.Collections.Generic;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Monitoring.Validation;
using System.Linq;

namespace Epic.Release.Distributed.Monitoring
{
    /// <summary>
    /// Manages the persistent cache of validation parameters retrieved from Distributed.
    /// </summary>
    internal class ValidationParameterCache
    {
        /// <summary>
        /// The cache file lives at &lt;install path&gt;\Config\ValidationParameters.json.
        /// </summary>
        private const string ConfigDir = "Config";
        private const string JsonFilename = "ValidationParameters.json";
        private readonly IFileInfo _jsonFile;
        private readonly IFileSystemJsonOperations _fileSystemJsonOperations = new SystemFileSystemOperations().Json;

        /// <summary>
        /// Initializes a new instance of <see cref="ValidationParameterCache"/>
        /// </summary>
        /// <param name="path">
        /// The install path of Distributed.
        /// </param>
        public ValidationParameterCache(string path)
        {
            // A null or blank install path is refused because the cache file location is built
            // from it.
            if (string.IsNullOrWhiteSpace(path)) throw new ArgumentNullException(nameof(path));

            var jsonFilePath = FileSystemOperations.CombinePath(path, ConfigDir, JsonFilename);
            _jsonFile = new FileInfoAdapter(jsonFilePath);
        }

        /// <summary>
        /// Updates the persistent cache with a new set of validation parameters.
        /// </summary>
        /// <param name="validationParameters"></param>
        public virtual void Update(IReadOnlyList<NamedValidationParameters> validationParameters)
        {
            var json = JsonSerializationHelper.ConvertToJson(validationParameters);
            // Overwrites the whole file with the given list, which GetLatest reads back.
            _fileSystemJsonOperations.WriteJsonImmediately(_jsonFile, validationParameters);
        }

        /// <summary>
        /// Returns the "latest known" valid set of validation parameters.
        /// </summary>
        /// <remarks>
        /// This loads a file from disk which must have been previously stored with <see cref="Update"/>. If the
        /// file does not exist, it will be created from a "safe" default and returned.
        /// 
        /// Unless something is going really horribly wrong, this method should not throw.
        /// </remarks>
        public virtual IReadOnlyList<NamedValidationParameters> GetLatest(ILogger logger)
        {
            try
            {
                var parser = new JsonFileParser<IReadOnlyList<NamedValidationParameters>>(_jsonFile);
                // When the file is missing, it is created with an empty list and that list is
                // returned.
                var result = parser.ParseOrCreateJson(() => new NamedValidationParameters[0]);
                // Parse errors are only logged and the parsed result is still returned. Without a
                // logger the errors are dropped.
                if (result.Errors.Any() && logger != null)
                {
                    logger.WriteWarning(string.Join(Environment.NewLine, result.Errors));
                }
                return result.JsonObject;
            }
            catch
            {
                // Not sure what else we can do; if this was a near direct call inside the ctor this should never throw.
                // This only throws if we can't read/write a file, so if Distributed can't work in Satellite it probably won't work here either.
                // Even still, don't return null, just return a best-effort default.
            }

            // return what the file would have been anyways.
            return new NamedValidationParameters[0];
        }
    }
}
