namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// <para>Results from a FileLocator search. If the search failed to find the file, the List of these results is appended to the Exception.</para>
    /// </summary>
    internal class FileSearchResult
    {
        private readonly string _filePath;
        private readonly bool _wasFound;

        /// <summary>
        /// Immutable record of one probe. WasFound is the File.Exists result at the moment of
        /// probing.
        /// </summary>
        public FileSearchResult(string filePath, bool wasFound)
        {
            _filePath = filePath;
            _wasFound = wasFound;
        }

        public string File
        {
            get
            {
                return _filePath; }
        }

        public bool WasFound
        {
            get
            {
                return _wasFound;
            }
        }
    }
}
