/*
 * Warning-level knowledgebase data raised for a ServiceUsageMonitor when checking whether its
 * service is in use fails; it wraps the caught exception in an ApplicationException whose message
 * names the service and repeats the inner message.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    internal class CheckServiceInUseErrorData : KnowledgebaseErrorData
    {
        public CheckServiceInUseErrorData(Exception innerException, ServiceUsageMonitor target)
            : base(new ApplicationException($"An error occurred when attempting to determine whether service {target.ServiceName} is in use: {innerException.Message}", innerException),
                "42030",
                "SvcUsageMonitorError",
                ErrorDataType.Warning,
                target)
        {

        }
    }
}
