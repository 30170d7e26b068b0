/*
 * Groups the service controller and the scheduled task controller behind one interface for
 * run-context code.
 */
using Epic.Release.Distributed.RunContext.Service;
using Epic.Release.Distributed.RunContext.ScheduledTask;

namespace Epic.Release.Distributed.RunContext
{
    public interface IRunContextControllers
    {
        IDistributedServiceController ServiceController { get; }

        IScheduledTaskController ScheduledTaskController { get; }
    }
}
