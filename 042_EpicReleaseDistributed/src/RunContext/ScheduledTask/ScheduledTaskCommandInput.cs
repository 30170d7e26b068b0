/*
 * Carries the task name and verb flag for a ScheduledTaskCommand. A null, empty or whitespace-only
 * name throws ArgumentNullException.
 */
using System;
using Epic.Release.Execution;

namespace Epic.Release.Distributed.RunContext.ScheduledTask
{
    class ScheduledTaskCommandInput : IScheduledTaskCommandInput
    {
        public ScheduledTaskCommandInput(string taskName, ScheduledTaskFlags flag)
        {
            if (string.IsNullOrWhiteSpace(taskName))
            {
                throw new ArgumentNullException(nameof(taskName));
            }
            TaskName = taskName;
            Flag = flag;
        }

        public string TaskName { get; }

        public ScheduledTaskFlags Flag { get; }
    }
}
