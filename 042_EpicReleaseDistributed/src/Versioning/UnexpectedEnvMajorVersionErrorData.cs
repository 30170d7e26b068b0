/*
 * Error-level knowledgebase data for a CheckEnvironmentMajorVersionOperation when an environment
 * reports a different major version than expected; the message names the environment and both
 * versions, each rendered through ToDescription.
 */
using Epic.Release.Versioning;
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Extensions;

namespace Epic.Release.Distributed.Versioning
{
    internal class UnexpectedEnvMajorVersionErrorData : KnowledgebaseErrorData
    {
        public UnexpectedEnvMajorVersionErrorData(string environmentName, MajorVersion actualVersion, MajorVersion expectedVersion, CheckEnvironmentMajorVersionOperation target)
            : base(new ApplicationException($"The major version of the environment {environmentName} is {actualVersion.ToDescription()}, but is expected to be {expectedVersion.ToDescription()}."),
                "45360",
                "UnexpectedEnvMajorVersionError",
                ErrorDataType.Error,
                target)
        {

        }
    }
}
