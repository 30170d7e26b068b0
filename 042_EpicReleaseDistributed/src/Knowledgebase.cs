/*
 * Turns each known failure into an ErrorData record for the knowledgebase. Each factory builds an
 * exception whose message describes the failure, sometimes keeping the cause as its inner
 * exception. The string overload of GetUninstallShortcutError first delegates to its exception
 * overload; every method then hands that exception to KnowledgebaseProviderBase.CreateErrorData.
 * That call also gets a numeric code kept as a string, a short error name, an ErrorDataType
 * category and the object the error is reported for. The class holds no state, so the methods can
 * be called in any order and from any caller. Two overload pairs deliberately share a code: 42011
 * for download failures and 45368 for disk space.
 */
using System;
using System.IO;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Actions.DotNet;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.IO;

namespace Epic.Release.Distributed {
    /// <summary>
    /// Codes in the 42000 range and the 45350 range are both issued here, and each code maps to one
    /// error name, so a new factory needs a code not used elsewhere in this class.
    /// </summary>
    public class Knowledgebase {
        /// <summary>
        /// innerEx appears twice: its full ToString text, including stack trace, is placed on a new
        /// line of the message, and it is also kept as the inner exception.
        /// </summary>
        internal static ErrorData UnexpectedShutdownCheckError(Exception innerEx, IAutomationObservable target) {
            Exception ex = new Exception(string.Format("An unexpected exception occurred when waiting for shutdown requests:{0}{1}", Environment.NewLine, innerEx), innerEx);
            return KnowledgebaseProviderBase.CreateErrorData(ex, "42048", "ExecuterShutdownCheckError", ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// Only the text of innerEx reaches the message, formatted as message, newline, innerEx; no
        /// inner exception is attached, and the category is ActivityAborted rather than Unknown.
        /// </summary>
        internal static ErrorData UnexpectedCleanupError(string message, Exception innerEx, IAutomationObservable target) {
            Exception ex = new Exception(string.Format("{0}{1}{2}", message, Environment.NewLine, innerEx));
            return KnowledgebaseProviderBase.CreateErrorData(ex, "42049", "ExecuterCleanupError", ErrorDataType.ActivityAborted, target);
        }

        /// <summary>
        /// Both strings are plain text joined by a newline, so the caller must already have reduced
        /// any exception to its message before calling; the category is CommunicationIssue.
        /// </summary>
        internal static ErrorData FailedKuiperConnection(string message, string innerMessage, IAutomationObservable target) {
            Exception ex = new Exception(message + Environment.NewLine + innerMessage);
            return KnowledgebaseProviderBase.CreateErrorData(ex, "45354", "FailedKuiperConnection", ErrorDataType.CommunicationIssue, target);
        }

        /// <summary>
        /// expectedVersion is formatted through string.Format, so a null version leaves an empty
        /// gap in the sentence instead of throwing.
        /// </summary>
        internal static ErrorData GetDotNetNotInstalledError(Version expectedVersion, TestDotNet target) {
            Exception inner = new Exception(string.Format(".NET Framework is not installed. Expecting {0} or higher.", expectedVersion));
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42020", "DotNetNotInstalledError", ErrorDataType.HostSpecificIssue, target);
        }

        /// <summary>
        /// The message is chosen by whether currentVersion is null: null gives the "unable to
        /// determine" text, otherwise both versions are filled in, e.g. minVersion 4.8 and
        /// currentVersion 4.7 give "A version below .NET Framework 4.8 but of at least .NET
        /// Framework 4.7 is installed."
        /// </summary>
        internal static ErrorData GetDotNetNotOnExpectedVersionError(Version minVersion, Version currentVersion, TestDotNet target) {
            string message;
            if (currentVersion == null) {
                message = string.Format(".NET Framework with minimum version {0} is not found. Unable to determine current version.", minVersion);
            } else {
                message = string.Format("A version below .NET Framework {0} but of at least .NET Framework {1} is installed.", minVersion, currentVersion);
            }
            Exception inner = new Exception(message);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42021", "DotNetNotOnExpectedVersionError", ErrorDataType.HostSpecificIssue, target);
        }

        /// <summary>
        /// ex is formatted with its full ToString text, so its type and stack trace end up inside
        /// the message, while no inner exception is attached.
        /// </summary>
        internal static ErrorData GetUnexpectedExceptionError(Exception ex, TestDotNet target) {
            Exception inner = new Exception(string.Format("Unexpected error while checking .NET Framework. {0}", ex));
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42022", "UnexpectedExceptionError", ErrorDataType.HostSpecificIssue, target);
        }

        /// <summary>
        /// Public and reported with a null target; only ex.Message is copied into the text, so ex
        /// must not be null and its stack trace is not kept.
        /// </summary>
        public static ErrorData GetShortcutTargetLocationNotResolvedError(Exception ex) {
            Exception inner = new InvalidOperationException("The shortcut target path could not be resolved. " + ex.Message);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42025", "ShortcutTargetLocationNotResolved", ErrorDataType.PathNotResolved, null);
        }

        /// <summary>
        /// Wraps the plain message in an Exception so this overload shares code 42028 and the
        /// message layout with the exception overload below.
        /// </summary>
        internal static ErrorData GetUninstallShortcutError(string message, string baseDirectoryPath) {
            return GetUninstallShortcutError(new Exception(message), baseDirectoryPath);
        }

        /// <summary>
        /// ex.Message is read, so ex must not be null; the directory path is quoted in the text and
        /// the target is always null.
        /// </summary>
        internal static ErrorData GetUninstallShortcutError(Exception ex, string baseDirectoryPath) {
            Exception inner = new InvalidOperationException("Error encountered while trying to delete shortcuts from \"" + baseDirectoryPath + "\". " + ex.Message);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42028", "UninstallShortcutError", ErrorDataType.Unknown, null);
        }

        /// <summary>
        /// Takes an object target rather than IAutomationObservable; innerException must not be
        /// null, since both its message and the exception itself are used, and a period is appended
        /// after its message.
        /// </summary>
        public static ErrorData GetClientRegistrationTokenRetrievalError(Exception innerException, object target) {
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred while retrieving a client registration token from Kuiper: " + innerException.Message + ".", innerException), "42052", "ClientRegistrationTokenRetrievalError", ErrorDataType.SecurityIssue, target);
        }

        /// <summary>
        /// Fixed text with no cause attached, categorized as SecurityIssue like the token retrieval
        /// error.
        /// </summary>
        public static ErrorData GetTokenlessRegistrationNotSupportedError(object target) {
            return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("No registration token could be retrieved from Kuiper, and the application does not support tokenless registration."), "42053", "TokenlessRegistrationNotSupportedError", ErrorDataType.SecurityIssue, target);

        }

        /// <summary>
        /// ex is passed through unwrapped, so its own type and message reach the ErrorData under
        /// the generic code 42000.
        /// </summary>
        internal static ErrorData GetActionDefaultError(Exception ex, IAutomationObservable target) {
            return KnowledgebaseProviderBase.CreateErrorData(ex, "42000", "DistributedActionError", ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// error is free text from the caller appended after the quoted path, e.g. path
        /// C:\tmp\a.txt and error "Access denied" give Failed to delete "C:\tmp\a.txt": Access
        /// denied.
        /// </summary>
        internal static ErrorData GetFileOrDirectoryDeleteError(string path, string error, IAutomationObservable target) {
            Exception inner = new IOException("Failed to delete \"" + path + "\": " + error);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42001", "FileOrDirectoryDeleteError", ErrorDataType.FileIssue, target);
        }

        /// <summary>
        /// Needs no input besides the target; the message itself tells the reader that the download
        /// is retried on the next Satellite connection.
        /// </summary>
        internal static ErrorData GetMaxDownloadError(IAutomationObservable target) {
            Exception inner = new ApplicationException("The download was not completed because the Kuiper server is currently busy processing too many other download requests. The download will be attempted again the next time Satellite connects.");
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42002", "MaxDownloadError", ErrorDataType.ApplicationServerIssue, target);
        }

        /// <summary>
        /// Wraps the message in an InstallationException, so consumers can tell it apart by
        /// exception type while the category stays Unknown.
        /// </summary>
        internal static ErrorData GetInstallExeError(string message, IAutomationObservable target) {
            InstallationException inner = new InstallationException(message);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42003", "InstallExeError", ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// ex may be null: then the IOException carries only the text; otherwise ex is kept as its
        /// inner exception, so a caller with no underlying exception can still report the copy
        /// failure.
        /// </summary>
        internal static ErrorData GetFileCopyError(string fromFile, string toFile, Exception ex, MoveFilesInDirUntilSuccessWorker target) {
            string ErrorMessage = "Failed to copy file from \"" + fromFile + "\" to \"" + toFile + "\".";
            Exception innerException = ex == null ? new IOException(ErrorMessage) : new IOException(ErrorMessage, ex);
            return KnowledgebaseProviderBase.CreateErrorData(innerException, "42004", "FileCopyError", ErrorDataType.FileIssue, target);
        }

        /// <summary>
        /// Categorized as FileNotFound, not FileIssue, even though it reports a failed creation.
        /// </summary>
        internal static ErrorData GetFileCreateError(string path, string error, IAutomationObservable target) {
            Exception inner = new IOException("Failed to create file \"" + path + "\": " + error);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42005", "FileCreateError", ErrorDataType.FileNotFound, target);
        }

        /// <summary>
        /// Carries a fixed message only; no cause or details from the activation attempt are
        /// included.
        /// </summary>
        internal static ErrorData GetActivationError(ActivationWorker target) {
            string message = "Unexpected error encountered when trying to perform activation.";
            return KnowledgebaseProviderBase.CreateErrorData(new Exception(message), "42009", "ActivationError", ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// e.Message goes into the text, but only e's own inner exception, when present, is
        /// attached, so e itself and its stack trace are not kept.
        /// </summary>
        internal static ErrorData GetRunScriptError(string command, Exception e, IAutomationObservable target) {
            string message = "Unexpected error encountered when trying to run command " + command + ". " + e.Message;
            Exception ex = new Exception(message);
            if (e.InnerException != null) {
                ex = new Exception(message, e.InnerException);
            }
            return KnowledgebaseProviderBase.CreateErrorData(ex, "42010", "RunScriptError", ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// Same wrapping rule as the run script error: e's message in the text, e's inner exception
        /// attached only when not null.
        /// </summary>
        internal static ErrorData GetRunSystemAssessmentError(Exception e, RunSystemAssessmentWorker target) {
            string message = "Unexpected error encountered when trying to run system assessment. " + e.Message;
            Exception ex = new Exception(message);
            if (e.InnerException != null) {
                ex = new Exception(message, e.InnerException);
            }
            return KnowledgebaseProviderBase.CreateErrorData(ex, "42018", "RunSystemAssessmentError", ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// Categorized as ComponentNotInstalled, which separates a missing assessment from one that
        /// ran and failed.
        /// </summary>
        internal static ErrorData GetSystemAssessmentNotInstalledError(RunSystemAssessmentWorker target) {
            string message = "Failed to run system assessment because it's not installed.";
            Exception ex = new Exception(message);
            return KnowledgebaseProviderBase.CreateErrorData(ex, "42023", "SystemAssessmentNotInstalledError", ErrorDataType.ComponentNotInstalled, target);
        }

        /// <summary>
        /// The timeout is printed as given, e.g. 30 yields "took longer than 30 minutes to
        /// execute."
        /// </summary>
        internal static ErrorData GetSystemAssessmentTimeoutError(int timeoutInMinutes, RunSystemAssessmentWorker target) {
            string message = string.Format("Failed to run system assessment because it took longer than {0} minutes to execute.", timeoutInMinutes);
            Exception ex = new Exception(message);
            return KnowledgebaseProviderBase.CreateErrorData(ex, "42024", "SystemAssessmentTimeoutError", ErrorDataType.TimeoutIssue, target);
        }

        /// <summary>
        /// Categorized as DataNotFormattedCorrectly because the assessment ran but produced no
        /// output.
        /// </summary>
        internal static ErrorData GetSystemAssessmentNoDataError(RunSystemAssessmentWorker target) {
            string message = "The system assessment failed to output data.";
            Exception ex = new Exception(message);
            return KnowledgebaseProviderBase.CreateErrorData(ex, "42029", "SystemAssessmentNoDataError", ErrorDataType.DataNotFormattedCorrectly, target);
        }

        /// <summary>
        /// Keeps e as the inner exception under a fixed message and shares code 42011 with the
        /// string overload.
        /// </summary>
        internal static ErrorData GetDownloadFileError(Exception e, IAutomationObservable target) {

            string errorMessage = "Unexpected error encountered when trying to download file.";
            return KnowledgebaseProviderBase.CreateErrorData(new Exception(errorMessage, e), "42011", "DownloadFileError", ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// Uses the caller's message inside a DownloadException, under the same code 42011 as the
        /// exception overload.
        /// </summary>
        internal static ErrorData GetDownloadFileError(string message, IAutomationObservable target) {
            Exception ex = new DownloadException(message);
            return KnowledgebaseProviderBase.CreateErrorData(ex, "42011", "DownloadFileError", ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// The caller's message follows a fixed sentence about the interrupted connection; no
        /// exception is attached.
        /// </summary>
        internal static ErrorData GetPartialDownloadError(string message, IAutomationObservable target) {

            string errorMessage = "Connection to Kuiper is interrupted while downloading file. " + message;
            return KnowledgebaseProviderBase.CreateErrorData(new Exception(errorMessage), "42013", "PartialDownloadError", ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// destinationFile.FullName is read, so destinationFile must not be null; the message tells
        /// the reader that the file was deleted and the download is retried.
        /// </summary>
        internal static ErrorData GetDownloadHashError(IFileInfo destinationFile, IAutomationObservable target) {
            string message = "The file \"" + destinationFile.FullName + "\" did not maintain its integrity during download: its hash did not match the one expected. The bad file was deleted, and the download will be attempted again.";
            DownloadException ex = new DownloadException(message);
            return KnowledgebaseProviderBase.CreateErrorData(ex, "42014", "DownloadHashError", ErrorDataType.DataNotFormattedCorrectly, target);
        }

        /// <summary>
        /// HostSpecificIssue, since the fix described in the message is a manual copy on that host.
        /// </summary>
        internal static ErrorData GetInstallerMissingError(string path, DownloadedFileHashVerifier target) {
            Exception inner = new IOException("The installer file does not exist at the expected path \"" + path + "\". Copy the file there manually from the Kuiper packages directory.");
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42015", "InstallerMissingError", ErrorDataType.HostSpecificIssue, target);
        }

        /// <summary>
        /// Shares the category and manual copy advice of the missing installer error but reports a
        /// hash mismatch under code 42016.
        /// </summary>
        internal static ErrorData GetInstallerHashError(string path, DownloadedFileHashVerifier target) {
            Exception inner = new IOException("The installer file does not have the expected hash at the path \"" + path + "\". Copy the file there manually from the Kuiper packages directory.");
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42016", "InstallerHashError", ErrorDataType.HostSpecificIssue, target);
        }

        /// <summary>
        /// Public and always reported with a null target.
        /// </summary>
        public static ErrorData GetDirectoryCreateError(string path) {
            Exception inner = new IOException("Failed to create directory " + path + ". Verify Satellite has access to create directory.");
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42019", "DirectoryCreateError", ErrorDataType.FileIssue, null);
        }

        /// <summary>
        /// Categorized as ApplicationServerIssue; processName begins the message as given.
        /// </summary>
        internal static ErrorData GetConflictingProcessRunningError(string processName, IAutomationObservable target) {
            Exception inner = new InvalidOperationException(processName + " is currently running. Cannot proceed.");
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42026", "ConflictingProcessRunning", ErrorDataType.ApplicationServerIssue, target);
        }

        /// <summary>
        /// processName ends the message with no trailing period.
        /// </summary>
        internal static ErrorData GetCouldNotFindProcessPathError(string processName, IAutomationObservable target) {
            Exception inner = new InvalidOperationException("Could not find path of " + processName);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42027", "CouldNotFindProcessPath", ErrorDataType.ApplicationServerIssue, target);
        }

        /// <summary>
        /// The file name follows the fixed sentence after a space.
        /// </summary>
        internal static ErrorData GetCouldNotFindUnZippedFile(string unzippedFileName, IAutomationObservable target) {
            Exception inner = new InvalidOperationException("Unable to find file after writing it. " + unzippedFileName);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42033", "CouldNotFindUnZippedFile", ErrorDataType.FileNotFound, target);
        }

        /// <summary>
        /// Categorized as FileNotFound like the missing unzipped file error, whatever the
        /// underlying cause in error was.
        /// </summary>
        internal static ErrorData GetExtractZipUnExpectedError(string error, IAutomationObservable target) {
            Exception inner = new InvalidOperationException("Unexpected error while unzipping file:  " + error);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "42035", "ExtractZipUnExpectedError", ErrorDataType.FileNotFound, target);
        }

        /// <summary>
        /// Uses the same wrapping rule as the post-run error, under code 45350: ex.Message in the
        /// text, with ex's inner exception attached when it has one.
        /// </summary>
        internal static ErrorData GetPreRunError(Exception ex, IAutomationObservable target) {
            string message = "An error occurred when preparing to run the action: " + ex.Message;
            Exception inner = ex.InnerException == null ? new Exception(message) : new Exception(message, ex.InnerException);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "45350", "PreRunException", ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// Mirrors the pre-run error under code 45351, so the two phases are told apart by code and
        /// message prefix.
        /// </summary>
        internal static ErrorData GetPostRunError(Exception ex, IAutomationObservable target) {
            string message = "An error occurred when post-processing the action: " + ex.Message;
            Exception inner = ex.InnerException == null ? new Exception(message) : new Exception(message, ex.InnerException);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "45351", "PostRunException", ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// Fixed text only; the data that failed to deserialize is not included.
        /// </summary>
        internal static ErrorData GetDeserializeActionDataError(IAutomationObservable target) {
            Exception inner = new Exception("An error occurred when deserializing the data for this action.");
            return KnowledgebaseProviderBase.CreateErrorData(inner, "45352", "DeserializeActionDataError", ErrorDataType.DataNotFormattedCorrectly, target);
        }

        /// <summary>
        /// exception is kept as the inner exception and its message is repeated in the text, so it
        /// must not be null.
        /// </summary>
        internal static ErrorData GetRunExeError(Exception exception, IAutomationObservable target) {
            Exception inner = new ApplicationException("Failed to run EXE: " + exception.Message, exception);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "45361", "RunExeError", ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// Categorized as StorageIssue; both paths are printed unquoted.
        /// </summary>
        internal static ErrorData GetDirectoryCopyError(string sourcePath, string destinationPath, IAutomationObservable target) {
            Exception inner = new IOException("Failed to copy directory " + sourcePath + " to " + destinationPath + ".");
            return KnowledgebaseProviderBase.CreateErrorData(inner, "45362", "DirectoryCopyError", ErrorDataType.StorageIssue, target);
        }

        /// <summary>
        /// The message reads as a warning and says it can be suppressed in the Package Source
        /// settings, though it is built like the other errors with category FileNotFound.
        /// </summary>
        internal static ErrorData GetBitsNotConfiguredError(string source, string destinationFileName, IAutomationObservable target) {
            Exception inner = new InvalidOperationException("File " + destinationFileName + " from " + source + " is being downloaded using BITS, but BITS throttling settings have not been configured on this machine. Verify if any BITS throttling settings should be configured in group policy. If they are not needed, then this warning can be suppressed in the Package Source settings.");
            return KnowledgebaseProviderBase.CreateErrorData(inner, "45370", "BitsNotConfiguredError", ErrorDataType.FileNotFound, target);
        }

        /// <summary>
        /// Fixed text under code 45363 and category FileIssue.
        /// </summary>
        internal static ErrorData ThirdPartySourcesNotAvailableError(IAutomationObservable target) {
            Exception inner = new Exception("Third-party files detected, but no supported sources were available.");
            return KnowledgebaseProviderBase.CreateErrorData(inner, "45363", "ThirdPartySourcesNotAvailableError", ErrorDataType.FileIssue, target);
        }

        /// <summary>
        /// Fixed text; the paths that were not found are not listed.
        /// </summary>
        internal static ErrorData ThirdPartyFilesNotFoundError(IAutomationObservable target) {
            Exception inner = new Exception("One or more third-party file paths could not be found on any defined package sources.");
            return KnowledgebaseProviderBase.CreateErrorData(inner, "45364", "ThirdPartyFilesNotFoundError", ErrorDataType.FileIssue, target);
        }

        /// <summary>
        /// The path is inserted as given through string.Format, so a null path leaves a gap in the
        /// text.
        /// </summary>
        public static ErrorData GetDirectoryNotExistsError(string path, IAutomationObservable target) {
            string message = string.Format("An expected directory at {0} was not found.", path);
            Exception inner = new IOException(message);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "45365", "DirectoryNotFoundError", ErrorDataType.HostSpecificIssue, target);
        }

        /// <summary>
        /// An IOException is used even though the category is PermissionIssue; ex's inner exception
        /// is attached only when not null.
        /// </summary>
        public static ErrorData GetPermissionAssignmentError(Exception ex, IAutomationObservable target) {
            string message = "Unable to set permissions. Error message: " + ex.Message;
            Exception inner = ex.InnerException == null ? new IOException(message) : new IOException(message, ex.InnerException);
            return KnowledgebaseProviderBase.CreateErrorData(inner, "45366", "PermissionAssignmentError", ErrorDataType.PermissionIssue, target);
        }

        /// <summary>
        /// Fixed text under code 45367 and category FileIssue.
        /// </summary>
        internal static ErrorData ThirdPartyFilesNotImplementedError(IAutomationObservable target) {
            Exception inner = new Exception("Downloading third-party files currently not supported for this source type.");
            return KnowledgebaseProviderBase.CreateErrorData(inner, "45367", "ThirdPartyFilesNotImplementedError", ErrorDataType.FileIssue, target);
        }

        /// <summary>
        ///  Error that is thrown when the number of bytes needed for a download exceeds the number of available bytes on the disk.
        /// </summary>
        /// <param name="neededSpace">Number of bytes needed to continue.</param>
        /// <param name="neededSpaceUnit">Unit of measurement of total needed space.</param>
        /// <param name="totalFreeSpace">Total number of bytes currently available on the disk.</param>
        /// <param name="totalFreeSpaceUnit">Unit of measurement of available space.</param>
        /// <param name="target">Object the error is reported for.</param>
        /// <returns>Insufficient Disk space error.</returns>
        public static ErrorData InsufficientDiskSpaceError(float neededSpace, string neededSpaceUnit, float totalFreeSpace, string totalFreeSpaceUnit, IAutomationObservable target) {
            // Both sizes are printed with two decimals in the current culture, e.g. 1.5 "GB" and
            // 0.25 "GB" give "Need 1.50 GB but only have 0.25 GB free."
            string message = string.Format("Insufficient disk space to download third-party files. Need {0:0.00} {1} but only have {2:0.00} {3} free.", neededSpace, neededSpaceUnit, totalFreeSpace, totalFreeSpaceUnit);
            // Wrapped in a DiskSpaceException, the same type the other overload accepts, so both
            // overloads yield the same exception type.
            DiskSpaceException exception = new DiskSpaceException(message);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "45368", "InsufficientDiskSpaceError",
                ErrorDataType.StorageIssue, target);
        }

        /// <summary>
        /// Error created from a <see cref="DiskSpaceException"/>
        /// </summary>
        public static ErrorData InsufficientDiskSpaceError(DiskSpaceException diskSpaceException, IAutomationObservable target) {
            // The caller's exception is passed unwrapped with the same code and category as the
            // overload above.
            return KnowledgebaseProviderBase.CreateErrorData(diskSpaceException, "45368", "InsufficientDiskSpaceError",
                ErrorDataType.StorageIssue, target);

        }
    }
}
