using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// Base for creating locators
/// </summary>
/// <typeparam name="TFactory">Type of the action factory</typeparam>
/// <typeparam name="TConfiguration">Configuration type for the action factory</typeparam>
public abstract class LocatorBase<TFactory, TConfiguration> : DynamicActionBase<TFactory, TConfiguration, string>
    where TFactory : ObservableOperationFactoryBase<TConfiguration, string>
{
}
