using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using Epic.Release.Diagnostics;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Contains static methods for creating well-formatted exceptions with KB ID attached.
    /// </summary>
    internal static partial class Knowledgebase
    {
        /// <summary>
        /// Returns an error with ID and message about an error when setting environment configuration settings.
        /// </summary>
        /// <param name="innerException">The exception raised when setting environment configuration settings.</param>
        /// <param name="target">The package.</param>
        public static MessageEventArgs<ErrorData> GetHSWebSaveEnvConfigError(
            Exception innerException,
            HyperspaceWebPackage target)
        {
            // target and innerException must be non-null because both are dereferenced to build
            // the message. The result is a breaking error with KB 25029.
            return KnowledgebaseProviderBase.MakeError(
                new ApplicationException(string.Format("An error occurred when saving the environment configuration for application {0}: {1}", target.ApplicationName, innerException.Message), innerException),
                "25029",
                "HSWebSaveEnvConfigError",
                ErrorDataType.BreakingError,
                target);
        }

        /// <summary>
        /// Returns an error with ID and message about an error when saving the environment ID in the environment configuration.
        /// </summary>
        /// <param name="innerException">The exception raised when saving the environment configuration.</param>
        public static MessageEventArgs<ErrorData> GetHSWebEnvIdSettingFailed(
            Exception innerException,
            HyperspaceWebPackage target)
        {
            // target.EnvironmentConfiguration must also be non-null, since its Id appears in the
            // message.
            return KnowledgebaseProviderBase.MakeError(
                new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An error occurred when setting the environment ID for application {0} to {1}: {2}", target.ApplicationName, target.EnvironmentConfiguration.Id, innerException.Message), innerException),
                "25036",
                "HSWebEnvIdSettingFailed",
                ErrorDataType.BreakingError,
                target);
        }

        /// <summary>
        /// Returns an error with ID and message about an error when setting up trace logging.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetHSWebTraceLogSettingsError(
            Exception innerException,
            HyperspaceWebPackage target)
        {
            // The wrapper is an IOException rather than an ApplicationException. The message
            // includes the trace directory path.
            return KnowledgebaseProviderBase.MakeError(
                new IOException(string.Format(CultureInfo.CurrentCulture, "An error occurred when creating the trace directory {0} or updating tracing settings: {1}", target.TraceLogDirectoryPath, innerException.Message), innerException),
                "25043",
                "HSWebTraceLogSettingsError",
                ErrorDataType.BreakingError,
                target);
        }

        /// <summary>
        /// Returns an error with ID and message about an unexpected error that happened during post-install actions.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedHSWebPostInstallError(Exception innerException, HyperspaceWebPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(
                new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An unexpected error occurred during post-install setup for application {0}: {1}", target.ApplicationName, innerException.Message), innerException),
                "25050",
                "UnexpectedHSWebPostInstallError",
                ErrorDataType.BreakingError,
                target);
        }

        /// <summary>
        /// Returns an error with ID and message about setting a disallowed property.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetHSWebDisallowedPropertySet(string propertyName, object value, HyperspaceWebPackage target)
        {
            // This is reported as a warning, not a breaking error. The value is formatted with the
            // current culture.
            return KnowledgebaseProviderBase.MakeError(
                new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "An attempt was made to set the {0} property of the package to {1}, which is not allowed.", propertyName, value)),
                "25057",
                "HSWebDisallowedPropertySet",
                ErrorDataType.Warning,
                target);
        }

        /// <summary>
        /// Returns an error with ID and message about insufficient info to query status.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetHSWebDepPkgMissingInfoForStatus(HyperspaceWebPackage target)
        {
            // The type is DeploymentOption and the message is fixed, naming every field that
            // status calculation needs.
            return KnowledgebaseProviderBase.MakeError(
                new InvalidOperationException("The application name, web site, physical path, version, trace directory, and environment id must be specified in order to calculate status."),
                "25060",
                "HSWebDepPkgMissingInfoForStatus",
                ErrorDataType.DeploymentOption,
                target);
        }

        /// <summary>
        /// Returns an exception that contains a KB ID and detail about a error when updating the status of the application.
        /// </summary>
        /// <param name="error">Error detail to return.</param>
        /// <returns>An exception that contains a KB ID and detail about a error when updating the status of the application.</returns>
        public static ApplicationException HSWGetStatusResponseError(string error)
        {
            // Set-ECSMHSWebRegistration uses this for any failed status update.
            return KnowledgebaseProviderBase.GenerateError(
                string.Format("Application status set failed with the following error: {0}", error),
                "23264");
        }

        /// <summary>
        /// Returns an exception that contains a KB ID and detail about a error when unregistering an application.
        /// </summary>
        /// <param name="error">Error detail to return.</param>
        /// <returns>An exception that contains a KB ID and detail about a error when unregistering an application.</returns>
        public static ApplicationException HSWUnregisterAppResponseError(string error)
        {
            return KnowledgebaseProviderBase.GenerateError(
                string.Format("Unregistering application failed with the following error: {0}", error),
                "23271");
        }

        /// <summary>
        /// Returns an exception that contains a KB ID and detail about a error when retrieving an application registration.
        /// </summary>
        /// <param name="error">Error detail to return.</param>
        /// <returns>An exception that contains a KB ID and detail about a error when retrieving an application registration.</returns>
        public static ApplicationException HSWGetAppResponseError(string error)
        {
            // Get-ECSMHSWebRegistration raises this when the response reports failure.
            return KnowledgebaseProviderBase.GenerateError(
                string.Format("Getting the registered application failed with the following error: {0}", error),
                "23278");
        }

        /// <summary>
        /// Returns an exception that contains a KB ID and detail about an invalid file when registering an application.
        /// </summary>
        /// <param name="path">Invalid file path.</param>
        /// <returns>An exception that contains a KB ID and detail about an invalid file when registering an application.</returns>
        public static ApplicationException HSWRegisterAppInvalidFile(string path)
        {
            return KnowledgebaseProviderBase.GenerateError(
                string.Format("The provided path {0} was not valid", path),
                "23288");
        }

        /// <summary>
        /// Returns an exception that contains a KB ID and detail about an invalid URL when registering an application.
        /// </summary>
        /// <param name="path">Invalid URL string.</param>
        /// <param name="innerException">Exception thrown in the inner exception.</param>
        /// <returns>An exception that contains a KB ID and detail about an invalid URL when registering an application.</returns>
        public static ApplicationException HSWRegisterAppInvalidUrl(string path, Exception innerException)
        {
            // The original exception is passed on as the inner exception, and its message is
            // repeated in the text.
            return KnowledgebaseProviderBase.GenerateError(
                string.Format("The provided string {0} is not a valid URI and threw the error: {1}", path, innerException.Message),
                "23290", innerException);
        }

        /// <summary>
        /// Returns an exception that contains a KB ID and detail about a error when registering an application.
        /// </summary>
        /// <param name="error">Error detail to return.</param>
        /// <returns>An exception that contains a KB ID and detail about a error when registering an application.</returns>
        public static ApplicationException HSWRegisterAppResponseError(string error)
        {
            return KnowledgebaseProviderBase.GenerateError(
                string.Format("Application registration failed with the following error: {0}", error),
                "23292");
        }

        /// <summary>
        /// Returns an exception that contains a KB ID and the message about no URL being specified when registering an application.
        /// </summary>
        /// <returns>An exception that contains a KB ID and the message about no URL being specified when registering an application.</returns>
        public static ApplicationException HSWRegisterAppUrlNotSpecified()
        {
            // The message is fixed. The KB ID is attached to an existing exception instead of one
            // built from a detail string.
            return KnowledgebaseProviderBase.SetErrorId(
                new ApplicationException("At least one of InternalUrl or ExternalUrl must be specified."),
                "23294");
        }

        /// <summary>
        /// Returns an exception that contains a KB ID and the message about no status being specified when setting the status of an Application
        /// </summary>
        /// <returns>An exception that contains a KB ID and the message about no status being specified when setting the status of an application.</returns>
        public static ApplicationException HSWSetStatusNoStatusSpecified()
        {
            // Raised before any request is sent, when neither status parameter was given.
            return KnowledgebaseProviderBase.SetErrorId(
                new ApplicationException("At least one of InternalStatus or ExternalStatus must be specified."),
                "23296");
        }
    }
}
