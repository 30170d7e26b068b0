/*
 * Immutable record of one check made by FileLocator: the full path tried and whether a file
 * existed there when it was checked.
 */
namespace DorroRio.Communication.Configuration
{
    internal class FileSearchResult
    {
        private string _filePath;
        private bool _wasFound;

        public FileSearchResult(string filePath, bool wasFound)
        {
            _filePath = filePath;
            _wasFound = wasFound;
        }

        public string File { get { return _filePath; } }
        public bool WasFound { get { return _wasFound; } }
    }
}
