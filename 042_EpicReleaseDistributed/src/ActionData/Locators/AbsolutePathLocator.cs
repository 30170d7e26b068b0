using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// The Locator returns the absolute location of the given input path.
/// It can be used to check existence and basic file path formatting.
/// </summary>
public class AbsolutePathLocator : LocatorBase<AbsolutePathFactory, AbsolutePathInput>
{
}
