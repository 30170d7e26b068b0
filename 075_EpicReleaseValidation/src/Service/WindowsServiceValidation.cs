/*
 * Checks that a named Windows service is installed and in the expected state. Validate first
 * confirms the service exists and then compares its status, and each step goes through
 * OperationWrapper so thrown exceptions become failed checks. A failed scan or a missing service
 * is always reported as an error. A failed status read or an unexpected status is an error or a
 * warning, depending on TreatUnexpectedStatusAsWarning. The step that fails stores its result in
 * _result and stops the chain, and only when both steps pass is a Valid result stored.
 */
namespace Epic.Release.Validation.Service
{
  using System;
  using System.ServiceProcess;
  using Diagnostics;
  using IO;

  public class WindowsServiceValidation : ValidationBase
  {
    private readonly IWindowsServiceEvaluator _serviceEvaluator;

    /// <summary>
    /// Overwritten by whichever step decides the outcome, so it holds the most recent call's
    /// result.
    /// </summary>
    private ValidationResult _result;

    /// <summary>
    /// The public constructor builds an evaluator for the real machine; the internal constructor
    /// below accepts any evaluator.
    /// </summary>
    public WindowsServiceValidation(IWindowsServiceValidationConfiguration configuration)
      : this(configuration, MakeServiceEvaluator(configuration)) { }

    private static IWindowsServiceEvaluator MakeServiceEvaluator(
      IWindowsServiceValidationConfiguration configuration)
    {
      if (configuration == null) { throw new ArgumentNullException(nameof(configuration)); }
      return new WindowsServiceEvaluator(configuration.ServiceName);
    }

    public override string CategoryName => "Service";

    public override string ItemName => Configuration.ServiceName;

    internal WindowsServiceValidation(
      IWindowsServiceValidationConfiguration configuration, IWindowsServiceEvaluator serviceEvaluator)
    {
      if (configuration == null) { throw new ArgumentNullException(nameof(configuration)); }
      if (serviceEvaluator == null) { throw new ArgumentNullException(nameof(serviceEvaluator)); }
      Configuration = configuration;
      _serviceEvaluator = serviceEvaluator;
    }

    public IWindowsServiceValidationConfiguration Configuration { get; }

    public override ValidationResult Validate()
    {
      // Because && short-circuits, the status is read only for a service that exists, which avoids
      // the exception that reading it for a missing service would raise.
      if (IsServicePresent() && DoesServiceHaveExpectedStatus())
      {
        SetSuccessResult();
      }

      return _result;
    }

    private bool IsServicePresent()
    {
      var serviceExistsCheck = CheckForService();

      // The service scan itself threw; the exception is passed on to the knowledge base entry.
      if (!serviceExistsCheck.Succeeded)
      {
        OnError(Knowledgebase.GetWinSrvValErrorCheckingForService(serviceExistsCheck.ExceptionThrown, this));

        // Existence failures ignore the warning flag, so a missing or unscannable service is
        // always an Error.
        _result = new ValidationResult(ValidationStatus.Error, 
          $"An error occurred when scanning for service {Configuration.ServiceName}.");
        return false;
      }

      if (!serviceExistsCheck.Result)
      {
        OnError(Knowledgebase.GetWinSrvValServiceDoesNotExist(this));

        _result = new ValidationResult(ValidationStatus.Error,
          $"Service '{Configuration.ServiceName}' does not exist on the machine.");
        return false;
      }

      OnVerbose($"Service '{Configuration.ServiceName}' exists on the machine.");
      return true;
    }

    private OperationResult<bool> CheckForService()
    {
      return OperationWrapper.RunOperation(_serviceEvaluator.DoesServiceExist);
    }

    private bool DoesServiceHaveExpectedStatus()
    {
      // The warning flag applies only to the status step below.
      var statusMessageContext = new ValidationStatusMessageContext(this, Configuration.TreatUnexpectedStatusAsWarning);

      var checkServiceStatus = CheckServiceStatus();

      if (!checkServiceStatus.Succeeded)
      {
        statusMessageContext.LogErrorOrWarning(Knowledgebase.GetWinSrvValErrorCheckingServiceStatus(checkServiceStatus.ExceptionThrown, this).Message);

        _result = new ValidationResult(statusMessageContext.GetErrorOrWarningStatus(),
          $"An error occurred when checking the status of service {Configuration.ServiceName}.");
        return false;
      }

      // For example, with Running expected and StopPending found, the message reads "Service 'X'
      // has status 'StopPending' when 'Running' was expected."
      if (Configuration.ExpectedStatus != checkServiceStatus.Result)
      {
        statusMessageContext.LogErrorOrWarning(Knowledgebase.GetWinSrvValServiceInUnexpectedStatus(checkServiceStatus.Result, this).Message);

        _result = new ValidationResult(statusMessageContext.GetErrorOrWarningStatus(),
          $"Service '{Configuration.ServiceName}' has status '{checkServiceStatus.Result}' when '{Configuration.ExpectedStatus}' was expected.");
        return false;
      }

      OnVerbose($"Service '{Configuration.ServiceName}' has the expected status of '{checkServiceStatus.Result}'.");
      return true;
    }

    private OperationResult<ServiceControllerStatus> CheckServiceStatus()
    {
      return OperationWrapper.RunOperation(_serviceEvaluator.GetServiceStatus);
    }

    private void SetSuccessResult()
    {
      // By this point the actual status equals the configured one, so the expected status is used
      // in the message.
      _result = new ValidationResult(ValidationStatus.Valid,
        $"Service '{Configuration.ServiceName}' has status '{Configuration.ExpectedStatus}'.");
    }
  }
}
