/*
 * Validates one IIS application in four steps, run in order. First, the World Wide Web Publishing
 * Service (W3SVC) exists. Second, the application exists in its website. Third, the service is
 * running. Fourth, the application's pool is in the configured state. Each step runs its query
 * through OperationWrapper, logs a knowledge base entry on failure, stores a ValidationResult and
 * stops the chain; a Valid result is stored only when all four pass. IisApplicationDefinition and
 * IisApplicationValidationConfiguration carry the inputs.
 */
using System;
using System.ServiceProcess;
using Epic.Release.Diagnostics;
using Epic.Release.Threading;
using Epic.Release.Validation.Service;
using Microsoft.Web.Administration;

namespace Epic.Release.Validation.Web
{
    public class IisApplicationValidation : ValidationBase
    {
        /// <summary>
        /// Assigned by whichever step ends Validate. Every path through Validate assigns it before
        /// it is returned, so a result from an earlier call is never returned unchanged.
        /// </summary>
        private ValidationResult                         _result;
        /// <summary>
        /// Built once from TreatApplicationPoolNotInExpectedStateAsWarning. Only the
        /// service-running and pool-state steps use it; the two existence steps always report
        /// Error.
        /// </summary>
        private ValidationStatusMessageContext           _appPoolStatusCheckContext;

        private const string                             WwwPublishingServiceName = "W3SVC";
        private readonly IWindowsServiceEvaluator        _wwwPublishingServiceEvaluator;
        private readonly IIisApplicationEvaluator        _iisAppEvaluator;

        /// <summary>
        /// Public entry point that builds the real evaluators. MakeAppEvaluator checks
        /// configuration for null itself, because constructor-initializer arguments are evaluated
        /// before the chained constructor's own null check runs.
        /// </summary>
        public IisApplicationValidation(IIisApplicationValidationConfiguration configuration) : this(
            configuration, MakeServiceEvaluator(), MakeAppEvaluator(configuration)){}

        private static IWindowsServiceEvaluator MakeServiceEvaluator()
        {
            return new WindowsServiceEvaluator(WwwPublishingServiceName);
        }

        private static IIisApplicationEvaluator MakeAppEvaluator(IIisApplicationValidationConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }

            return new IisApplicationEvaluator(configuration.ApplicationDefinition);
        }

        /// <summary>
        /// Takes both evaluators directly so other implementations can be supplied. All three
        /// arguments are required and are checked before the status context is built from the
        /// configuration.
        /// </summary>
        internal IisApplicationValidation(IIisApplicationValidationConfiguration configuration, 
            IWindowsServiceEvaluator wwwPublishingServiceEvaluator, IIisApplicationEvaluator iisAppEvaluator)
        {
            Configuration = configuration ?? throw new ArgumentNullException("configuration");
            _wwwPublishingServiceEvaluator = wwwPublishingServiceEvaluator ?? throw new ArgumentNullException("wwwPublishingServiceEvaluator");
            _iisAppEvaluator = iisAppEvaluator ?? throw new ArgumentNullException("iisAppEvaluator");

            _appPoolStatusCheckContext = new ValidationStatusMessageContext(this, Configuration.TreatApplicationPoolNotInExpectedStateAsWarning);
        }

        public override string CategoryName => "WebApp";

        public override string ItemName => WebValidationHelper.GetValidationItemName(
            Configuration.ApplicationDefinition.WebsiteName, Configuration.ApplicationDefinition.ApplicationPath);

        public IIisApplicationValidationConfiguration Configuration { get; }

        /// <summary>
        /// The &amp;&amp; chain short-circuits, so each check runs only after the earlier ones
        /// pass. For example, the pool state is never queried for a missing application, where
        /// GetAppPoolState would throw.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (IsIisInstalled() && DoesApplicationExist() && IsIisRunning() && IsApplicationPoolExpectedState())
            {
                SetSuccessResult();
            }

            return _result;
        }

        private bool IsIisInstalled()
        {
            // The existence query runs through OperationWrapper. A failed result carries the
            // exception in ExceptionThrown, and that exception is passed into the knowledge base
            // entry.
            OperationResult<bool> doesIisExist = CheckIfIisInstalled();
            if (!doesIisExist.Succeeded)
            {
                OnError(Knowledgebase.GetIisAppValW3SvcExistenceCheckError(doesIisExist.ExceptionThrown, this));
                _result = new ValidationResult(ValidationStatus.Error, 
                    "An error occurred when checking if the World Wide Web Publishing Service is installed.");

                return false;
            }

            // A successful query with a false Result means the service is absent. This is reported
            // separately from a query that failed.
            if (!doesIisExist.Result)
            {
                OnError(Knowledgebase.GetIisAppValW3SvcNotInstalled(this));
                _result = new ValidationResult(ValidationStatus.Error, "The World Wide Web Publishing Service is not installed.");
                return false;
            }

            OnVerbose("The World Wide Web Publishing Service is installed.");
            return true;
        }

        private OperationResult<bool> CheckIfIisInstalled()
        {
            return OperationWrapper.RunOperation(_wwwPublishingServiceEvaluator.DoesServiceExist);
        }

        private bool DoesApplicationExist()
        {
            OperationResult<bool> doesAppExist = CheckIfAppExists();
            if (!doesAppExist.Succeeded)
            {
                OnError(Knowledgebase.GetIisAppValAppExistenceCheckError(doesAppExist.ExceptionThrown, this));

                _result = new ValidationResult(ValidationStatus.Error, "An error occurred when checking whether application " +
                    Configuration.ApplicationDefinition.ApplicationPath + " exists in website " +
                    Configuration.ApplicationDefinition.WebsiteName + ".");

                return false;
            }

            if (!doesAppExist.Result)
            {
                OnError(Knowledgebase.GetIisAppValAppDoesNotExist(this));
                // WebsiteName and ApplicationPath are joined with no separator. For example,
                // "Default Web Site" and "/shop" give "IIS application Default Web Site/shop does
                // not exist."
                _result = new ValidationResult(ValidationStatus.Error, "IIS application " +
                    Configuration.ApplicationDefinition.WebsiteName + Configuration.ApplicationDefinition.ApplicationPath +
                    " does not exist.");

                return false;
            }

            OnVerbose("IIS application " + Configuration.ApplicationDefinition.ApplicationPath + " exists in website " +
                Configuration.ApplicationDefinition.WebsiteName);

            return true;
        }

        private OperationResult<bool> CheckIfAppExists()
        {
            return OperationWrapper.RunOperation(_iisAppEvaluator.DoesApplicationExist);
        }

        /// <summary>
        /// Both failures here go through the status context. With
        /// TreatApplicationPoolNotInExpectedStateAsWarning set, a failed query and any status other
        /// than Running (such as Stopped or StartPending) produce Warning instead of Error.
        /// </summary>
        private bool IsIisRunning()
        {
            OperationResult<ServiceControllerStatus> status = CheckIfIisRunning();
            if (!status.Succeeded)
            {
                // Only the Message of the knowledge base entry is logged, because the status
                // context decides whether it is logged as an error or a warning.
                _appPoolStatusCheckContext.LogErrorOrWarning(Knowledgebase.GetIisAppValW3SvcRunningCheckError(status.ExceptionThrown, this).Message);
                _result = new ValidationResult(_appPoolStatusCheckContext.GetErrorOrWarningStatus(),
                    "An error occurred when checking if the World Wide Web Publishing Service is running.");

                return false;
            }

            if (status.Result != ServiceControllerStatus.Running)
            {
                _appPoolStatusCheckContext.LogErrorOrWarning(Knowledgebase.GetIisAppValW3SvcNotRunning(this).Message);
                _result = new ValidationResult(_appPoolStatusCheckContext.GetErrorOrWarningStatus(), "The World Wide Web Publishing Service is not running.");
                return false;
            }

            OnVerbose("The World Wide Web Publishing Service is running.");
            return true;
        }

        private OperationResult<ServiceControllerStatus> CheckIfIisRunning()
        {
            return OperationWrapper.RunOperation(_wwwPublishingServiceEvaluator.GetServiceStatus);
        }

        private bool IsApplicationPoolExpectedState()
        {
            // GetAppPoolState throws when the application is missing. Here that can happen only if
            // the application disappeared after the existence step, and OperationWrapper turns it
            // into a failed result.
            OperationResult<ObjectState?> terminalStateOperation = CheckAppPoolState();
            if (!terminalStateOperation.Succeeded)
            {
                _appPoolStatusCheckContext.LogErrorOrWarning(Knowledgebase.GetIisAppValAppPoolStateCheckError(terminalStateOperation.ExceptionThrown, this).Message);

                _result = new ValidationResult(_appPoolStatusCheckContext.GetErrorOrWarningStatus(), 
                    "An error occurred when checking the state of the application pool for application " + Configuration.ApplicationDefinition.ApplicationPath + ".");

                return false;
            }

            ObjectState? appPoolTerminalState = terminalStateOperation.Result;
            // The nullable result is compared with a non-nullable expected state. A null state,
            // which the evaluator returns when the pool is not found, never equals it and is
            // reported as not expected.
            if (appPoolTerminalState != Configuration.ApplicationPoolExpectedState)
            {
                _appPoolStatusCheckContext.LogErrorOrWarning(Knowledgebase.GetIisAppValAppPoolNotExpectedState(this).Message);
                // The actual state is formatted as-is, so a null state leaves the last placeholder
                // empty, as in "It is ."
                _result = new ValidationResult(_appPoolStatusCheckContext.GetErrorOrWarningStatus(),
                    string.Format("The application pool state for IIS application {0} is not as expected {1}. It is {2}.", 
                        Configuration.ApplicationDefinition.ApplicationPath, Configuration.ApplicationPoolExpectedState, terminalStateOperation.Result));

                return false;
            }

            OnVerbose(string.Format("The application pool state for IIS application {0} is as expected {1}.", 
                Configuration.ApplicationDefinition.ApplicationPath, Configuration.ApplicationPoolExpectedState));
            return true;
        }

        private OperationResult<ObjectState?> CheckAppPoolState()
        {
            return OperationWrapper.RunOperation(_iisAppEvaluator.GetAppPoolState);
        }

        private void SetSuccessResult()
        {
            // Reached only after all four checks pass. The expected pool state appears in the
            // message, for example "IIS application /shop is in expected state Started."
            _result = new ValidationResult(ValidationStatus.Valid, string.Format("IIS application {0} is in expected state {1}.",
                Configuration.ApplicationDefinition.ApplicationPath, Configuration.ApplicationPoolExpectedState));
        }
    }

    /// <summary>
    /// Identifies an application by a non-blank website name and a non-empty path that always
    /// begins with "/".
    /// </summary>
    public class IisApplicationDefinition : IIisApplicationDefinition
    {
        public IisApplicationDefinition(string websiteName, string applicationPath)
        {
            if (string.IsNullOrWhiteSpace(websiteName))
            {
                throw new ArgumentNullException("websiteName");
            }

            if (string.IsNullOrEmpty(applicationPath))
            {
                throw new ArgumentNullException("applicationPath");
            }

            // The ordinal check makes "shop" and "/shop" identify the same application, since both
            // are stored as "/shop". A path already starting with "/" is kept unchanged.
            if (!applicationPath.StartsWith("/", StringComparison.Ordinal))
            {
                applicationPath = "/" + applicationPath;
            }

            WebsiteName     = websiteName;
            ApplicationPath = applicationPath;
        }

        public string WebsiteName { get; }
        public string ApplicationPath { get; }
    }

    public class IisApplicationValidationConfiguration : IIisApplicationValidationConfiguration
    {
        /// <summary>
        /// Started unless changed through the property. The setter keeps it at Started or Stopped.
        /// </summary>
        private ObjectState _applicationPoolExpectedState = ObjectState.Started;


        public IisApplicationValidationConfiguration(IIisApplicationDefinition applicationDefinition)
        {
            ApplicationDefinition = applicationDefinition ?? throw new ArgumentNullException("applicationDefinition");
        }

        public IIisApplicationDefinition ApplicationDefinition { get; }

        /// <summary>
        /// Defaults to false, so service-running and pool-state failures report Error unless this
        /// is set.
        /// </summary>
        public bool TreatApplicationPoolNotInExpectedStateAsWarning { get; set; }

        public ObjectState ApplicationPoolExpectedState
        {
            get { return _applicationPoolExpectedState; }
            set
            {
                // Transitional or unknown states such as Starting, Stopping or Unknown throw
                // ArgumentOutOfRangeException, and the previous value is kept.
                if (!IsRunningOrStopped(value))
                {
                    throw new ArgumentOutOfRangeException("value", value, 
                        "The expected state must be either Started or Stopped.");
                }

                _applicationPoolExpectedState = value;
            }
        }

        private static bool IsRunningOrStopped(ObjectState expectedState)
        {
            return expectedState == ObjectState.Started || expectedState == ObjectState.Stopped;
        }
    }
}
