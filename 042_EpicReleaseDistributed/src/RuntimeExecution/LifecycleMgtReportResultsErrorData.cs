using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Executers;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// The lifecycle management executor could not report its results to the server.
    /// </summary>
    internal class LifecycleMgtReportResultsErrorData : ErrorData
    {
        public LifecycleMgtReportResultsErrorData(Exception innerException, object target)
            : base(new ExecuterException($"An error occurred reporting the lifecycle management results to the server: {innerException.Message}", innerException),
                "LifecycleMgtReportResultsError", ErrorDataType.Unknown, target)
        {
        }
    }
}
