using System.Collections.Generic;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.IO;
using Epic.Release.Security;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Container object for an executable downloaded to a client workstation and associated metadata which must be obtained by examining the exectuable.
    /// </summary>
    public class DownloadedExeInfo : IDownloadedExeInfo
    {
        /// <summary>
        /// The fully-qualified name of a file which contains all or part of the expected executable.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// A list of string-based arguments to be passed to the executable when it is started.
        /// </summary>
        public IReadOnlyCollection<string> StaticCommandArgs { get; set; }

        /// <summary>
        /// A list of file-based arguments to be passed to the executable when it is started.
        /// </summary>
        public IReadOnlyCollection<IDistributedFileInfo> DynamicCommandArgs { get; set; }

        /// <summary>
        /// The hexadecimal string representation of the hash of the file content of all or part of the executable.
        /// </summary>
        public string FileHash { get; set; }

        /// <summary>
        /// The type of hash of the file to which the <see cref="FileHash"/> corresponds.
        /// </summary>
        public HashAlgorithmType HashAlgorithm { get; set; }

        /// <summary>
        /// A list of status codes recognized by this product to correspond to a successful exit from the executable.
        /// </summary>
        public IReadOnlyList<int> SuccessStatusCodes { get; set; }

        /// <summary>
        /// A mapping of the status codes recognized by this product to their <see cref="DistributedActionStatus"/> counterparts.
        /// </summary>
        public IReadOnlyDictionary<int, DistributedActionStatus> StatusCodeToStatusMapping { get; set; }

    }
}
