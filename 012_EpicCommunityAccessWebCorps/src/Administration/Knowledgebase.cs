/*
 * Builds the diagnostic errors this administration code reports, each wrapping an
 * ApplicationException whose message embeds the failing input or an inner exception's message,
 * tagged with an error code in the 44100–44108 range, a help anchor and an ErrorDataType. Most
 * methods return ErrorData from KnowledgebaseProviderBase.CreateErrorData; the IIS status error
 * instead returns MessageEventArgs<ErrorData> from MakeError. Methods given a
 * WebCorpsIisApplicationInstallerBase or AutomationObservableBase pass it on as the error's
 * target, and the rest attach none.
 */
using Epic.Release.Diagnostics;
using System;

namespace Epic.CommunityAccess.WebCorps.Administration
{
    /// <summary>
    /// Each error code and help anchor here belongs to exactly one method, except 44103, which both
    /// install I/O overloads share.
    /// </summary>
    internal static class Knowledgebase
    {
        /// <summary>
        /// innerException must not be null, because its Message is read while building the text; it
        /// is also kept as the inner exception. For example, rootDrive "Q:" gives a message
        /// beginning: The provided root drive "Q:" is not valid:.
        /// </summary>
        internal static ErrorData GetInvalidRootDriveError(string rootDrive, Exception innerException)
        {
            return KnowledgebaseProviderBase.CreateErrorData(
                new ApplicationException($"The provided root drive \"{rootDrive}\" is not valid: {innerException.Message}", innerException),
                errorCode: "44100",
                helpUrlAnchor: "InvalidRootDriveError",
                errorDataType: ErrorDataType.Authorization);
        }

        /// <summary>
        /// The caller passes the instance already turned into text, and no inner exception or
        /// target is attached.
        /// </summary>
        internal static ErrorData GetInvalidInstanceError(string invalidInstance)
        {
            return KnowledgebaseProviderBase.CreateErrorData(
                new ApplicationException($"Instance {invalidInstance} was determined to be invalid."),
                errorCode: "44101",
                helpUrlAnchor: "InvalidInstanceError",
                errorDataType: ErrorDataType.Authorization);
        }

        /// <summary>
        /// Unlike its neighbours, this returns event arguments built by MakeError rather than bare
        /// ErrorData, and it classes the failure as System.
        /// </summary>
        internal static MessageEventArgs<ErrorData> GetIisApplicationsStatusError<TIniSetting, TInstance>(
            Exception innerException, WebCorpsIisApplicationInstallerBase<TIniSetting, TInstance> target)
            where TIniSetting : WebCorpsIniSettings
            where TInstance : IIisInstance
        {
            return KnowledgebaseProviderBase.MakeError(
                new ApplicationException($"An error occurred when checking status of IIS Applications: {innerException.Message}", innerException),
                errorCode: "44102",
                helpUrlAnchor: "UnexpectedIisApplicationsStatusError",
                errorDataType: ErrorDataType.System,
                target: target);
        }

        /// <summary>
        /// The exception supplies both the message suffix and the inner exception, and the
        /// installer becomes the target.
        /// </summary>
        internal static ErrorData GetIisApplicationsInstallIOError<TIniSetting, TInstance>(
            Exception exception, WebCorpsIisApplicationInstallerBase<TIniSetting, TInstance> target)
            where TIniSetting : WebCorpsIniSettings
            where TInstance : IIisInstance
        {
            return KnowledgebaseProviderBase.CreateErrorData(
                new ApplicationException($"An I/O error occurred when installing the IIS Application: {exception.Message}", exception),
                errorCode: "44103",
                helpUrlAnchor: "UnexpectedIisApplicationsInstallIOError",
                errorDataType: ErrorDataType.Action,
                target: target);
        }

        /// <summary>
        /// Same code 44103 and anchor as the generic overload, for a failure known only as text: it
        /// has no inner exception and no target.
        /// </summary>
        internal static ErrorData GetIisApplicationsInstallIOError(string error)
        {
            return KnowledgebaseProviderBase.CreateErrorData(
                new ApplicationException($"An I/O error occurred when installing the IIS Application: {error}"),
                errorCode: "44103",
                helpUrlAnchor: "UnexpectedIisApplicationsInstallIOError",
                errorDataType: ErrorDataType.Action);
        }

        /// <summary>
        /// Classed as Action, like the other install and uninstall errors, which keeps it apart
        /// from the System-classed status and source directory errors.
        /// </summary>
        internal static ErrorData GetIisApplicationsInstallError<TIniSetting, TInstance>(
            Exception exception,
            WebCorpsIisApplicationInstallerBase<TIniSetting, TInstance> target)
            where TIniSetting : WebCorpsIniSettings
            where TInstance : IIisInstance
        {
            return KnowledgebaseProviderBase.CreateErrorData(
                new ApplicationException($"An error occurred when configuring the IIS Application: {exception.Message}", exception),
                errorCode: "44104",
                helpUrlAnchor: "UnexpectedIisApplicationsInstallError",
                errorDataType: ErrorDataType.Action,
                target: target);
        }

        /// <summary>
        /// Classed as System rather than Action, like the status error.
        /// </summary>
        internal static ErrorData GetPrimaryDirectoryNotFoundError<TIniSetting, TInstance>(
            Exception exception, WebCorpsIisApplicationInstallerBase<TIniSetting, TInstance> target)
            where TIniSetting : WebCorpsIniSettings
            where TInstance : IIisInstance
        {
            return KnowledgebaseProviderBase.CreateErrorData(
                new ApplicationException($"An error occurred when getting source directory: {exception.Message}", exception),
                errorCode: "44105",
                helpUrlAnchor: "UnexpectedPrimaryDirectoryNotFoundError",
                errorDataType: ErrorDataType.System,
                target: target);
        }

        /// <summary>
        /// I/O counterpart of the general uninstall error below; callers tell them apart by code
        /// 44106 versus 44107.
        /// </summary>
        internal static ErrorData GetIisApplicationsUninstallIOError<TIniSetting, TInstance>(
            Exception exception, WebCorpsIisApplicationInstallerBase<TIniSetting, TInstance> target)
            where TIniSetting : WebCorpsIniSettings
            where TInstance : IIisInstance
        {
            return KnowledgebaseProviderBase.CreateErrorData(
                new ApplicationException($"An I/O error occurred when uninstalling the IIS Application: {exception.Message}", exception),
                errorCode: "44106",
                helpUrlAnchor: "UnexpectedIisApplicationsUninstallIOError",
                errorDataType: ErrorDataType.Action,
                target: target);
        }

        internal static ErrorData GetIisApplicationsUninstallError<TIniSetting, TInstance>(
            Exception exception,
            WebCorpsIisApplicationInstallerBase<TIniSetting, TInstance> target)
            where TIniSetting : WebCorpsIniSettings
            where TInstance : IIisInstance
        {
            return KnowledgebaseProviderBase.CreateErrorData(
                new ApplicationException($"An error occurred when uninstalling the IIS Application: {exception.Message}", exception),
                errorCode: "44107",
                helpUrlAnchor: "UnexpectedIisApplicationsUninstallError",
                errorDataType: ErrorDataType.Action,
                target: target);
        }

        /// <summary>
        /// Raised by ConfigurationTrackingUpdaterBase.WriteConfigurationTrackingFile when the data
        /// store's Save returns false. It has no inner exception, because Save catches the
        /// exception itself, reports it through its own warning and debug output, and returns only
        /// a bool.
        /// </summary>
        internal static ErrorData GetConfigurationDataSaveError(AutomationObservableBase target)
        {
            return KnowledgebaseProviderBase.CreateErrorData(
                new ApplicationException("An error occurred saving the configuration data."),
                errorCode: "44108",
                helpUrlAnchor: "ConfigurationDataSaveError",
                errorDataType: ErrorDataType.Action,
                target: target);
        }
    }
}
