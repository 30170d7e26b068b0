using Epic.Release.Distributed.IO;
using Epic.Release.IO;
using Epic.Release.Security;
using System.Collections.Generic;
using System.Linq;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Helper class that performs all the IO actions for InstallExe
    /// </summary>
    internal interface IExeHelper: IAutomationObservable
    {
        /// <summary>
        /// Gets the local download location of the file based on the file name and file hash
        /// </summary>
        /// <param name="fileName">Name of the file</param>
        /// <param name="fileHash">File hash of the file</param>
        IFileInfo GetDownloadedFile(string fileName, string fileHash);

        /// <summary>
        /// Validates that the file hash exist. If file hash doesn't exist then it creates it
        /// </summary>
        /// <param name="fileInfo">File information of the file that you want to check</param> 
        /// <param name="hashInfo">Hash Value pair to validate against</param>
        void ValidateHash(IFileInfo fileInfo, HashAlgorithmValuePair hashInfo);

        /// <summary>
        /// Gets all parameters provided from the input and put it into one big collection. Invokes retrieving any file paths from the registry that had to be built by the server and returned to the client
        /// </summary>
        /// <param name="staticArguments">List of hardcoded strings to be passed as input to the executable</param>
        /// <param name="dynamicArguments">File paths pulled from the registry</param>
        IReadOnlyList<string> GetAllParameters(IReadOnlyCollection<string> staticArguments,
            IReadOnlyCollection<IDistributedFileInfo> dynamicArguments);
    }
}
