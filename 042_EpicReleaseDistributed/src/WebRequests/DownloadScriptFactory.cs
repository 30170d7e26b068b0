/*
 * Creates DownloadScript requests behind IDownloadScriptFactory, so callers depend only on the
 * interface; all argument checks happen in the DownloadScript constructor.
 */
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    public class DownloadScriptFactory : IDownloadScriptFactory
    {
        public IDownloadRequest GetDownloadScript(int moduleId, long? jobId, string filePath, string scriptName, CancellationToken cancellationToken)
        {
            return new DownloadScript(moduleId, jobId, filePath, scriptName, cancellationToken);
        }
    }
}
