/*
 * Queries the local service control manager about one service name. The existence check lists
 * every installed service and compares names without regard to case. The status check opens a
 * ServiceController for that name and reads its Status.
 */
namespace Epic.Release.Validation.Service
{
  using System;
  using System.ServiceProcess;
  using Data;
  using System.Linq;

  internal class WindowsServiceEvaluator : IWindowsServiceEvaluator
  {
    private readonly string _serviceName;

    public WindowsServiceEvaluator(string serviceName)
    {
      // Both null and empty names are rejected with ArgumentNullException.
      if (string.IsNullOrEmpty(serviceName)) { throw new ArgumentNullException(nameof(serviceName)); }
      _serviceName = serviceName;
    }

    public bool DoesServiceExist()
    {
      // The controllers from GetServices are held in a DisposableCollection, so the using block
      // disposes it once the search is done.
      using (var serviceControllers = GetServiceControllers())
      {
        return serviceControllers.Any(
          controller => string.Equals(controller.ServiceName, _serviceName, StringComparison.OrdinalIgnoreCase));
      }
    }

    private static DisposableCollection<ServiceController> GetServiceControllers()
    {
      return new DisposableCollection<ServiceController>(ServiceController.GetServices());
    }

    public ServiceControllerStatus GetServiceStatus()
    {
      using (var serviceController = GetServiceController())
      {
        // Reading Status for a name with no installed service throws, which is why
        // WindowsServiceValidation confirms existence before calling this.
        return serviceController.Status;
      }
    }

    private ServiceController GetServiceController()
    {
      return new ServiceController(_serviceName);
    }
  }
}
