using Epic.Release.Deployment.Actions;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// the specific data to locate
/// </summary>
/// <inheritdoc />
public class RegistryRelativePathLocator : LocatorBase<RegistryRelativePathLocatorOperationFactory, RegistryRelativePathLocatorOperationInput>
{
}
