using System.Diagnostics;

namespace Epic.Release.Diagnostics
{
    public interface IPerformanceCounterFactory
    {
        bool CategoryExists(string categoryName);

        bool CounterExists(string counterName, string categoryName);

        bool InstanceExists(string instanceName, string categoryName);

        IPerformanceCounterReader OpenReadOnly(IPerformanceCounterDefinition definition);
    }

    /// <summary>
    /// Opens this machine's performance counters.
    /// </summary>
    public class SystemPerformanceCounterFactory : IPerformanceCounterFactory
    {
        public bool CategoryExists(string categoryName) => PerformanceCounterCategory.Exists(categoryName);

        public bool CounterExists(string counterName, string categoryName) => PerformanceCounterCategory.CounterExists(counterName, categoryName);

        public bool InstanceExists(string instanceName, string categoryName) => PerformanceCounterCategory.InstanceExists(instanceName, categoryName);

        public IPerformanceCounterReader OpenReadOnly(IPerformanceCounterDefinition definition)
        {
            return new PerformanceCounterAdapter(new PerformanceCounter(definition.CategoryName, definition.CounterName, definition.InstanceName ?? string.Empty, true));
        }
    }
}
