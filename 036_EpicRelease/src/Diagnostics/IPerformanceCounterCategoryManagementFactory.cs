namespace Epic.Release.Diagnostics
{
    public interface IPerformanceCounterCategoryManagementFactory
    {
        IPerformanceCounterCategoryReader CreateReader(PerformanceCounterCategoryConfiguration configuration);
    }

    /// <summary>
    /// Reads the categories of this machine's performance counters.
    /// </summary>
    public class SystemPerformanceCounterCategoryManagementFactory : IPerformanceCounterCategoryManagementFactory
    {
        public IPerformanceCounterCategoryReader CreateReader(PerformanceCounterCategoryConfiguration configuration)
        {
            return new PerformanceCounterCategoryManager(configuration);
        }
    }
}
