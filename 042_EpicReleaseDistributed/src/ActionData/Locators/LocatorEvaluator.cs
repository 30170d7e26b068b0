using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// Evaluates a locator to get the evaluated result
/// Overrides <see cref="DynamicEvaluator{T}"/>
/// </summary>
public class LocatorEvaluator : DynamicEvaluator<string>
{
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="data">data source used to execute the locator(s)</param>
    public LocatorEvaluator(DynamicData data) : base(data)
    {
    }
}
