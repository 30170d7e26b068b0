using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// The Locator returns the program files path of the given input.
/// </summary>
public class ProgramFilesLocator : LocatorBase<ProgramFilesFactory, ProgramFilesInput>
{
}
