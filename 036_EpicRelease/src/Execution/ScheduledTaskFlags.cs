namespace Epic.Release.Execution
{
    /// <summary>
    /// The SCHTASKS operations and options the scheduled-task commands write, each as "/" and its name.
    /// </summary>
    public enum ScheduledTaskFlags
    {
        Create,
        Delete,
        Query,
        Change,
        TaskName,
        Xml,
        Force,
        Enable,
        Disable,
        StartDate,
        StartTime
    }
}
