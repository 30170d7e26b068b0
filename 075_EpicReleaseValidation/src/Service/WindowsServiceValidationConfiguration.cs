/*
 * Holds the service name, the expected state and the severity flag for a service check. The name
 * must be non-empty, and the expected state defaults to Running. Only Running or Stopped are
 * accepted as expected states, so transitional or paused states cannot be targeted.
 */
namespace Epic.Release.Validation.Service
{
  using System;
  using System.ServiceProcess;

  public class WindowsServiceValidationConfiguration : IWindowsServiceValidationConfiguration
  {
    /// <summary>
    /// A configuration that never sets ExpectedStatus checks that the service is running.
    /// </summary>
    private ServiceControllerStatus _expectedStatus = ServiceControllerStatus.Running;

    public WindowsServiceValidationConfiguration(string serviceName)
    {
      if (string.IsNullOrEmpty(serviceName)) { throw new ArgumentNullException(nameof(serviceName)); }
      ServiceName = serviceName;
    }

    public string ServiceName { get; }
    public ServiceControllerStatus ExpectedStatus
    {
      get
      {
        return _expectedStatus;
      }

      set
      {
        // For example, setting Paused throws ArgumentOutOfRangeException and leaves the previous
        // value in place.
        if (!IsRunningOrStopped(value))
        {
          throw new ArgumentOutOfRangeException(nameof(value), value, "The expected status must be either Running or Stopped.");
        }

        _expectedStatus = value;
      }
    }

    private static bool IsRunningOrStopped(ServiceControllerStatus value)
    {
      return value == ServiceControllerStatus.Running || value == ServiceControllerStatus.Stopped;
    }

    /// <summary>
    /// Defaults to false, so status mismatches are errors unless this is set.
    /// </summary>
    public bool TreatUnexpectedStatusAsWarning { get; set; }
  }
}
