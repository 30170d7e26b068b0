using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// The Locator returns the program data path of the given input.
/// </summary>
public class ProgramDataLocator : LocatorBase<ProgramDataFactory, ProgramDataInput>
{
}
