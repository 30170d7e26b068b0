/*
 * Holds a distributed service controller and a scheduled task controller as settable properties
 * behind IRunContextControllers.
 */
using Epic.Release.Distributed.RunContext.ScheduledTask;
using Epic.Release.Distributed.RunContext.Service;

namespace Epic.Release.Distributed.RunContext
{
    public class RunContextControllers : IRunContextControllers
    {
        public IDistributedServiceController ServiceController { get; set; }

        public IScheduledTaskController ScheduledTaskController { get; set; }
    }
}
