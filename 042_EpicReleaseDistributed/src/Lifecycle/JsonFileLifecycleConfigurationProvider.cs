using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Epic.Release.IO;
using Newtonsoft.Json;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// An implementation of <see cref="ILifecycleConfigurationProvider"/> using JSON files to provide lifecycle management configurations.
    /// </summary>
    public class JsonFileLifecycleConfigurationProvider : ILifecycleConfigurationProvider
    {
        private readonly IFileInfo _jsonFileInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFileLifecycleConfigurationProvider"/> class.
        /// </summary>
        /// <param name="jsonFileInfo">An all-purpose file handle.</param>
        /// <exception cref="ArgumentNullException">If any argument is <c>null</c></exception>
        public JsonFileLifecycleConfigurationProvider(IFileInfo jsonFileInfo)
        {
            _jsonFileInfo = jsonFileInfo ?? throw new ArgumentNullException(nameof(jsonFileInfo));
        }

        /// <inheritdoc />
        public virtual async Task<ILifecycleSubsystemConfiguration> GetConfigurationAsync()
        {
            LifecycleSubsystemConfiguration deserializedObject = null;
            _jsonFileInfo.Refresh(); // Refresh the file info to get the latest
            if (_jsonFileInfo.Exists)
            {
                using (Stream stream = _jsonFileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.Read))
                using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                {
                    var data = await sr.ReadToEndAsync();
                    deserializedObject = JsonConvert.DeserializeObject<LifecycleSubsystemConfiguration>(data, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });
                }
            }
            return deserializedObject ?? new LifecycleSubsystemConfiguration();
        }
    }
}
