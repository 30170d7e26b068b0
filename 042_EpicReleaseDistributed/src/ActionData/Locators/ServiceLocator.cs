namespace Epic.Release.Distributed.ActionData.Locators;

/// <inheritdoc />
public class ServiceLocator : LocatorBase<ServiceLocatorFactory, ServiceLocatorInput>
{
}
