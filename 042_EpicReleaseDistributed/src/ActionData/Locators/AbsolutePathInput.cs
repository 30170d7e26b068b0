using System;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// Input for the <see cref="AbsolutePathLocator"/>.
/// </summary>
[Serializable]
public class AbsolutePathInput
{
    /// <summary>
    /// The input locator path
    /// </summary>
    public string LocatorResult { get; set; }

    /// <summary>
    /// A log message to include when using the result of the locator.
    /// </summary>
    public string LogMessage { get; set; }
}
