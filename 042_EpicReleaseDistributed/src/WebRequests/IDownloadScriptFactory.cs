using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Defines an interface for a factory that creates <see cref="IDownloadRequest"/>
    /// instances which are used to download legacy scripts.
    /// </summary>
    public interface IDownloadScriptFactory
    {
        /// <summary>
        /// Gets a <see cref="IDownloadRequest"/> instance used to download scripts.
        /// </summary>
        /// <param name="moduleId">The module ID of the script to download.</param>
        /// <param name="jobId">An optional job ID.</param>
        /// <param name="filePath">The destination file path</param>
        /// <param name="scriptName"> The script name.</param>
        /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        /// <returns>An <see cref="IDownloadRequest"/> instance.</returns>
        IDownloadRequest GetDownloadScript(int moduleId, long? jobId, string filePath, string scriptName, CancellationToken cancellationToken = default);
    }
}
