using System.Collections.Generic;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Data class that is to contain information about the Exe to execute.
    /// </summary>
    public class LocalExeInfo : ILocalExeInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalExeInfo" /> class.
        /// </summary>
        public LocalExeInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalExeInfo" /> class.
        /// !!WARNING!! Shallow Copy
        /// </summary>
        /// <param name="configuration">The configuration to copy.</param>
        public LocalExeInfo(ILocalExeInfo configuration)
        {
            // References are copied, not contents. The argument collections and status maps stay
            // shared with the source, so changes to a mutable backing collection show in both. A
            // null configuration throws NullReferenceException here.
            FilePath = configuration.FilePath;
            FileName = configuration.FileName;
            StaticCommandArgs = configuration.StaticCommandArgs;
            DynamicCommandArgs = configuration.DynamicCommandArgs;
            // Exit codes found in neither SuccessStatusCodes nor StatusCodeToStatusMapping count
            // as Failed, per the property contract below.
            SuccessStatusCodes = configuration.SuccessStatusCodes;
            StatusCodeToStatusMapping = configuration.StatusCodeToStatusMapping;
        }

        /// <summary>
        /// The path to the file to run, should be an absolute path.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// The name of the file to run.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Command args that never change.
        /// </summary>
        public IReadOnlyCollection<string> StaticCommandArgs { get; set; }

        /// <summary>
        /// Command args that change based on something else.
        /// </summary>
        public IReadOnlyCollection<IDistributedFileInfo> DynamicCommandArgs { get; set; }

        /// <summary>
        /// Exit codes that indicate a success
        /// 0 indicates success for most Windows processes.
        /// </summary>
        /// <value>
        /// The success exit codes.
        /// </value>
        public IReadOnlyList<int> SuccessStatusCodes { get; set; }

        /// <summary>
        /// Map of status codes to <see cref="DistributedActionStatus"/>
        /// Status codes not in this map and not in SuccessStatusCodes will be
        /// considered <see cref="DistributedActionStatus.Error"/>
        /// </summary>
        /// <value>
        /// The status code to status mapping.
        /// </value>
        public IReadOnlyDictionary<int, DistributedActionStatus> StatusCodeToStatusMapping { get; set; }
    }
}
