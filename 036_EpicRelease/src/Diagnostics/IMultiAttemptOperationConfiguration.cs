using System;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// How often a MultiAttemptOperation tries, and how long it waits between tries.
    /// </summary>
    public interface IMultiAttemptOperationConfiguration
    {
        int MaximumAttempts { get; }

        TimeSpan DelayBetweenAttempts { get; }
    }
}
