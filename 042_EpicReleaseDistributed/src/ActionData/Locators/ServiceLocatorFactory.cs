using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.Release.Distributed.ActionData.Locators;

public class ServiceLocatorFactory : ObservableOperationFactoryBase<ServiceLocatorInput, string>
{
    protected override IObservableOperation<string> Create(ServiceLocatorInput configuration)
    {
        return new ServiceLocatorAction(configuration, new ExtendedServiceController(configuration.ServiceName));
    }
}
