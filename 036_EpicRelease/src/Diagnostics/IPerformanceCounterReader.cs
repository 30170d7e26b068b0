using System;
using System.Diagnostics;

namespace Epic.Release.Diagnostics
{
    public interface IPerformanceCounterReader : IDisposable
    {
        string CategoryName { get; }

        string CounterName { get; }

        string InstanceName { get; }

        long RawValue { get; }

        PerformanceCounterType CounterType { get; }

        float NextValue();
    }
}
