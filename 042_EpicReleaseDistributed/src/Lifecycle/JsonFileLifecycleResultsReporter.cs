using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Epic.Release.IO;
using Newtonsoft.Json;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// An implementation of <see cref="ILifecycleResultsReporter"/> using JSON files to report lifecycle management results.
    /// </summary>
    public class JsonFileLifecycleResultsReporter : ILifecycleResultsReporter
    {
        private readonly IFileInfo _jsonFileInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFileLifecycleResultsReporter"/> class.
        /// </summary>
        /// <param name="jsonFileInfo">An all-purpose file handle.</param>
        /// <exception cref="ArgumentNullException">If any argument is <c>null</c></exception>
        public JsonFileLifecycleResultsReporter(IFileInfo jsonFileInfo)
        {
            _jsonFileInfo = jsonFileInfo ?? throw new ArgumentNullException(nameof(jsonFileInfo));
        }

        /// <inheritdoc />
        public async Task ReportResultsAsync(LifecycleResults results)
        {
            if (results == null)
            {
                throw new ArgumentNullException(nameof(results));
            }

            // Each report replaces the whole file. FileShare.Read lets readers open it while it is
            // being written.
            using (Stream stream = _jsonFileInfo.Open(FileMode.Create, FileAccess.Write, FileShare.Read))
            using (StreamWriter sw = new StreamWriter(stream, Encoding.UTF8))
            {
                // Serialization runs after the file has been opened and truncated, so if it
                // throws, the file is left empty.
                await sw.WriteAsync(JsonConvert.SerializeObject(results, new JsonSerializerSettings{Formatting = Formatting.Indented}));
            }
        }
    }
}
