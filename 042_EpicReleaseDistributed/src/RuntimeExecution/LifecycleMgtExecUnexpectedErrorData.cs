using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Executers;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// An unexpected error ended a run of the lifecycle management executor.
    /// </summary>
    internal class LifecycleMgtExecUnexpectedErrorData : ErrorData
    {
        public LifecycleMgtExecUnexpectedErrorData(Exception innerException, object target)
            : base(new ExecuterException($"An unexpected error occurred managing the application lifecycle: {innerException.Message}", innerException),
                "LifecycleMgtExecUnexpectedError", ErrorDataType.Unknown, target)
        {
        }
    }
}
