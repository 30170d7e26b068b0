using System.Collections.Generic;
using Epic.Release.Distributed.IO;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.ActionData
{
    public interface IExeInfo
    {
        /// <summary>
        /// Gets the install exe name
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Command args that do not need to be updated prior to install
        /// </summary>
        IReadOnlyCollection<string> StaticCommandArgs { get; }

        /// <summary>
        /// Command args that need to be updated prior to install
        /// </summary>
        IReadOnlyCollection<IDistributedFileInfo> DynamicCommandArgs { get; }

        /// <summary>
        /// Gets an object containing a list of the success status codes,
        /// i.e. 0, 1605
        /// </summary>
        IReadOnlyList<int> SuccessStatusCodes { get; }

        /// <summary>
        /// An object containing the mapping of the various status codes we can get back from the executable
        /// </summary>
        IReadOnlyDictionary<int, DistributedActionStatus> StatusCodeToStatusMapping { get; }

    }
}
