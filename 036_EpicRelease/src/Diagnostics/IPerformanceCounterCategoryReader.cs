namespace Epic.Release.Diagnostics
{
    public interface IPerformanceCounterCategoryReader : IAutomationObservable
    {
        bool CategoryExistsAndContainsAllExpectedCounters();
    }
}
