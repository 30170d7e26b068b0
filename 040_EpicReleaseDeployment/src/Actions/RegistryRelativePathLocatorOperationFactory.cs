/*
 * Builds registry path locator operations from their input, handing each new operation its own new
 * RegistryKeyFactory to open keys with.
 */
namespace Epic.Release.Deployment.Actions
{
    using Epic.Release.Diagnostics;
    using Epic.Release.Windows;

    public class RegistryRelativePathLocatorOperationFactory
        : ObservableOperationFactoryBase<RegistryRelativePathLocatorOperationInput, string>
    {
        protected override IObservableOperation<string> Create(RegistryRelativePathLocatorOperationInput configuration)
        {
            return new RegistryRelativePathLocatorOperation(configuration, new RegistryKeyFactory());
        }
    }
}
