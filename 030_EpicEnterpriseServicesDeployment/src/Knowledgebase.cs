/*
 * Builds the error records that the Interconnect and Stargate deployment code reports. Each method
 * wraps a fixed sentence, often ending with an inner exception's message, in an
 * ApplicationException. It then hands that exception to KnowledgebaseProviderBase with an id
 * string, a name and an ErrorDataType. Three methods build MessageEventArgs<ErrorData> via
 * MakeError; InterconnectPackage passes these to OnError from the catch blocks of its status,
 * install and uninstall steps, giving itself as target. Most others return ErrorData via
 * CreateErrorData, and one returns an exception for its caller to throw. Nothing is cached between
 * calls.
 */
using System;
using System.Diagnostics;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.IO;
using Epic.Release.Versioning;

namespace Epic.EnterpriseServices.Deployment
{
    /// <summary>
    /// Every id string passed to KnowledgebaseProviderBase appears only once in this class, so an
    /// id points back to the single method that built the error; a new method needs an id not yet
    /// used here.
    /// </summary>
    public static class Knowledgebase
    {
        #region from original InterconnectDeployment

        /// <summary>
        /// Called from InterconnectPackage.GetStatus's catch block. target is dereferenced without
        /// a null check inside GetVersionedErrorMessage, and innerException.Message is read
        /// directly, so both must be non-null.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedStatusError(Exception innerException,
            IEpicInstallable target)
        {
            string errorMessageSuffix = GetVersionedErrorMessage(target);

            // With no installer version the text reads 'An unexpected error occurred when checking
            // the status of the Interconnect application: <inner message>'; with one, the version
            // text follows 'application' after a single space. The caught exception stays
            // reachable as InnerException.
            var exception = new ApplicationException("An unexpected error occurred when checking the status"
                + $" of the Interconnect application{errorMessageSuffix}: {innerException.Message}", innerException);

            // MakeError returns MessageEventArgs<ErrorData>, the form InterconnectPackage hands
            // straight to OnError, whereas the helpers further down return bare ErrorData from
            // CreateErrorData.
            return KnowledgebaseProviderBase.MakeError(exception, "25201", "UnexpectedInterconnectStatusError",
                ErrorDataType.InterconnectUnexpectedStatusError, target);
        }

        /// <summary>
        /// Called from InterconnectPackage.InstallInternal's catch block. Unlike the status and
        /// uninstall variants, this one checks its arguments first, so a null argument raises
        /// ArgumentNullException here instead of failing later while the message is built.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedInterconnectInstallError(
            Exception innerException,
            IEpicInstallable target)
        {
            if (innerException == null)
                throw new ArgumentNullException("innerException");

            if (target == null)
                throw new ArgumentNullException("target");

            string errorMessageSuffix = GetVersionedErrorMessage(target);
            string message = "An unexpected error occurred during install setup for Interconnect application"
                             + $"{errorMessageSuffix}: {innerException.Message}";

            return KnowledgebaseProviderBase.MakeError(new ApplicationException(message, innerException),
                "25202", "UnexpectedInterconnectInstallError", ErrorDataType.InterconnectInstallFailure, target);
        }

        /// <summary>
        /// Called from InterconnectPackage.UninstallInternal's catch block. It shares the
        /// InterconnectInstallFailure type with the install variant but has its own id and name, so
        /// the two stay distinguishable.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedInterconnectUninstallError(
            Exception innerException,
            IEpicInstallable target)
        {
            string errorMessageSuffix = GetVersionedErrorMessage(target);

            return KnowledgebaseProviderBase.MakeError(
                new ApplicationException("An unexpected error occurred during uninstall setup"
                    + $" for Interconnect application{errorMessageSuffix}: {innerException.Message}", innerException),
                "25203",
                "UnexpectedInterconnectUninstallError",
                ErrorDataType.InterconnectInstallFailure,
                target);
        }

        /// <summary>
        /// Yields the text inserted right after 'Interconnect application' in the three messages
        /// above. The leading space is part of the result, so the empty case gives '...application:
        /// ' with no double space. InstallerVersion is cast to MinimalPackageVersion, so any other
        /// runtime type makes the cast throw InvalidCastException. For InterconnectPackage,
        /// InstallerVersion is null whenever MsiPack is null, which gives the empty suffix.
        /// </summary>
        private static string GetVersionedErrorMessage(IEpicInstallable target)
        {
            return target.InstallerVersion != null
                ? $" {new DisplayPackageVersion((MinimalPackageVersion)target.InstallerVersion)}"
                : string.Empty;
        }

        #endregion from original InterconnectDeployment

        /// <summary>
        /// This and the next three service and app pool helpers differ only in wording and id. All
        /// are classed TransientIssue and take no inner exception, so the name placed verbatim in
        /// the text is the only detail carried.
        /// </summary>
        internal static ErrorData GetUnableToEnsureServiceIsRunning(string serviceName, IAutomationObservable target)
        {
            ApplicationException exception = new ApplicationException("Unable to ensure service " + serviceName + " is in a running state");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25211", "UnableToEnsureServiceIsRunning", ErrorDataType.TransientIssue, target);
        }

        internal static ErrorData GetUnableToStartAppPool(string appPool, IAutomationObservable target)
        {
            ApplicationException exception = new ApplicationException("Failed to start IIS application pool " + appPool + ".");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25212", "UnableToStartAppPool", ErrorDataType.TransientIssue, target);
        }

        internal static ErrorData GetUnableToEnsureServiceIsStopped(string serviceName, IAutomationObservable target)
        {
            ApplicationException exception = new ApplicationException("Unable to ensure service " + serviceName + " is in a stopped state");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25213", "UnableToEnsureServiceIsStopped", ErrorDataType.TransientIssue, target);
        }

        internal static ErrorData GetUnableToStopAppPool(string appPool, IAutomationObservable target)
        {
            ApplicationException exception = new ApplicationException("Failed to stop IIS application pool " + appPool + ".");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25214", "UnableToStopAppPool", ErrorDataType.TransientIssue, target);
        }

        /// <summary>
        /// Returns an exception instead of error data, leaving the throw to the caller; SetErrorId
        /// tags it with its id first. process must be non-null because its name and Id are read.
        /// </summary>
        public static InvalidOperationException GetInterconnectProcessRunningException(
            string basePath,
            Process process,
            bool isStaging)
        {
            // isStaging inserts 'staging ' with its own trailing space. True gives '...running in
            // the staging instance folder <basePath>', false gives '...running in the instance
            // folder <basePath>'. The process name is shown with '.exe' appended.
            var exception = new InvalidOperationException(
                string.Format(
                    "An instance of {0}.exe (PID {1}) is running in the {2}instance folder {3}. " +
                    "This process must be closed before continuing.",
                    process.ProcessName,
                    process.Id,
                    isStaging ? "staging " : string.Empty,
                    basePath));

            return KnowledgebaseProviderBase.SetErrorId(exception, "25217");
        }

        /// <summary>
        /// Takes the concrete InterconnectPackage as target, unlike the IEpicInstallable methods
        /// above. The instance name is concatenated as given, so a null name leaves an empty gap in
        /// the text rather than throwing.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetInterconnectInstallFailure(Exception innerException, string instanceName, InterconnectPackage target)
        {
            var exception = new ApplicationException("An error occurred when installing or upgrading instance " + instanceName + ": " + innerException.Message, innerException);
            return KnowledgebaseProviderBase.MakeError(exception, "25224", "InterconnectInstallFailure", ErrorDataType.InterconnectInstallFailure, target);
        }

        /// <summary>
        /// target is typed object, so any caller can attach itself. The error is classed
        /// UnclassifiedError, not as an install failure.
        /// </summary>
        public static ErrorData GetUnexpectedInterconnectConfigurationError(Exception innerException, string instanceName, object target)
        {
            var exception = new ApplicationException("An unexpected error occurred when deploying Interconnect configuration to " + instanceName + ": " + innerException.Message, innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25225", "UnexpectedInterconnectConfigurationError", ErrorDataType.UnclassifiedError, target);
        }

        /// <summary>
        /// This and the machine-key set error below share the InterconnectInstallFailure type with
        /// distinct ids; only the leading phrase of the message differs.
        /// </summary>
        internal static ErrorData GetFailedToCreateWebConfigFileError(Exception innerException, object target)
        {
            var exception = new ApplicationException("An error occurred when creating web.config file: " + innerException.Message, innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25226", "FailedToCreateWebConfigFileError", ErrorDataType.InterconnectInstallFailure, target);
        }

        internal static ErrorData GetFailedToSetMachineKeysError(Exception innerException, object target)
        {
            var exception = new ApplicationException("An error occurred when setting up machine keys in web.config: " + innerException.Message, innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25227", "FailedToSetMachineKeysError", ErrorDataType.InterconnectInstallFailure, target);
        }

        /// <summary>
        /// No target exists at this point. The null is cast to IAutomationObservable so the
        /// argument has a definite type when the call is bound; no observable is attached to the
        /// error.
        /// </summary>
        internal static ErrorData GetFailedToGetMachineKeysError(Exception innerException)
        {
            ApplicationException exception = new ApplicationException("An error occurred when retrieving machine keys: " + innerException.Message, innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25230", "FailedToGetMachineKeysError", ErrorDataType.InterconnectInstallFailure, (IAutomationObservable)null);
        }

        internal static ErrorData GetStargateCmdletProcessingError(Exception innerException)
        {
            ApplicationException exception = new ApplicationException(
                "An error occurred when attempting to process the New-EcsmStargatePackage cmdlet: " + innerException.Message, 
                innerException);
            // Same null-target form as the machine-key retrieval error; a cmdlet processing
            // failure is classed TransientIssue.
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25231", "StargateCmdletProcessingError", ErrorDataType.TransientIssue, (IAutomationObservable)null);
        }

        /// <summary>
        /// The Stargate helpers from here through the staging-directory error take the
        /// StargatePackage itself as target, so the error is tied to that package.
        /// </summary>
        internal static ErrorData GetStargateGetStatusError(Exception innerException, StargatePackage stargatePackage)
        {
            ApplicationException exception = new ApplicationException(
                "An error occurred when attempting to get the Stargate installation status: " + innerException.Message,
                innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25232", "StargateGetStatusError", ErrorDataType.TransientIssue, stargatePackage);
        }

        /// <summary>
        /// Carries no inner exception and no instance names; only the fixed text and the id
        /// identify it.
        /// </summary>
        internal static ErrorData GetStargateNotAllInstancesFoundError(StargatePackage stargatePackage)
        {
            ApplicationException exception = new ApplicationException(
                "Could not find all instances specified");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25233", "StargateCouldNotFindAllInstancesError", ErrorDataType.GenericConfigurationError, stargatePackage);
        }

        internal static ErrorData GetStargateCouldNotFindStagingStargateVersionCheckerError(string path, StargatePackage stargatePackage)
        {
            ApplicationException exception = new ApplicationException(
                "Could not find the staging Stargate version checker at '" + path + "'");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25234", "StargateCouldNotFindStagingStargateVersionCheckerError", ErrorDataType.FileNotFound, stargatePackage);
        }

        internal static ErrorData GetStargateInstallError(Exception innerException, StargatePackage stargatePackage)
        {
            ApplicationException exception = new ApplicationException(
                "An error occurred when attempting to install Stargate: " + innerException.Message,
                innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25235", "StargateInstallError", ErrorDataType.TransientIssue, stargatePackage);
        }

        /// <summary>
        /// Directory create, clear and copy failures are classed UserIsofficeNeeded rather than
        /// TransientIssue. They carry no inner exception, so only the path, if any, reaches the
        /// text.
        /// </summary>
        internal static ErrorData GetStargateCreateStagingDirectoryError(StargatePackage stargatePackage)
        {
            ApplicationException exception = new ApplicationException(
                "An error occurred when attempting to create the Stargate directory");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25236", "StargateCreateStagingDirectoryError", ErrorDataType.UserIsofficeNeeded, stargatePackage);
        }

        internal static ErrorData GetStargateClearInstanceDirectoryError(string instanceDirectory, StargatePackage stargatePackage)
        {
            ApplicationException exception = new ApplicationException(
                "An error occurred when attempting to clear the instance directory '" + instanceDirectory + "'");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25237", "StargateClearInstanceDirectoryError", ErrorDataType.UserIsofficeNeeded, stargatePackage);
        }

        internal static ErrorData GetStargateCopyInstanceDirectoryError(string instanceDirectory, string errorMessage, StargatePackage stargatePackage)
        {
            // A null or whitespace-only errorMessage adds nothing; otherwise ': ' joins it. With
            // directory X and errorMessage 'access denied', the text ends "directory 'X': access
            // denied"; with '  ' it ends "directory 'X'".
            string additionalErrorMessage = string.IsNullOrWhiteSpace(errorMessage) ? "" : ": " + errorMessage;
            ApplicationException exception = new ApplicationException(
                "An error occurred when attempting to copy to the instance directory '" + instanceDirectory + "'" + additionalErrorMessage);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25238", "StargateCopyInstanceDirectoryError", ErrorDataType.UserIsofficeNeeded, stargatePackage);
        }

        internal static ErrorData GetStargateUninstallError(Exception innerException, StargatePackage stargatePackage)
        {
            ApplicationException exception = new ApplicationException(
                "An error occurred when attempting to uninstall Stargate: " + innerException.Message,
                innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25239", "StargateUninstallError", ErrorDataType.TransientIssue, stargatePackage);
        }

        internal static ErrorData GetStargateClearStagingDirectoryError(string stagingDirectory, StargatePackage stargatePackage)
        {
            ApplicationException exception = new ApplicationException(
                "An error occurred when attempting to clear the staging directory '" + stagingDirectory + "'");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25240", "StargateClearStagingDirectoryError", ErrorDataType.UserIsofficeNeeded, stargatePackage);
        }

        /// <summary>
        /// Public and accepts any observable as target. Blank details leave the base sentence
        /// unchanged; otherwise they follow after ': '.
        /// </summary>
        public static ErrorData GetStargateSetVersionError(string errorDetails, IAutomationObservable observable)
        {
            string message = "An error occurred when attempting to set the Stargate version";
            if (!string.IsNullOrWhiteSpace(errorDetails))
            {
                message = message + ": " + errorDetails;
            }

            ApplicationException exception = new ApplicationException(message);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25241", "StargateSetVersionError", ErrorDataType.UserIsofficeNeeded, observable);
        }

        public static ErrorData GetStargateDetermineVersionError(IAutomationObservable observable)
        {
            ApplicationException exception = new ApplicationException(
                "The Stargate version could not be determined");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25242", "StargateDetermineVersionError", ErrorDataType.UserIsofficeNeeded, observable);
        }

        /// <summary>
        /// Only the inner message text is copied; the exception is not attached as InnerException,
        /// so its type and stack trace are not carried. regSetting is read for its Name and also
        /// used as target, so it must be non-null.
        /// </summary>
        internal static ErrorData GetRegistryValueRetrievalError(Exception exception, RegistrySetting regSetting)
        {
            ApplicationException applicationException = new ApplicationException(
                "An unexpected error occurred when attempting to get the value of '" + regSetting.Name + "' in Interconnect instance registry key. Error message: " + exception.Message);
            return KnowledgebaseProviderBase.CreateErrorData(applicationException, "25250", "RegistryValueRetrievalError", ErrorDataType.UnclassifiedError, regSetting);
        }

        /// <summary>
        /// Mirrors the retrieval error above for writes, with the same handling of the inner
        /// exception and the setting.
        /// </summary>
        internal static ErrorData GetRegistryValueSetError(Exception exception, RegistrySetting regSetting)
        {
            ApplicationException applicationException = new ApplicationException(
                "An unexpected error occurred when attempting to set the value of '" + regSetting.Name + "' in Interconnect instance registry key. Error message: " + exception.Message);
            return KnowledgebaseProviderBase.CreateErrorData(applicationException, "25251", "RegistryValueSetError", ErrorDataType.UnclassifiedError, regSetting);
        }

        /// <summary>
        /// Passes the given exception through without wrapping, so its own message becomes the
        /// error text and no extra sentence is added.
        /// </summary>
        internal static ErrorData GetNullRegistryValueError(Exception exception, RegistrySetting regSetting)
        {
            return KnowledgebaseProviderBase.CreateErrorData(exception, "25252", "NullRegistryValueError", ErrorDataType.GenericConfigurationError, regSetting);
        }

        /// <summary>
        /// Extension method on Exception, called as
        /// ex.GetRegistrySettingsCmdletProcessingError(cmdletName). Like the registry value errors
        /// it copies only the message, and no target is passed.
        /// </summary>
        internal static ErrorData GetRegistrySettingsCmdletProcessingError(this Exception exception, string cmdletName)
        {
            var applicationException = new ApplicationException("An error occurred when attempting to process the cmdlet: " + cmdletName + ". Error message: " + exception.Message);
            return KnowledgebaseProviderBase.CreateErrorData(applicationException, "25253", "RegistrySettingsCmdletProcessingError", ErrorDataType.TransientIssue);
        }

        /// <summary>
        /// Extension method on string, called as
        /// fullPath.DeleteUnmanagedNonXmlFileError(deleteError). The delete failure arrives as
        /// text, not as an exception, so there is no inner exception.
        /// </summary>
        internal static ErrorData DeleteUnmanagedNonXmlFileError(this string fullPath, string deleteError)
        {
            var exception = new ApplicationException(
                $"An error occurred when attempting to remove the file {fullPath} for replacement: {deleteError}");

            return KnowledgebaseProviderBase.CreateErrorData(
                exception,
                "25257",
                "DeleteUnamangedNonXmlFileError",
                ErrorDataType.InterconnectInstallFailure);
        }

        /// <summary>
        /// Unlike the delete variant, this keeps ex as the inner exception alongside copying its
        /// message into the text.
        /// </summary>
        internal static ErrorData CreateUnmanagedNonXmlFileError(Exception ex, string fullPath)
        {
            var exception = new ApplicationException(
                $"An error occurred when attempting to create the file {fullPath}: {ex.Message}", ex);

            var error = KnowledgebaseProviderBase.CreateErrorData(
                exception,
                "25261",
                "CreateUnamangedNonXmlFileError",
                ErrorDataType.InterconnectInstallFailure);

            return error;
        }

        /// <summary>
        /// The message names only the instance; the failure's own text is reachable only through
        /// the inner exception.
        /// </summary>
        internal static ErrorData InstanceDoesNotExistError(Exception ex, string instanceName)
        {
            var exception =
                new ApplicationException($"An error occurred when attempting to look for instance " +
                                         $"{instanceName}.", ex);

            return KnowledgebaseProviderBase.CreateErrorData(
                exception,
                "25271",
                "InstanceDoesNotExistError",
                ErrorDataType.InstanceDoesNotExistError);
        }

        /// <summary>
        /// Shares the InstanceDoesNotExistError type with the error above but has its own id, and
        /// its text adds the folder that was searched.
        /// </summary>
        internal static ErrorData InstanceDirectoryNotFoundError(Exception ex, string instanceName, string folderPath)
        {
            var exception =
                new ApplicationException("An error occurred when attempting to see if instance " + instanceName +
                                         " exists in directory " + folderPath + ".", ex);
            return KnowledgebaseProviderBase.CreateErrorData(
                exception,
                "25272",
                "InstanceDirectoryNotFoundError",
                ErrorDataType.InstanceDoesNotExistError);
        }

        /// <summary>
        /// Here the inner message follows after '. ' rather than ': ', and the error is classed
        /// TransientIssue.
        /// </summary>
        internal static ErrorData SetChronConfigIdError(Exception ex, string instanceName)
        {
            var exception =
                new ApplicationException(
                    "An error occurred when saving the chronicles configured Id to " + instanceName + ". " +
                    ex.Message, ex);
            return KnowledgebaseProviderBase.CreateErrorData(
                exception,
                "25275",
                "SetChronConfigIdError",
                ErrorDataType.TransientIssue);
        }

        /// <summary>
        /// The only error here classed CommunicationError; the inner message follows after ': '.
        /// </summary>
        internal static ErrorData ValidateAppConcurrentRequestLimitError(Exception ex)
        {
            var exception =
                new ApplicationException("An error occurred when validating the appConcurrentRequestLimit: " +
                                         ex.Message, ex);
            return KnowledgebaseProviderBase.CreateErrorData(
                exception,
                "25280",
                "ValidateAppConcurrentRequestLimitError",
                ErrorDataType.CommunicationError);
        }

        /// <summary>
        /// Classed TransientIssue; the text names the ecf.config file but not its path, so the
        /// inner exception carries any location detail.
        /// </summary>
        internal static ErrorData UpdateEcfConfigFileError(Exception ex)
        {
            var exception =
                new ApplicationException(
                    "An error occurred when attempting to update the Interconnect instance ecf.config file: " +
                    ex.Message, ex);
            return KnowledgebaseProviderBase.CreateErrorData(
                exception,
                "25281",
                "UpdateEcfConfigFileError",
                ErrorDataType.TransientIssue);
        }
    }
}
