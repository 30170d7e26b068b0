namespace Epic.Release.Validation.Service
{
  using System.ServiceProcess;

  /// <summary>
  /// Names the service to check, the state it should be in, and whether a state mismatch counts
  /// only as a warning.
  /// </summary>
  public interface IWindowsServiceValidationConfiguration
  {
    string ServiceName { get; }
    ServiceControllerStatus ExpectedStatus { get; }
    bool TreatUnexpectedStatusAsWarning { get; }
  }
}
