using System;

namespace Epic.Release.Diagnostics
{
    public interface IPerformanceCounterDefinition
    {
        string CategoryName { get; }

        string CounterName { get; }

        string InstanceName { get; }
    }

    /// <summary>
    /// Names one counter (and instance) to read. Equal when all three names are equal, ignoring case
    /// as Windows does.
    /// </summary>
    public class PerformanceCounterDefinition : IPerformanceCounterDefinition, IEquatable<PerformanceCounterDefinition>
    {
        public PerformanceCounterDefinition(string categoryName, string counterName, string instanceName)
        {
            CategoryName = categoryName;
            CounterName  = counterName;
            InstanceName = instanceName;
        }

        public string CategoryName { get; }

        public string CounterName { get; }

        public string InstanceName { get; }

        public bool Equals(PerformanceCounterDefinition other)
        {
            return (other != null)
                && String.Equals(CategoryName, other.CategoryName, StringComparison.OrdinalIgnoreCase)
                && String.Equals(CounterName, other.CounterName, StringComparison.OrdinalIgnoreCase)
                && String.Equals(InstanceName ?? String.Empty, other.InstanceName ?? String.Empty, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PerformanceCounterDefinition);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(CategoryName ?? String.Empty) ^ StringComparer.OrdinalIgnoreCase.GetHashCode(CounterName ?? String.Empty);
        }
    }
}
