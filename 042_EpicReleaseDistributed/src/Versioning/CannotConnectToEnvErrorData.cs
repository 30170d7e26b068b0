/*
 * Warning-level knowledgebase data for a CheckEnvironmentMajorVersionOperation when the version
 * response has no usable major version for an environment; the message names the environment by
 * its display name.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Versioning
{
    internal class CannotConnectToEnvErrorData : KnowledgebaseErrorData
    {
        public CannotConnectToEnvErrorData(string environmentName, CheckEnvironmentMajorVersionOperation target)
            : base(new ApplicationException($"The Kuiper server did not return a major version response for environment {environmentName}. Check that the environment is up and test the connection on the Kuiper Environments page."),
                "45359",
                "CannotConnectToEnvError",
                ErrorDataType.Warning,
                target)
        {
            
        }
    }
}
