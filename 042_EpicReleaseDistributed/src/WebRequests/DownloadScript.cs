/*
 * Builds the download request for a module's script; the module id, optional job id and force
 * context go into the request path. The target file path and script name are never sent and are
 * used only by ToString.
 */
using System;
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    public class DownloadScript : DownloadRequestBase
    {
        public const string ActionName = "downloadscript";

        private readonly int _moduleId;
        private readonly long? _jobId;
        private readonly string _filePath;
        private readonly string _scriptName;

        public DownloadScript(int moduleId, long? jobId, string filePath, string scriptName, CancellationToken cancellationToken)
            : base(
                actionName: ActionName,
                clientContext: ClientContextFactory.GetClientContext(),
                cancellationToken: cancellationToken)
        {
            // Unlike the other download requests, zero is accepted for both moduleId and jobId.
            // Only negative values throw, and a null jobId passes.
            if (moduleId < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(moduleId), "Must be positive");
            }

            if (jobId < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(jobId), "Must be positive");
            }

            // A name that is empty or only whitespace throws ArgumentNullException, even though it
            // is not null.
            if (string.IsNullOrWhiteSpace(scriptName))
            {
                throw new ArgumentNullException(nameof(scriptName));
            }

            _moduleId = moduleId;
            _jobId = jobId;
            // filePath may be empty, but not null.
            _filePath = filePath ?? throw new ArgumentNullException(nameof(filePath));
            _scriptName = scriptName;
        }

        public override string GetRequestParameterString()
        {
            // Module 3 with no job gives "3/-1/" followed by the InForceContext value.
            var parameters =
                _moduleId.ToString() 
                + '/' + (_jobId ?? -1) 
                + '/' + InForceContext();

            return parameters;
        }

        public override string ToString()
        {
            return $"Downloading script {_scriptName} to \"{_filePath}\"";
        }
    }
}
