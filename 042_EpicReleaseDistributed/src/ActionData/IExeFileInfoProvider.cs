using System.Collections.Generic;
using Epic.Release.IO;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.ActionData
{
    public interface IExeFileInfoProvider
    {
        /// <summary>
        /// Gets the file info to run
        /// </summary>
        IFileInfo GetFileInfo();

        /// <summary>
        /// Gets a list of all exe args
        /// </summary>
        /// <returns>A list of all exe args</returns>
        IReadOnlyList<string> GetAllParameters();

        /// <summary>
        /// Gets a list of the success status codes, i.e. 0, 1605
        /// </summary>
        IReadOnlyList<int> SuccessStatusCodes { get; }

        /// <summary>
        /// A mapping of the Exit Code to a <see cref="DistributedActionStatus"/>  
        /// </summary>
        IReadOnlyDictionary<int, DistributedActionStatus> StatusCodeToStatusMapping { get; }
    }
}
