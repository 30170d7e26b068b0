namespace Epic.Release.Validation.Service
{
  using System.ServiceProcess;

  /// <summary>
  /// Asks whether a named Windows service is installed and which state it is in.
  /// </summary>
  internal interface IWindowsServiceEvaluator
  {
    bool DoesServiceExist();
    ServiceControllerStatus GetServiceStatus();
  }
}
