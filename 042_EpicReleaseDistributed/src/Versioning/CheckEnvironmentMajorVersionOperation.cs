/*
 * Compares the major version each configured environment is running with the version it is
 * expected to run. ExecuteAsync sends one request carrying all configured environment IDs, then
 * walks the same configuration entries and reports each environment as unreachable, mismatched or
 * matching.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.Extensions;
using Epic.Release.Versioning;

namespace Epic.Release.Distributed.Versioning
{
    internal class CheckEnvironmentMajorVersionOperation : AsyncObservableOperationBase
    {
        private readonly ICheckEnvironmentMajorVersionConfiguration _configuration;
        private readonly IWebRequestRunner _webRequestRunner;

        public CheckEnvironmentMajorVersionOperation(ICheckEnvironmentMajorVersionConfiguration configuration, IWebRequestRunner webRequestRunner)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            _webRequestRunner = webRequestRunner ?? throw new ArgumentNullException(nameof(webRequestRunner));
        }

        public override async Task ExecuteAsync()
        {
            var environmentIds = _configuration.ExpectedEnvironmentMajorVersions.Select(e => e.EnvironmentId).ToArray();
            var environmentMajorVersionResponse = await _webRequestRunner.ExecuteWebRequestAsync<GetEnvironmentVersionResponse>(new GetEnvironmentVersionRequest(environmentIds));

            foreach (var expectedEnvMajorVersion in _configuration.ExpectedEnvironmentMajorVersions)
            {
                // A missing map entry and a value of MajorVersion.None are treated alike: both
                // report the environment as unreachable rather than mismatched, through
                // warning-level data.
                if (!environmentMajorVersionResponse.EnvironmentToMajorVersionMap.TryGetValue(expectedEnvMajorVersion.EnvironmentId, out var actualMajorVersion) ||
                    actualMajorVersion == MajorVersion.None)
                {
                    OnError(new CannotConnectToEnvErrorData(expectedEnvMajorVersion.EnvironmentName, this));
                }
                else if (actualMajorVersion != expectedEnvMajorVersion.ExpectedVersion)
                {
                    // Reached only when a real version came back. For example, if environment 5 is
                    // expected at one version and the map returns a different, non-None version
                    // for 5, this error names both versions.
                    OnError(new UnexpectedEnvMajorVersionErrorData(expectedEnvMajorVersion.EnvironmentName, actualMajorVersion, expectedEnvMajorVersion.ExpectedVersion, this));
                }
                else
                {
                    // Matching environments are only logged at verbose level.
                    OnVerbose($"Environment {expectedEnvMajorVersion.EnvironmentName} is running on the expected major version, {expectedEnvMajorVersion.ExpectedVersion.ToDescription()}.");
                }
            }
        }
    }
}
