using System;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// The Windows service whose executable's folder a <see cref="ServiceLocator"/> finds, and the path under it.
/// </summary>
[Serializable]
public class ServiceLocatorInput
{
    public string ServiceName { get; set; }

    public string RelativePath { get; set; }
}
