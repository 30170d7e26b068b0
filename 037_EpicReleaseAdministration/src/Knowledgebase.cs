using System;
using System.Globalization;
using System.IO;
using System.Web;
using Epic.Release;
using Epic.Release.Administration.Printing;
using Epic.Release.Administration.Service;
using Epic.Release.Administration.Shortcuts;
using Epic.Release.Administration.SymbolicLinks;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;
using Epic.Release.Deployment;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Knowledgebase entries in Kuiper.Administration
    /// </summary>
    internal static class Knowledgebase
    {
        /// <summary>
        /// Gets the error data when the CSSMinifier fails 
        /// </summary>
        public static ErrorData GetCssMinifierGeneralError(string extraData, IAutomationObservable target, string outputString, string errorString)
        {
            // If not then use empty string
            extraData = string.IsNullOrWhiteSpace(extraData) ? "" : Environment.NewLine + extraData + ".";
            // Whitespace-only or null output is dropped entirely. Anything else is trimmed and put
            // on its own line. For example, output "  done \n" adds "\r\ndone" on Windows. The
            // parts are appended in a fixed order: output, then error, then extraData.
            outputString = string.IsNullOrWhiteSpace(outputString) ? "" : Environment.NewLine + outputString.Trim();
            errorString = string.IsNullOrWhiteSpace(errorString) ? "" : Environment.NewLine + errorString.Trim();
            // The message starts with a fixed sentence, and each non-empty part follows on a new
            // line. When all three inputs are blank, only the first sentence remains.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(@"The CSS minifier failed to run." + outputString + errorString + extraData), "45751", "CssMinifierFailError", ErrorDataType.Script, target);
        }

        /// <summary>
        /// Gets the error data when the CSSMinifier fails due to invalid parameters 
        /// </summary>
        public static ErrorData GetCssMinifierInvalidParamError(IAutomationObservable target, string outputString, string errorString)
        {
            // If not then use empty string
            outputString = string.IsNullOrWhiteSpace(outputString) ? "" : Environment.NewLine + outputString.Trim();
            errorString = string.IsNullOrWhiteSpace(errorString) ? "" : Environment.NewLine + errorString.Trim();
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(@"The CSS minifier failed to run due to an invalid parameter error." + outputString + errorString), "45752", "CssMinifierInvalidParamError", ErrorDataType.Script, target);
        }

        /// <summary>
        /// Gets the error data when the rtlcss fails to run.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="target">The rtlcss</param>
        /// <returns>Error data stating that rtlcss failed to get run</returns>
        public static ErrorData GetRtlCssError(Exception exception, AutomationObservableBase target)
        {
            // Formatting the exception with {0} calls its ToString. That puts the exception type,
            // message and stack trace into the text, not just the message. A null exception leaves
            // the text after "Exception: " empty. Nothing is chained as the inner exception.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(string.Format("Failed to run the rtlcss.exe program to generate RTLCSS files. Exception: {0}", exception)), "42200", "RtlCssError", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when a web.config file cannot be found at a specified location
        /// </summary>
        /// <param name="path">Path where error occurred</param>
        /// <returns>File not found error with error ID</returns>
        public static FileNotFoundException GetWebConfigNotFoundError(string path)
        {
            // The second argument is FileNotFoundException's FileName, so only the last segment
            // goes there. For example, C:\site\web.config gives "web.config" while the full path
            // stays in the message. A path ending in a separator gives an empty FileName. These
            // methods return the exception with an id set instead of an ErrorData, so the caller
            // decides whether to throw it.
            return KnowledgebaseProviderBase.SetErrorId(new FileNotFoundException("The web.config file cannot be found at " + path, Path.GetFileName(path)), "24451");
        }

        /// <summary>
        /// Gets the error data when the PackageInfo.config file cannot be found at a specified location
        /// </summary>
        /// <param name="path">Path where error occurred</param>
        /// <returns>File not found error with error ID</returns>
        public static FileNotFoundException GetPackageInfoConfigNotFoundError(string path)
        {
            // FileName gets only the last path segment, such as "PackageInfo.config", while the
            // full path stays in the message text.
            return KnowledgebaseProviderBase.SetErrorId(new FileNotFoundException("The PackageInfo.config file cannot be found at " + path, Path.GetFileName(path)), "24458");
        }

        /// <summary>
        /// Gets the error dat when the AppConnection.config file cannot be found at a specified location
        /// </summary>
        /// <param name="path">Path where error occurred</param>
        /// <returns>File not found error with error ID</returns>
        public static FileNotFoundException GetAppConnectionConfigNotFoundError(string path)
        {
            // Only the file name part of the path becomes FileName. The full location is kept in
            // the message.
            return KnowledgebaseProviderBase.SetErrorId(new FileNotFoundException("The AppConnection.config file cannot be found at " + path, Path.GetFileName(path)), "24465");
        }

        /// <summary>
        /// Gets the error data when deployment is not able to successfully complete
        /// </summary>
        /// <param name="output">The output of the deployment</param>
        /// <returns>An error data object that reflects the deployment failure</returns>
        public static ErrorData GetDeploymentFailureError(string output, object target)
        {
            // The output becomes the whole exception message, with nothing added. A null output
            // falls back to the framework's default exception message.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(output), "29660", "DeploymentFailure", ErrorDataType.Script, target);
        }

        /// <summary>
        /// Gets the error data when printer driver failed
        /// </summary>
        /// <param name="output">Output from the failure</param>
        /// <returns>An error data object that reflects the printer driver failure</returns>
        public static ErrorData GetPrinterDriverFailureError(string output, object target)
        {
            // The failure output is the entire message, so the reader sees only what the printer
            // step produced.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(output), "29661", "GetPrinterDriverFailure", ErrorDataType.Environment, target);
        }

        /// <summary>
        /// Gets the error data when printer port failed
        /// </summary>
        /// <param name="output">Output from the failure</param>
        /// <returns>An error data object that reflects the printer port failure</returns>
        public static ErrorData GetPrinterPortFailureError(string output, object target)
        {
            // The output is used verbatim as the message. The only other context is the id and the
            // target.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(output), "29662", "GetPrinterPortFailure", ErrorDataType.Environment, target);
        }


        /// <summary>
        /// Gets the error data when printer port add failed
        /// </summary>
        /// <param name="output">Output from the failure</param>
        /// <returns>An error data object that reflects the printer port add failure</returns>
        public static ErrorData AddPrinterPortFailureError(string output, object target)
        {
            // Note that this id is 29664 and not 29663. The output is used as the message exactly
            // as passed.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(output), "29664", "AddPrinterPortFailure", ErrorDataType.Environment, target);
        }

        #region Service Knowledge Base


        /// <summary>
        /// Gets the error data when a Windows service fails to stop within a specified time period
        /// </summary>
        /// <param name="serviceName">The name of the service</param>
        /// <param name="machineName">Name of the computer hosting the service</param>
        /// <param name="waitSeconds">Number of seconds the service controller waited for the service to stop</param>
        /// <param name="innerException">Exception returned by the service controller</param>
        /// <param name="target">The related installer, if any</param>
        /// <returns>An error data object reflecting the service stop timeout</returns>
        public static ErrorData GetStopServiceTimedOut(string serviceName, string machineName, int waitSeconds, Exception innerException, object target)
        {
            // The inner exception from the service controller is chained, and waitSeconds is
            // printed as given. For example, 30 reads "within 30 seconds".
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(string.Format("Could not stop service {0} on {1} within {2} seconds.", serviceName, machineName, waitSeconds), innerException), "24901", "StopServiceTimeout", ErrorDataType.ServiceControl, target);
        }

        /// <summary>
        /// Gets the error data when a Windows service fails to start within a specified time period
        /// </summary>
        /// <param name="serviceName">The name of the service</param>
        /// <param name="machineName">Name of the computer hosting the service</param>
        /// <param name="waitSeconds">Number of seconds the service controller waited for the service to start</param>
        /// <param name="innerException">Exception returned by the service controller</param>
        /// <param name="target">The related installer, if any</param>
        /// <returns>An error data object reflecting the service start timeout</returns>
        public static ErrorData GetStartServiceTimedOut(string serviceName, string machineName, int waitSeconds, Exception innerException, object target)
        {
            // This mirrors the stop timeout and chains the controller exception. It uses id 24902
            // against 24901 for stop, so the two directions stay separate entries.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(string.Format("Could not start service {0} on {1} within {2} seconds.", serviceName, machineName, waitSeconds), innerException), "24902", "StartServiceTimeout", ErrorDataType.ServiceControl, target);
        }

        /// <summary>
        /// Gets the error data when a Windows service does not exist on a specified machine
        /// </summary>
        /// <param name="serviceName">The name of the service</param>
        /// <param name="machineName">The name of the machine hosting the service</param>
        /// <param name="target">The related installer, if any</param>
        /// <returns>An error data object reflecting the service does not exist</returns>
        public static ErrorData GetServiceMissing(string serviceName, string machineName, object target)
        {
            // With plain concatenation, a null service or machine name leaves a gap in the
            // sentence instead of throwing.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Service " + serviceName + " is not installed on " + machineName + "."), "24910", "ServiceMissing", ErrorDataType.Environment, target);
        }

        /// <summary>
        /// Gets the error data for when a Windows service cannot be controlled
        /// </summary>
        /// <param name="machineName">The name of the machine hosting the service</param>
        /// <param name="serviceName">The name of the service</param>
        /// <param name="innerException">Exception returned by the service controller</param>
        /// <param name="target">The related installer, if any</param>
        /// <returns>An error data object reflecting a failure to control the service</returns>
        public static ErrorData GetServiceControlFailure(string serviceName, string machineName, Exception innerException, object target)
        {
            // The controller exception is chained as the inner exception. The text itself carries
            // only the service and machine names.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Service " + serviceName + " on " + machineName + " could not be controlled.", innerException), "24920", "ServiceControlFailure", ErrorDataType.FilePermissions, target);
        }

        /// <summary>
        /// Get the error data for an exception that occurred when attempting to retrieve the 
        /// Service Identifier (SID) for a service account
        /// </summary>
        /// <param name="ex">The exception that occurred</param>
        /// <param name="name">The name of the service account</param>
        /// <param name="service">The service that has this account</param>
        public static MessageEventArgs<ErrorData> GetUnableToRetrieveSidError(Exception ex, string name, ServiceAccountHelper service)
        {
            // This overload and the other three UnableToRetrieveSid overloads all use id 29810 and
            // the same name. Failures from ServiceAccountHelper and WindowsServiceInstaller
            // therefore report as one entry. ex must be non-null because its Message is read.
            // string.Concat turns a null name into an empty string.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Concat("An error occurred retrieving account information for ", name, ": ", ex.Message), ex), "29810", "UnableToRetrieveSid", ErrorDataType.ServiceControl, service);
        }

        /// <summary>
        /// Get the error data for an exception that occurred when attempting to retrieve the 
        /// Service Identifier (SID) for a service account
        /// </summary>
        /// <param name="name">The name of the service account</param>
        /// <param name="service">The service that has this account</param>
        public static MessageEventArgs<ErrorData> GetUnableToRetrieveSidError(string name, ServiceAccountHelper service)
        {
            // This is the variant used when there is no exception to chain. It keeps the same id
            // and name as the overload that takes one, so both cases reach the same entry.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Concat("An error occurred retrieving account information for ", name, ".")), "29810", "UnableToRetrieveSid", ErrorDataType.ServiceControl, service);
        }

        /// <summary>
        /// Gets the error data for when the rights file cannot be read
        /// </summary>
        /// <param name="win32ExceptionCode">The value returned from Marshal.GetExceptionCode</param>
        /// <param name="helper">The service account helper</param>
        /// <param name="userName">The user name</param>
        /// <returns>An error data object reflecting the rights file could not be read</returns>
        public static MessageEventArgs<ErrorData> GetFailedToReadRightsError(uint win32ExceptionCode, ServiceAccountHelper helper, string userName)
        {
            // Win32Exception takes a signed int, so the unsigned code is reinterpreted bit for bit
            // rather than range-checked. For example, 4294967295 becomes -1. The explicit
            // unchecked keeps this from throwing OverflowException even if the project is built
            // with overflow checking on. The Win32Exception resolves the system message text for
            // the code, and that text is copied into the outer message.
            System.ComponentModel.Win32Exception ex = new System.ComponentModel.Win32Exception(unchecked((int)win32ExceptionCode));
            // The Win32Exception is attached as the inner exception, so its NativeErrorCode is
            // still there for anyone inspecting the error. The outer message carries only its
            // text.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Concat("An error occurred attempting to read the local security rights of ", userName, ": ", ex.Message), ex), "29820", "FailedToReadRightsError", ErrorDataType.FilesCopy, helper);
        }

        /// <summary>
        /// Gets the error data for when the rights file cannot be set
        /// </summary>
        /// <param name="win32ExceptionCode">The value returned from Marshal.GetExceptionCode</param>
        /// <param name="helper">The service account helper</param>
        /// <param name="userName">The user name</param>
        /// <returns>An error data object reflecting the rights file could not be set</returns>
        public static MessageEventArgs<ErrorData> GetFailedToSetRightsError(uint win32ExceptionCode, ServiceAccountHelper helper, string userName)
        {
            // The unsigned code is reinterpreted as a signed int without a range check, the same
            // way as in the read-rights entry. For example, 4294967295 becomes -1. The explicit
            // unchecked keeps this from throwing under a checked build.
            System.ComponentModel.Win32Exception ex = new System.ComponentModel.Win32Exception(unchecked((int)win32ExceptionCode));
            // The Win32Exception stays attached as the inner exception, so the native code is kept
            // alongside the readable message.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Concat("An error occurred attempting to set the local security rights of ", userName, ": ", ex.Message), ex), "29821", "FailedToSetRightsError", ErrorDataType.FilesCopy, helper);
        }
        #endregion

        #region Shortcut Knowledgebase

        /// <summary>
        /// Gets the error data when an error occurs while attempting to read a shortcut's status
        /// </summary>
        /// <param name="name">A friendly name for the shortcut; may be null or blank</param>
        /// <param name="ex">The exception, whether a raised exception or an inner exception, which caused the process to stop</param>
        /// <param name="shortcut">The shortcut to determine the status</param>
        public static MessageEventArgs<ErrorData> GetShortcutReadStatusError(string name, Exception ex, ShortcutInstaller shortcut)
        {
            // A null or empty name selects the wording without a name. A whitespace-only name is
            // not empty, so it goes into the second form as is. For example, "   " yields "the
            // shortcut status". ex must be non-null because its Message is read in both branches.
            string message;

            // If the developer has not passed in a friendly name
            if (string.IsNullOrEmpty(name))
            {
                message = string.Format("An unexpected error occurred determining the shortcut status: {0}", ex.Message);
            }
            else
            {
                message = string.Format("An unexpected error occurred determining the {0} shortcut status: {1}", name, ex.Message);
            }

            // The original exception is chained as the inner exception, and its message is also
            // repeated in the text.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(message, ex), "29711", "ShortcutReadStatusError", ErrorDataType.FilesCopy, shortcut);
        }

        /// <summary>
        /// Gets the error data when a shortcut folder cannot be created
        /// </summary>
        /// <param name="ex">The exception that occurred</param>
        /// <param name="path">The path of the shortcut that was not able to be created</param>
        /// <param name="shortcut">The shortcut to attempt to create the folder for</param>
        public static MessageEventArgs<ErrorData> GetShortcutDirectoryCreationError(Exception ex, string path, ShortcutInstaller shortcut)
        {
            // path is the directory being created, and the cause is chained.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("An error occurred creating the shortcut directory {0}: {1}", path, ex.Message), ex), "29715", "ShortcutDirectoryCreationError", ErrorDataType.FilesCopy, shortcut);
        }

        /// <summary>
        /// Gets the error data when a shortcut or shortcut directory cannot be deleted
        /// </summary>
        /// <param name="ex">The exception that occured</param>
        /// <param name="path">The path of the shortcut that was to be deleted</param>
        /// <param name="shortcut">The shortcut to delete</param>
        public static MessageEventArgs<ErrorData> GetShortcutDeletionError(Exception ex, string path, ShortcutInstaller shortcut)
        {
            // One entry covers both a shortcut file and its directory.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("An error occurred deleting the shortcut or shortcut directory at {0}: {1}", path, ex.Message), ex), "29716", "ShortcutDeletionError", ErrorDataType.FilesCopy, shortcut);
        }

        /// <summary>
        /// Gets the error data when a shortcut file cannot be created
        /// </summary>
        /// <param name="ex">The exception that occurred while attempting to create the shortcut file</param>
        /// <param name="path">The path of the shortcut that is attempting to be created</param>
        /// <param name="shortcut">The shortcut to create the shortcut file for</param>
        public static MessageEventArgs<ErrorData> GetShortcutFileCreationError(Exception ex, string path, ShortcutInstaller shortcut)
        {
            // This text is the same as the symbolic link file entry. Only id 29720 distinguishes
            // them.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("An error occurred creating {0}: {1}", path, ex.Message), ex), "29720", "ShortcutFileCreationError", ErrorDataType.FilesCopy, shortcut);
        }

        #endregion

        #region Symbolic Link Knowledgebase

        /// <summary>
        /// Gets the error data when an error occurs while attempting to read a symbolic link's status
        /// </summary>
        /// <param name="name">A friendly name for the symbolic link; may be null or blank</param>
        /// <param name="ex">The exception, whether a raised exception or an inner exception, which caused the process to stop</param>
        /// <param name="symbolicLink">The symbolic link to determine the status</param>
        public static MessageEventArgs<ErrorData> GetSymbolicLinkReadStatusError(string name, Exception ex, SymbolicLinkInstaller symbolicLink)
        {
            // If the developer has not passed in a friendly name
            string message;
            // A null or empty name selects the generic wording. A whitespace-only name still takes
            // the named form. Both forms read ex.Message, so ex must be non-null.
            if (string.IsNullOrEmpty(name))
            {
                message = string.Format("An unexpected error occurred determining the symbolic link status: {0}", ex.Message);
            }
            else
            {
                message = string.Format("An unexpected error occurred determining the {0} symbolic link status: {1}", name, ex.Message);
            }

            // The exception is chained as the inner one, so the full stack trace stays with the
            // error data.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(message, ex), "45651", "SymbolicLinkReadStatusError", ErrorDataType.FilesCopy, symbolicLink);
        }

        /// <summary>
        /// Gets the error data when a symbolic link folder cannot be created
        /// </summary>
        /// <param name="ex">The exception that occurred</param>
        /// <param name="path">The path of the symbolic link that was not able to be created</param>
        /// <param name="symbolicLink">The symbolic link to attempt to create the folder for</param>
        public static MessageEventArgs<ErrorData> GetSymbolicLinkDirectoryCreationError(Exception ex, string path, SymbolicLinkInstaller symbolicLink)
        {
            // This is the symbolic link counterpart of the shortcut directory entry, using the
            // 4565x ids.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("An error occurred creating the symbolic link directory {0}: {1}", path, ex.Message), ex), "45652", "SymbolicLinkDirectoryCreationError", ErrorDataType.FilesCopy, symbolicLink);
        }

        /// <summary>
        /// Gets the error data when a symbolic link or symbolic link directory cannot be deleted
        /// </summary>
        /// <param name="ex">The exception that occured</param>
        /// <param name="path">The path of the symbolic link that was to be deleted</param>
        /// <param name="symbolicLink">The symbolic link to delete</param>
        public static MessageEventArgs<ErrorData> GetSymbolicLinkDeletionError(Exception ex, string path, SymbolicLinkInstaller symbolicLink)
        {
            // A single entry covers deleting either the link or its directory.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("An error occurred deleting the symbolic link or symbolic link directory at {0}: {1}", path, ex.Message), ex), "45653", "SymbolicLinkDeletionError", ErrorDataType.FilesCopy, symbolicLink);
        }

        /// <summary>
        /// Gets the error data when a symbolic link file cannot be created
        /// </summary>
        /// <param name="ex">The exception that occurred while attempting to create the symbolic link file</param>
        /// <param name="path">The path of the symbolic link that is attempting to be created</param>
        /// <param name="symbolicLink">The symbolic link to create the symbolic link file for</param>
        public static MessageEventArgs<ErrorData> GetSymbolicLinkFileCreationError(Exception ex, string path, SymbolicLinkInstaller symbolicLink)
        {
            // This text matches the shortcut file entry word for word. Id 45654 tells them apart.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("An error occurred creating {0}: {1}", path, ex.Message), ex), "45654", "SymbolicLinkFileCreationError", ErrorDataType.FilesCopy, symbolicLink);
        }
        #endregion

        #region Folder Knowledgebase
        /// <summary>
        /// Gets the error data when the source directory can't be found
        /// </summary>
        /// <param name="sourcePath">path of source directory</param>
        /// <param name="target"> Target of the outer execution</param>
        /// <returns>Error data reflecting that the directory could not be found</returns>
        public static ErrorData GetSourceVersionedDirectoryNotFoundError(string sourcePath, IAutomationObservable target)
        {
            // The raised type is DirectoryNotFoundException. The message is just the path followed
            // by "was not found."
            return KnowledgebaseProviderBase.CreateErrorData(new DirectoryNotFoundException(sourcePath + " was not found."), "45851", "SourceVersionedDirectoryNotFound", ErrorDataType.Script, target);
        }

        /// <summary>
        /// Gets the error data when provided versioned directory could not be copied
        /// </summary>
        /// <param name="versionedDirectoryPath">path of the versioned directory that was not successfully copied</param>
        /// <param name="destinationPath">The path of the destination</param>
        /// <param name="target">Target of the outer execution</param>
        public static ErrorData GetVersionedDirectoryCopyUnsuccessful(string versionedDirectoryPath, string destinationPath, IAutomationObservable target)
        {
            // This is classed as ExecuteThirdPartyAPI. Neither path is checked here, so a null
            // shows as a gap in the text.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Unable to successfully copy contents from " + versionedDirectoryPath + " to " + destinationPath), "45852", "VersionedDirectoryCopyFailed", ErrorDataType.ExecuteThirdPartyAPI, target);
        }

        /// <summary>
        /// Gets the error data when the https certificate could not be obtained from IIS
        /// </summary>
        public static ErrorData GetUnableToObtainCertificateError(object target)
        {
            // The text tells the reader the https binding must be configured by hand. No cause is
            // attached.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An SSL certificate could not be found in IIS. The https binding needs to be configured manually."), "24801", "UnableToObtainCertificate", ErrorDataType.Environment, target);
        }

        /// <summary>
        /// Gets the error data when the default https binding update fails
        /// </summary>
        public static ErrorData GetFailedToUpdateHttpsBindingError(Exception innerException, object target)
        {
            // innerException must be non-null, since its Message is read and it is chained.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(string.Format("Updating the https binding in IIS encountered an exception: {0}", innerException.Message), innerException), "24802", "FailedToUpdateHttpsBinding", ErrorDataType.Environment, target);

        }

        /// <summary>
        /// Gets the error data when updating IIS has an error
        /// </summary>
        public static ErrorData GetSettingSslRequirementFailedError(object target)
        {
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Making SSL required failed for the application {0}/{1}. Manual setup may be needed in IIS Manager."), "24803", "SettingSslRequirementFailed", ErrorDataType.Environment, target);
        }

        /// <summary>
        /// Gets the error data when IIS cannot be restarted
        /// </summary>
        public static ErrorData GetUnableToRestartIisError(object target)
        {
            // No cause is attached. The text points at permissions as one possible reason.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Failed to restart IIS. This may happen if the current user does not have the necessary permissions."), "24804", "UnableToRestartIis", ErrorDataType.Environment, target);
        }

        /// <summary>
        /// Gets the error data when IIS Application Pool cannot be stopped
        /// </summary>
        public static ErrorData GetUnableToStopIisAppPoolError(string appPoolName)
        {
            // No installer object is available here, so the pool name string is passed as the
            // target.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Unable to stop the IIS Application Pool " + appPoolName + "."), "25461", "UnableToStopIisAppPool", ErrorDataType.ExecuteThirdPartyAPI, appPoolName);
        }

        /// <summary>
        /// Gets the error data when IIS Application Pool cannot be started
        /// </summary>
        public static ErrorData GetUnableToStartIisAppPoolError(string appPoolName)
        {
            // The pool name is both part of the message and the target object.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Unable to start the IIS Application Pool " + appPoolName + "."), "25462", "UnableToStartIisAppPool", ErrorDataType.ExecuteThirdPartyAPI, appPoolName);
        }

        /// <summary>
        /// Gets the error data when IIS Application Pool cannot be recycled
        /// </summary>
        public static ErrorData GetUnableToRecycleIisAppPoolError(string appPoolName)
        {
            // The pool name doubles as the target. The id 25464 is the recycle entry, even though
            // it comes numerically after the missing-pool id.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Unable to recycle the IIS Application Pool " + appPoolName + "."), "25464", "UnableToRecycleIisAppPoolError", ErrorDataType.ExecuteThirdPartyAPI, appPoolName);
        }

        /// <summary>
        /// Gets the error data when an IIS Application Pool cannot be found
        /// </summary>
        public static ErrorData GetMissingIisAppPoolError(string appPoolName)
        {
            // This id, 25463, sits between start and recycle in number, but it belongs to the
            // missing-pool case.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("The expected application pool " + appPoolName + " was not found."), "25463", "MissingIisAppPool", ErrorDataType.FileNotFound, appPoolName);
        }

        /// <summary>
        /// Gets the error data when the physical path of an IIS application cannot be changed
        /// </summary>
        public static ErrorData GetUnableToChangeApplicationPhysicalPathError(string applicationName, Exception ex)
        {
            // The cause's message is embedded in the text, followed by a period, and the
            // application name serves as the target.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("The physical path for application " + applicationName + " could not be changed: " + ex.Message + "."), "25465", "UnableToChangeApplicationPhysicalPathError", ErrorDataType.ExecuteThirdPartyAPI, applicationName);
        }

        /// <summary>
        /// Gets the error data when the physical path of an IIS application cannot be determined
        /// </summary>
        public static ErrorData GetUnableToDetermineApplicationPhysicalPathError(string applicationName, Exception ex)
        {
            // The wording matches the change entry except for "determined". Id 25468 keeps the two
            // apart.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("The physical path for application " + applicationName + " could not be determined: " + ex.Message + "."), "25468", "UnableToDetermineApplicationPhysicalPathError", ErrorDataType.ExecuteThirdPartyAPI, applicationName);
        }

        /// <summary>
        /// Gets the error data when an IIS application pool cannot be disabled
        /// </summary>
        public static ErrorData GetUnableToDisableApplicationPoolError(string appPoolName, Exception ex)
        {
            // The cause's message ends the text with no period added. The pool name is the target.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("The application pool " + appPoolName + " could not be disabled: " + ex.Message), "25466", "UnableToDisableApplicationPoolError", ErrorDataType.ExecuteThirdPartyAPI, appPoolName);
        }

        /// <summary>
        /// Gets the error data when an IIS application pool cannot be enabled
        /// </summary>
        public static ErrorData GetUnableToEnableApplicationPoolError(string appPoolName, Exception ex)
        {
            // This is the enable counterpart of 25466, with the same shape and id 25467.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("The application pool " + appPoolName + " could not be enabled: " + ex.Message), "25467", "UnableToEnableApplicationPoolError", ErrorDataType.ExecuteThirdPartyAPI, appPoolName);
        }

        /// <summary>
        /// Error when trying to set WebHttpBinding security mode
        /// </summary>
        /// <param name="innerException">The exception that occurred</param>
        /// <param name="target">The application the error occurred on</param>
        /// <returns></returns>
        public static MessageEventArgs<ErrorData> GetWebHttpBindingSecurityNotSet(Exception innerException, ExtendedSslConfiguration target)
        {
            // target must be non-null because ApplicationName is read from it. CurrentCulture
            // affects only culture-sensitive values, and here both arguments are strings.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "The following error occurred when setting WebHttpBinding security mode for application {0}: {1}", target.ApplicationName, innerException.Message), innerException), "22029", "WebHttpBindingSecurityNotSet", ErrorDataType.ExecuteThirdPartyAPI, target);
        }

        /// <summary>
        /// Error when trying to set authentication service SSL requirements
        /// </summary>
        /// <param name="innerException">The exception that occurred</param>
        /// <param name="target">The application the error occurred on</param> 
        public static MessageEventArgs<ErrorData> GetAuthenticationServiceSslRequirementNotSet(Exception innerException, ExtendedSslConfiguration target)
        {
            // target.ApplicationName is dereferenced, so a null target throws before any error
            // data exists. The inner exception is chained.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "The following error occurred when setting authentication service SSL requirements for application {0}: {1}", target.ApplicationName, innerException.Message), innerException), "22036", "AuthenticationServiceSslRequirementNotSet", ErrorDataType.ExecuteThirdPartyAPI, target);
        }

        /// <summary>
        /// Gets the error data when an application pool or web site name hasn't been specified yet status can't be checked
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisAppPoolOrWebSiteEmpty(IisApplicationInstaller target)
        {
            // This is raised when either name is missing, before any status check can run.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException("Application pool name and web site name must be specified before checking status"), "24301", "IisAppPoolOrWebSiteEmpty", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when a web site cannot be found on the system
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisWebSiteNotFound(string websiteName, IAutomationObservable target)
        {
            // websiteName is concatenated as given, so a null leaves a gap in the sentence.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException("A web site named " + websiteName + " was not found on the system. Install cannot be performed"), "24308", "IisWebSiteNotFound", ErrorDataType.FileNotFound, target);
        }

        /// <summary>
        /// Gets the error data when an application is being added to the root application of a web site, which currently is not supported
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisCannotDeployToRootApplication(IisApplicationInstaller target)
        {
            // NotSupportedException marks this as an unsupported request rather than a runtime
            // failure.
            return KnowledgebaseProviderBase.MakeError(new NotSupportedException("Deploying to the root application of a web site is not supported."), "24315", "IisCannotDeployToRootApplication", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when an application pool is being modified and the modification would affect other applications which are being overwritten
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisAppPoolChangeAffectsOtherApps(int appCount, IisApplicationInstaller target)
        {
            // appCount is formatted with the current culture. For example, 1234 prints as "1,234"
            // under en-US and "1.234" under de-DE.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "A change to application pool {0} would affect {1} other applications.", target.ApplicationPoolName, appCount)), "24322", "IisAppPoolChangeAffectsOtherApps", ErrorDataType.UnresolvableConflicts, target);
        }

        /// <summary>
        /// Gets the error data when SSL is being required and the desired web site doesn't have an https binding
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisNoHttpsBinding(IisApplicationInstaller target)
        {
            // This is classed as DefectInSoftware rather than a conflict. Only the site name from
            // the target appears in the text.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Web site {0} does not have a binding for the HTTPS protocol. SSL cannot be required by applications in this site.", target.WebsiteName)), "24329", "IisNoHttpsBinding", ErrorDataType.DefectInSoftware, target);
        }

        /// <summary>
        /// Gets the error data when the target application currently has a pre-existing virtual directory
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisPreexistingVirtualDirectory(string virtualPath, IisApplicationInstaller target)
        {
            // virtualPath is the path found in IIS. The application path comes from the target.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Application {0} contains virtual path {1}, which is not present in the configuration.", target.ApplicationPath, virtualPath)), "24336", "IisPreexistingVirtualDirectory", ErrorDataType.UnresolvableConflicts, target);
        }

        /// <summary>
        /// Gets the error data the target application has a virtual directory with a mismatched physical path
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisPhysicalPathMismatch(VirtualPath pathNeedingChange, IisApplicationInstaller target)
        {
            // The path and the expected physical path are both read from pathNeedingChange, so it
            // must be non-null.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The virtual directory {0} in application {1} in site {2} is present but does not refer to physical path {3}.", pathNeedingChange.Path, target.ApplicationPath, target.WebsiteName, pathNeedingChange.PhysicalPath)), "24343", "IisPhysicalPathMismatch", ErrorDataType.UnresolvableConflicts, target);
        }

        /// <summary>
        /// Gets the error data when an unexpected error occurs while determining the status of an IIS application
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedIisGetStatusError(Exception innerException, IisApplicationInstaller target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An error occurred when determining the status for application {0}: {1}", target.ApplicationPath, innerException.Message), innerException), "24350", "UnexpectedIisGetStatusError", ErrorDataType.PreviousKnowledgebaseEntry, target);
        }

        /// <summary>
        /// Gets the error data when another IIS application is using the path at which this application is to be hosted
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisAppPathInUse(string otherAppPath, string otherVirtualDirPath, IisApplicationInstaller target)
        {
            // The other application's path and virtual directory come first, followed by the
            // desired application from the target.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The application {0} has a virtual directory {1} that conflicts with the desired application {2}.", otherAppPath, otherVirtualDirPath, target.ApplicationPath)), "24357", "IisAppPathInUse", ErrorDataType.UnresolvableConflicts, target);
        }

        /// <summary>
        /// Gets the error data when the target application path's virtual directory is already in use by another application at a different path
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisVirtualPathInUse(string otherAppPath, string otherVirtualDirPath, VirtualPath ourPath, IisApplicationInstaller target)
        {
            // This is like 24357 but also names our own virtual directory through ourPath.Path, so
            // ourPath must be non-null.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The application {0} has a virtual directory {1} that conflicts with the desired application {2} with virtual directory {3}", otherAppPath, otherVirtualDirPath, target.ApplicationPath, ourPath.Path)), "24364", "IisVirtualPathInUse", ErrorDataType.UnresolvableConflicts, target);
        }

        /// <summary>
        /// Gets the error data when the target application has a full virtual path which overlaps with another existing application's virtual path
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisEntangledVirtualPaths(string fullVirtualPath, string otherFullVirtualPath, string otherApplicationPath, IisApplicationInstaller target)
        {
            // All three paths are taken from the arguments. The target is used only as the error's
            // owner.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The application's virtual path {0} overlaps with the existing virtual path {1} from application {2}.", fullVirtualPath, otherFullVirtualPath, otherApplicationPath)), "24371", "IisEntangledVirtualPaths", ErrorDataType.UnresolvableConflicts, target);
        }


        /// <summary>
        /// Gets the error data when an unexpected error occurred while installing an IIS application
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedIisInstallError(Exception innerException, IisApplicationInstaller target)
        {
            // Only innerException.Message is folded into the text, next to the application path
            // and site name from the target.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An unexpected error occurred when installing IIS application {0} on site {1}: {2}", target.ApplicationPath, target.WebsiteName, innerException.Message)), "24378", "UnexpectedIisInstallError", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when an error occurred while installing an IIS application pool
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisInstallAppPoolError(Exception innerException, IisApplicationInstaller target)
        {
            // The pool name comes from the target, and the cause's message is appended after a
            // colon.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An error occurred when configuring application pool {0}: {1}", target.ApplicationPoolName, innerException.Message)), "24385", "IisInstallAppPoolError", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when an error occurred while installing an IIS application
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisInstallApplicationError(Exception innerException, IisApplicationInstaller target)
        {
            // One entry covers both the application and its virtual directories. The text does not
            // say which of them failed.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An error occurred when configuring application {0} or one of its virtual directories: {1}", target.ApplicationPath, innerException.Message)), "24392", "IisInstallApplicationError", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when an error occurred while installing an IIS application's virtual path
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisConfigureVirtualPathError(string virtualPath, Exception innerException, IisApplicationInstaller target)
        {
            // virtualPath is the argument, not a property of the target, so it names the specific
            // directory being configured.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An error occurred when configuring virtual path {0}: {1}", virtualPath, innerException.Message)), "24399", "IisConfigureVirtualPathError", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when an error occurred while uninstalling an IIS application
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisUninstallApplicationError(Exception innerException, IisApplicationInstaller target)
        {
            // Both the application path and the site name are read from the target.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An error occurred when removing application {0} from site {1}: {2}", target.ApplicationPath, target.WebsiteName, innerException.Message)), "24406", "IisUninstallApplicationError", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when an unexpected error occurred while uninstalling an IIS application
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedIisUninstallError(Exception innerException, IisApplicationInstaller target)
        {
            // This is the unexpected-error counterpart of 24406. The site name is not included.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An unexpected error occurred when removing application {0}: {1}", target.ApplicationPath, innerException.Message)), "24413", "UnexpectedIisUninstallError", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when an application directory cannot be created
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepApplicationDirCreationError(Exception innerException, string physicalPath, IisApplicationInstaller target)
        {
            // The inner exception is chained, and its message is also repeated after the directory
            // path.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An error occurred when creating the application directory {0}: {1}", physicalPath, innerException.Message), innerException), "24650", "WebDepApplicationDirCreationError", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when application directory cannot be created due to an exception
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedWebDepDirectoryCreationError(Exception innerException, IisApplicationInstaller target)
        {
            // No directory path is included. The cause's message and the chained exception carry
            // the detail.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An unexpected error occurred when creating application directories: {0}", innerException.Message), innerException), "24657", "UnexpectedWebDepDirectoryCreationError", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when a web.config file is needed but is not present or is not accessible
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisWebConfigUnavailable(IisApplicationInstaller target)
        {
            // The format call uses the default culture overload, which is harmless because the
            // only argument is a string path.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format("There are one or more web.config settings to be set for application {0}, but web.config does not exist or is inaccessible.", target.ApplicationPath)), "24420", "IisWebConfigUnavailable", ErrorDataType.UnresolvableConflicts, target);
        }

        /// <summary>
        /// Gets the error data when an existing web.config file cannot be read due to an exception
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisWebConfigCannotBeOpened(Exception innerException, string path, IisApplicationInstaller target)
        {
            // path is the location where web.config was found. The cause is both in the text and
            // chained.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("The web.config file for application {0} was found at path {1}, but could not be opened due to an error: {2}", target.ApplicationPath, path, innerException.Message), innerException), "24427", "IisWebConfigCannotBeOpened", ErrorDataType.PreviousKnowledgebaseEntry, target);
        }

        /// <summary>
        /// Gets the error data when an application pool must be created but application pool creation is not allowed
        /// </summary>
        public static MessageEventArgs<ErrorData> GetIisAppPoolCreationNotAllowed(IisApplicationInstaller target)
        {
            // This fires when the requested pool is absent and creation is switched off. The pool
            // name comes from the target.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format("Application pool modifications are disallowed, but the requested application pool {0} does not exist.", target.ApplicationPoolName)), "24434", "IisAppPoolCreationNotAllowed", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when an IIS app pool's name contains invalid characters
        /// </summary>
        public static MessageEventArgs<ErrorData> GetInvalidIisAppPoolName(string invalidAppPoolName, IisApplicationInstaller target)
        {
            // The single-string constructor of ArgumentException sets Message. In the literal, \\
            // renders as one backslash and \" as a double quote, so the reader sees \ / " | < > :
            // * ? ] [ + = ; , @ &. The 64-character limit is stated in the text only.
            return KnowledgebaseProviderBase.MakeError(new ArgumentException(string.Concat("An application pool \"", invalidAppPoolName, "\" has more than 64 characters or was defined with invalid characters. The following characters are not allowed \\ / \" | < > : * ? ] [ + = ; , @ &")), "24438", "InvalidIisAppPoolName", ErrorDataType.Script, target);
        }

        /// <summary>
        /// Gets the error data when an https binding canot be updated to require SSL
        /// </summary>
        public static ErrorData GetIisSslSetupError(IisApplicationInstaller target)
        {
            // This returns ErrorData, unlike the surrounding MakeError entries, and carries no
            // cause.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Setting the SSL required flag failed."), "24439", "IisSslSetupError", ErrorDataType.ExecuteThirdPartyAPI, target);
        }

        /// <summary>
        /// Gets the erro data when a drive does not have the required disk free space
        /// </summary>
        public static ErrorData GetNotEnoughDiskSpaceError(string drive, int requiredRemainingSpace, object target)
        {
            // requiredRemainingSpace is read as gigabytes. For example, drive "C:" with 10 reads
            // "the C: drive ... Less than 10 GB". The text names the setting that turns the check
            // off.
            return KnowledgebaseProviderBase.CreateErrorData(new InvalidOperationException(string.Format("There is not enough disk space on the {0} drive to install this application. Less than {1} GB of disk space would remain free. To disable this check, deselect the 'Check disk space' deployment setting in Kuiper's global settings.", drive, requiredRemainingSpace)), "24440", "NotEnoughDiskSpace", ErrorDataType.FilesCopy, target);
        }
        #endregion

        #region Moniker Knowledgebase

        /// <summary>
        /// Gets the error data when an unexpected error occurred while determining the status of a moniker app
        /// </summary>
        public static MessageEventArgs<ErrorData> GetMkrIisUnexpectedStatusError(Exception innerException, MonikerIisApplicationInstaller target)
        {
            // The moniker application path comes from the target, and the cause is chained.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("An unexpected error occurred when checking the status for moniker application {0}: {1}", target.MonikerApplicationPath, innerException.Message), innerException), "25401", "MkrIisUnexpectedStatusError", ErrorDataType.PreviousKnowledgebaseEntry, target);
        }

        /// <summary>
        /// Gets the error data when the website name and moniker application path haven't been specified yet and status/installation/uninstallation checks can't be performed
        /// </summary>
        public static MessageEventArgs<ErrorData> GetMkrIisWebsiteOrAppPathNotSpecified(MonikerIisApplicationInstaller target)
        {
            // A single entry covers status, install and uninstall, because all three need the same
            // two values.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException("The website name and moniker application path must be specified to check the status, install, or uninstall the moniker application."), "25408", "MkrIisWebsiteOrAppPathNotSpecified", ErrorDataType.Script, target);
        }

        /// <summary>
        /// Gets the error data when a base application could not be resolved
        /// </summary>
        public static MessageEventArgs<ErrorData> GetMkrIisFailedToResolveBaseApp(Exception innerException, MonikerIisApplicationInstaller target)
        {
            // The null check matters because the first message reads innerException.Message. Both
            // branches use the same id and name, so with or without a cause this reports as one
            // entry. Only the first branch chains the exception.
            if (innerException != null)
            {
                return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("Unable to resolve base application at {0}: {1}", target.BaseApplicationPath, innerException.Message), innerException), "25415", "MkrIisFailedToReadBaseApp", ErrorDataType.FileNotFound, target);
            }
            else
            {
                // This message ends with a period instead of a cause, because there is no
                // exception text to append.
                return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("Unable to resolve base application at {0}.", target.BaseApplicationPath)), "25415", "MkrIisFailedToReadBaseApp", ErrorDataType.FileNotFound, target);
            }
        }
        #endregion

        /// <summary>
        /// Gets the error data when the SASS compiler fails 
        /// </summary>
        public static ErrorData GetSassCompilerGeneralError(string extraData, IAutomationObservable target, string outputString, string errorString)
        {
            // If not then use empty string
            extraData = string.IsNullOrWhiteSpace(extraData) ? "" : Environment.NewLine + extraData + ".";
            // The same normalising as the CSS minifier entry applies. Blank streams vanish, and
            // non-blank ones are trimmed and placed on their own line after the fixed sentence.
            outputString = string.IsNullOrWhiteSpace(outputString) ? "" : Environment.NewLine + outputString.Trim();
            errorString = string.IsNullOrWhiteSpace(errorString) ? "" : Environment.NewLine + errorString.Trim();
            // The order is fixed sentence, output, error, then extraData with its trailing period.
            // The id and name here are specific to the SASS compiler and separate from the
            // minifier's 45751.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(@"The SASS compiler failed to run." + outputString + errorString + extraData), "44400", "SassComplilerFailError", ErrorDataType.Script, target);
        }

        /// <summary>
        /// Gets the error data when the SASS compiler fails due to invalid parameters 
        /// </summary>
        public static ErrorData GetSassCompilerInvalidParamError(IAutomationObservable target, string outputString, string errorString)
        {
            // If not then use empty string
            outputString = string.IsNullOrWhiteSpace(outputString) ? "" : Environment.NewLine + outputString.Trim();
            errorString = string.IsNullOrWhiteSpace(errorString) ? "" : Environment.NewLine + errorString.Trim();
            // The fixed sentence is followed by the trimmed output and error lines, when they are
            // present.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(@"The SASS compiler failed to run due to an invalid parameter error." + outputString + errorString), "44401", "SassComplilerInvalidParamError", ErrorDataType.Script, target);
        }

        /// <summary>
        /// Gets the error data when the SASS compiler fails due to a compile error 
        /// </summary>
        public static ErrorData GetSassCompilerCompileError(IAutomationObservable target, string outputString, string errorString)
        {
            // If not then use empty string
            outputString = string.IsNullOrWhiteSpace(outputString) ? "" : Environment.NewLine + outputString.Trim();
            errorString = string.IsNullOrWhiteSpace(errorString) ? "" : Environment.NewLine + errorString.Trim();
            // This has the same layout as the parameter error. Id 44402 marks a compile failure.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("The SASS compiler failed to run due to a compile error." + outputString + errorString), "44402", "SassComplilerCompileError", ErrorDataType.Script, target);
        }

        /// <summary>
        /// Gets the error data for when no app pool can be found for the application installed at a location
        /// </summary>
        public static ErrorData GetFailedToFindAppPool(string physicalPath)
        {
            // With no installer object available, the physical path string itself is passed as the
            // target.
            return KnowledgebaseProviderBase.CreateErrorData(new InvalidOperationException("Failed to find AppPool for the application installed at this location: " + physicalPath), "29751", "FailedToFindAppPool", ErrorDataType.FileNotFound, physicalPath);
        }

        /// <summary>
        /// Gets error data for when application pool cannot be found for an application
        /// </summary>
        public static ErrorData GetFailedToFindAppPool(string websiteName, string applicationPath, IAutomationObservable target)
        {
            // This shares id 29751 and the name with the physical-path overload. The two differ
            // only in message wording and in what is passed as the target.
            return KnowledgebaseProviderBase.CreateErrorData(new InvalidOperationException("Failed to find application pool for application " + applicationPath + " in website " + websiteName + "."), "29751", "FailedToFindAppPool", ErrorDataType.FileNotFound, target);
        }

        /// <summary>
        /// Gets error data when an invalid or unexpected identity type was provided
        /// </summary>
        public static ErrorData GetInvalidIdentityType(ProcessModelIdentityType identityType)
        {
            // {0} prints the enum member name, such as NetworkService. A value with no defined
            // member prints as its number. The boxed enum value is the target.
            return KnowledgebaseProviderBase.CreateErrorData(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Invalid identity type: {0}", identityType)), "29752", "InvalidIdentityType", ErrorDataType.Environment, identityType);
        }

        /// <summary>
        /// Gets error data when a domain and username didn't have a valid password
        /// </summary>
        public static ErrorData GetInvalidUserPassword(string username)
        {
            // Only the username is written into the message.
            return KnowledgebaseProviderBase.CreateErrorData(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Invalid username and password combination: {0}", username)), "29753", "InvalidUserPassword", ErrorDataType.Environment, username);
        }

        /// <summary>
        /// Gets the error data when disabling the app init module fails
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepAppInitSettingFailed(Exception innerException, string applicationName, ApplicationInitializationSetting target)
        {
            // applicationName is passed separately from the setting target, and the cause is
            // chained.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("An error occurred when disabling the Application Initialization Module for {0}: {1}", applicationName, innerException.Message), innerException), "24727", "WebDepAppInitSettingFailed", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when setting a single web.config app setting key fails
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebConfigAppSettingFailed(Exception innerException, ConfigurationAppSettingUpdater target)
        {
            // Key and Value are written as given, each in single quotes. A null value shows as ''.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException("An error occurred when setting App setting '" + target.Key + "' to '" + target.Value + "' in web.config: " + innerException.Message, innerException), "25451", "WebConfigAppSettingFailed", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when the Loglevel is directed to an invalid folder
        /// </summary>
        public static MessageEventArgs<ErrorData> GetTraceLogSettingsError(Exception innerException, IAutomationObservable target, string tracexDirectory)
        {
            // This is raised as IOException. The directory text is placed between the prefix and
            // the cause's message.
            return KnowledgebaseProviderBase.MakeError(new IOException("An error occurred when updating tracing settings: " + tracexDirectory + ": " + innerException.Message, innerException), "24730", "TraceLogSettingsError", ErrorDataType.FilesCopy, target);
        }

        /// <summary>
        /// Gets the error data when updating the colors file fails
        /// </summary>
        public static ErrorData GetColorPaletteWriteError(string colorPalettePath)
        {
            // There is no owning object, so null is passed as the target.
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An error occurred when updating colors at " + colorPalettePath + "."), "25452", "ColorPaletteWriteError", ErrorDataType.FilesCopy, null);
        }

        #region Windows Service Knowledgebase

        /// <summary>
        /// Get the error data for an insufficient or empty service name
        /// </summary>
        /// <param name="service">The service that is being modified</param>
        public static MessageEventArgs<ErrorData> GetMissingServiceNameError(WindowsServiceInstaller service)
        {
            return KnowledgebaseProviderBase.MakeError(new ArgumentNullException("The installer is missing the service name."), "29801", "MissingServiceName", ErrorDataType.Script, service);
        }

        /// <summary>
        /// Gets the error data when an unexpected error occurs while reading a service status
        /// </summary>
        /// <param name="ex">The exception that occurred</param>
        /// <param name="service">The service that is being read</param>
        public static MessageEventArgs<ErrorData> GetUnexpectedServiceReadStatusError(Exception ex, WindowsServiceInstaller service)
        {
            // service.Name is read, so service must be non-null. This is classed as
            // PreviousKnowledgebaseEntry, like the other unexpected-status entries.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("An unexpected error occurred determining the status of the {0} service: {1}", service.Name, ex.Message), ex), "29805", "UnexpectedServiceReadStatusError", ErrorDataType.PreviousKnowledgebaseEntry, service);
        }

        /// <summary>
        /// Get the error data for an exception that occurred when attempting to retrieve the 
        /// Service Identifier (SID) for a service account
        /// </summary>
        /// <param name="ex">The exception that occurred</param>
        /// <param name="name">The name of the service account</param>
        /// <param name="service">The service that has this account</param>
        public static MessageEventArgs<ErrorData> GetUnableToRetrieveSidError(Exception ex, string name, WindowsServiceInstaller service)
        {
            // This shares id 29810 and the name with the ServiceAccountHelper overloads. Only the
            // target type differs.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("An error occurred retrieving account information for {0}: {1}", name, ex.Message), ex), "29810", "UnableToRetrieveSid", ErrorDataType.ServiceControl, service);
        }

        /// <summary>
        /// Get the error data for an exception that occurred when attempting to retrieve the 
        /// Service Identifier (SID) for a service account
        /// </summary>
        /// <param name="name">The name of the service account</param>
        /// <param name="service">The service that has this account</param>
        public static MessageEventArgs<ErrorData> GetUnableToRetrieveSidError(string name, WindowsServiceInstaller service)
        {
            // This is the exception-free variant for WindowsServiceInstaller. It uses the same id
            // and name as the other three overloads.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format("An error occurred retrieving account information for {0}.", name)), "29810", "UnableToRetrieveSid", ErrorDataType.ServiceControl, service);
        }

        /// <summary>
        /// Gets the error data when an unexpected error occurs installing a service
        /// </summary>
        /// <param name="ex">The exception that occurred</param>
        /// <param name="service">The service that was attempted to be installed</param>
        public static MessageEventArgs<ErrorData> GetUnexpectedServiceInstallError(Exception ex, WindowsServiceInstaller service)
        {
            // The install failure keeps the cause both in the text and as the inner exception.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format("An unexpected error occurred attempting to install the {0} service: {1}", service.Name, ex.Message), ex), "29815", "UnexpectedServiceInstallError", ErrorDataType.FilesCopy, service);
        }

        /// <summary>
        /// Gets the error data when an unexpected error occurs uninstalling a service
        /// </summary>
        /// <param name="ex">The exception that occurred</param>
        /// <param name="service">The service that was attempted to be uninstalled</param>
        public static MessageEventArgs<ErrorData> GetUnexpectedServiceUninstallError(Exception ex, WindowsServiceInstaller service)
        {
            // This is the uninstall counterpart of 29815, with the same shape.
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format("An unexpected error occurred attempting to uninstall the {0} service: {1}", service.Name, ex.Message), ex), "29816", "UnexpectedServiceUninstallError", ErrorDataType.FilesCopy, service);
        }

        #endregion
    }
}
