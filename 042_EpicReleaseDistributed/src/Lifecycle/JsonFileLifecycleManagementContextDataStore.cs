using System;
using System.IO;
using System.Linq;
using System.Text;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Newtonsoft.Json;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// A data store for manipulating the cached <see cref="LifecycleManagementContext"/>. Each instance of this class
    /// controls exactly one cached context.
    /// </summary>
    public class JsonFileLifecycleManagementContextDataStore : AutomationObservableBase, ILifecycleManagementContextDataStore
    {
        private readonly IFileInfo _jsonFileInfo;
        private readonly JsonFileParser<LifecycleManagementContext> _jsonFileParser;
        private LifecycleManagementContext _lastContextRead;

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFileLifecycleManagementContextDataStore"/> class.
        /// </summary>
        /// <param name="jsonFileInfo">An all-purpose file handle.</param>
        public JsonFileLifecycleManagementContextDataStore(IFileInfo jsonFileInfo) : this(jsonFileInfo, new JsonFileParser<LifecycleManagementContext>(jsonFileInfo)) { }

        internal JsonFileLifecycleManagementContextDataStore(IFileInfo jsonFileInfo, JsonFileParser<LifecycleManagementContext> jsonFileParser)
        {
            _jsonFileInfo = jsonFileInfo ?? throw new ArgumentNullException(nameof(jsonFileInfo));
            _jsonFileParser = jsonFileParser ?? throw new ArgumentNullException(nameof(jsonFileParser));
        }

        /// <inheritdoc />
        public ILifecycleManagementContext Load()
        {
            // The factory supplies a new default context when the parser has to create one.
            var parsedJsonResult = _jsonFileParser.ParseOrCreateJson(() => new LifecycleManagementContext());
            // Parse errors are only surfaced as a single warning, and the parsed object is still
            // used and returned.
            if (parsedJsonResult.Errors.Any())
            {
                OnWarning(string.Join(Environment.NewLine, parsedJsonResult.Errors));
            }

            // Remembered so that Save can skip writing a context equal to the one loaded.
            _lastContextRead = parsedJsonResult.JsonObject;
            return _lastContextRead;
        }

        /// <inheritdoc />
        public void Save(ILifecycleManagementContext context)
        {
            // Before any Load, _lastContextRead is null, so every non-null context is written.
            // Save does not update this field, so repeated saves of a new context each write.
            if (Equals(_lastContextRead, context))
            {
                // No need to bother with I/O we don't need to do
                return;
            }

            // Serialized before the file is opened, so a serialization failure leaves the existing
            // file untouched.
            string serializedContext = JsonConvert.SerializeObject(context, new JsonSerializerSettings { Formatting = Formatting.Indented });
            using (Stream stream = _jsonFileInfo.Open(FileMode.Create, FileAccess.Write, FileShare.Read))
            using (StreamWriter sw = new StreamWriter(stream, Encoding.UTF8))
            {
                sw.Write(serializedContext);
            }
        }
    }
}
