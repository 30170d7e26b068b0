/*
 * Builds the error events and exceptions reported by the Windows Installer deployment code for
 * client pack packages, Epic MSI packages and plain MSI packages. Each Get method composes a
 * message, usually from the target's product code, patch code or display name plus the caught
 * exception's message. It then passes that message with an id string, a symbolic name and an
 * ErrorDataType to KnowledgebaseProviderBase.MakeError, which returns the
 * MessageEventArgs<ErrorData> handed back to the caller. Caught exceptions are wrapped as
 * InnerException so their type and stack stay reachable, except in GetInstalledPackageInvalid. The
 * format helpers return bare exceptions tagged through SetErrorId or GenerateError instead of
 * events, and no method keeps any state.
 */
using System;
using System.Globalization;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment.WindowsInstaller
{
    /// <summary>
    /// Central repository for messages used by client pack.
    /// </summary>
    internal static class Knowledgebase
    {
        #region ClientPackPackage error messages (240xx-241xx)

        /// <summary>
        /// Reports a failure while reading a client pack's version. The message names both the
        /// product code and the patch code and appends innerException.Message, so innerException
        /// and target must both be non-null, or building the string throws NullReferenceException
        /// before MakeError is ever called.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetCPPackageVersionExtractError(Exception innerException,
            ClientPackPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format
                (CultureInfo.CurrentCulture,
                    "An error was encountered when determining the package version for the package with " +
                    "product code {0} and patch code {1}: {2}",
                    WindowsInstallerHelper.ToBracketedString(target.ProductCode),
                    WindowsInstallerHelper.ToBracketedString(target.PackageCode),
                    innerException.Message),
                innerException), "24079", "CPPackageVersionExtractError", ErrorDataType.Execution, target);
        }

        /// <summary>
        /// Used when either code is absent. There is no inner exception, so only the fixed text and
        /// the ResourceNotDefined category describe the problem, and target is passed to MakeError
        /// without being read here.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetCPProductOrPackageCodeMissing(ClientPackPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(
                new InvalidOperationException("The ProductCode and PackageCode (patch code) must be specified to " +
                                              "determine the status of the installed client pack"), "24085",
                "CPProductOrPackageCodeMissing",
                ErrorDataType.ResourceNotDefined, target);
        }

        /// <summary>
        /// Validation error for a pack whose included updates overlap its remove list; the message
        /// states only that a conflict exists and names no particular update.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetCPUpdatesRemovedAndIncluded(ClientPackPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(
                new InvalidOperationException("One or more updates included in the client pack is also listed in the " +
                                              "remove list."), "24092", "CPUpdatesRemovedAndIncluded",
                ErrorDataType.Validation, target);
        }

        /// <summary>
        /// Separates a base product that is not installed at all (24099) from
        /// GetCPBaseInstallBroken (24106), where its install status is unusable or unknown. Both
        /// are Validation errors, and both message only the ProductCode.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetCPNoBaseInstallData(ClientPackPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(
                string.Format(CultureInfo.CurrentCulture,
                    "The base installer (product code {0}) is not installed on the system.",
                    WindowsInstallerHelper.ToBracketedString(target.ProductCode))), "24099", "CPNoBaseInstallData",
                ErrorDataType.Validation, target);
        }

        public static MessageEventArgs<ErrorData> GetCPBaseInstallBroken(ClientPackPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(
                    string.Format(CultureInfo.CurrentCulture,
                        "The base installer (product code {0}) cannot be installed on this system, " +
                        "or the install status cannot be determined.",
                        WindowsInstallerHelper.ToBracketedString(target.ProductCode))), "24106", "CPBaseInstallBroken",
                ErrorDataType.Validation, target);
        }

        /// <summary>
        /// Catch-all for the status check, kept apart from the install (24148) and uninstall
        /// (24162) catch-alls so the id shows which stage failed. All three use the Unknown
        /// category and quote both codes.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedCPStatusError(Exception innerException,
            ClientPackPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format
                (CultureInfo.CurrentCulture,
                    "An unexpected error occurred when checking the status of the client pack with product code {0} " +
                    "and patch code {1}: {2}",
                    WindowsInstallerHelper.ToBracketedString(target.ProductCode),
                    WindowsInstallerHelper.ToBracketedString(target.PackageCode),
                    innerException.Message),
                innerException), "24113", "UnexpectedCPStatusError",
                ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// Accepts only a Windows Installer InstallerException. Unlike most wrappers here, the text
        /// carries none of the target's codes, only the installer's message, so the target passed
        /// to MakeError is the sole link to the package in this call.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetInstalledCPExtractError(
            Microsoft.Deployment.WindowsInstaller.InstallerException innerException,
            ClientPackPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture,
                    "An error occurred when extracting data from a previously installed client pack: {0}",
                    innerException.Message),
                innerException), "24120", "InstalledCPExtractError",
                ErrorDataType.Execution, target);
        }

        /// <summary>
        /// Inserts previousPack.DisplayName so the log names the older pack whose updates would be
        /// dropped: updates that are neither carried into the current pack nor listed for removal.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetCPUnintendedRemovedUpdates(
            Microsoft.Deployment.WindowsInstaller.PatchInstallation previousPack, ClientPackPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(
                new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    "The previous client pack {0} contains updates that are not present in either the current pack " +
                    "or the remove list.", previousPack.DisplayName)), "24127", "CPUnintendedRemovedUpdates",
                ErrorDataType.Validation, target);
        }

        /// <summary>
        /// Validation error raised against an older-to-newer comparison that came out reversed;
        /// only the previous pack's display name appears in the text, not either version number.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetCPDowngrade(
            Microsoft.Deployment.WindowsInstaller.PatchInstallation previousPack, ClientPackPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(
                    CultureInfo.CurrentCulture,
                    "The previous client pack {0} has a higher version than the current pack.", previousPack.DisplayName)),
                "24129", "CPDowngrade", ErrorDataType.Validation, target);
        }

        /// <summary>
        /// Repair failures come from Windows Installer, hence the ExternalExecution category, which
        /// the install and uninstall InstallerException wrappers below share, rather than
        /// Execution.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetCPRepairWindowsInstallerError(
            Microsoft.Deployment.WindowsInstaller.InstallerException innerException, ClientPackPackage target)
        {
            // Note: It's not worth localizing this message, as it gets mangled by our pipeline software.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(
                    CultureInfo.CurrentCulture,
                    "An error occurred when attempting to repair the base install for the client pack (product code {0}): {1}",
                    WindowsInstallerHelper.ToBracketedString(target.ProductCode), innerException.Message),
                innerException), "24134", "CPRepairWindowsInstallerError", ErrorDataType.ExternalExecution, target);
        }

        /// <summary>
        /// Install counterpart of the repair error, id 24141. The message holds only the
        /// installer's text and no product or patch code.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetCPInstallationWindowsInstallerError(
            Microsoft.Deployment.WindowsInstaller.InstallerException innerException, ClientPackPackage target)
        {
            // Note: It's not worth localizing this message, as it gets mangled by our pipeline software.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(
                    CultureInfo.CurrentCulture,
                    "A Windows Installer error occurred when installing the client pack: {0}",
                    innerException.Message),
                innerException), "24141", "CPInstallationWindowsInstallerError",
                ErrorDataType.ExternalExecution, target);
        }

        /// <summary>
        /// Wraps any non-installer failure during client pack installation under the Unknown
        /// category, quoting both codes and the original message.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedCPInstallError(Exception innerException,
            ClientPackPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format
                (CultureInfo.CurrentCulture,
                    "An unexpected error occurred when installing the client pack with product code {0} " +
                    "and patch code {1}: {2}",
                    WindowsInstallerHelper.ToBracketedString(target.ProductCode),
                    WindowsInstallerHelper.ToBracketedString(target.PackageCode),
                    innerException.Message),
                innerException), "24148", "UnexpectedCPInstallError",
                ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// Uninstall counterpart of the installer-error wrapper, id 24155. The text refers to
        /// client packs in the plural and includes no codes.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetCPUninstallationWindowsInstallerError(
            Microsoft.Deployment.WindowsInstaller.InstallerException innerException, ClientPackPackage target)
        {
            // Note: It's not worth localizing this message, as it gets mangled by our pipeline software.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(
                    CultureInfo.CurrentCulture,
                    "A Windows Installer error occurred when uninstalling client packs: {0}",
                    innerException.Message),
                innerException), "24155", "CPUninstallationWindowsInstallerError", ErrorDataType.ExternalExecution,
                target);
        }

        /// <summary>
        /// Unexpected uninstall failure; shares its layout with the status and install catch-alls,
        /// differing only in wording and id 24162.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedCPUninstallError(Exception innerException,
            ClientPackPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format
                (CultureInfo.CurrentCulture,
                    "An unexpected error occurred when uninstalling the client pack with product code {0} " +
                    "and patch code {1}: {2}",
                    WindowsInstallerHelper.ToBracketedString(target.ProductCode),
                    WindowsInstallerHelper.ToBracketedString(target.PackageCode),
                    innerException.Message),
                innerException), "24162", "UnexpectedCPUninstallError",
                ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// The caller's exception itself becomes the reported error: its own message and type reach
        /// MakeError unchanged, with only the id 24169 and the Execution category added by this
        /// call.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetInstalledPackageInvalid(Exception specificException,
            ClientPackPackage target)
        {
            // No need to wrap in a more generic exception: Whatever is going wrong will have a more specific
            // knowledgebase code and message than "can't extract because there's no data/it's not valid" and
            // may have useful information about what's causing the problem.
            // Besides, we can't wind up here because the MSI is invalid: That'd create NRE or would
            // make MSI code 1016 (Property type undefined) the InnerException.
            return KnowledgebaseProviderBase.MakeError(specificException, "24169", "InstalledPackageInvalid",
                ErrorDataType.Execution, target);
        }

        #endregion

        #region EpicMsiPackage (240xx)

        /// <summary>
        /// Epic MSI counterpart of the client pack version error. It quotes only ProductCode and is
        /// filed as External, where the client pack version error uses Execution.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetEpicMsiPackageVersionExtractError(Exception innerException,
            EpicMsiPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format
                (CultureInfo.CurrentCulture,
                    "An error was encountered when determining the package version for the package with product code {0}: {1}",
                    WindowsInstallerHelper.ToBracketedString(target.ProductCode), innerException.Message),
                innerException), "24057", "EpicMsiPackageVersionExtractError", ErrorDataType.External, target);
        }

        /// <summary>
        /// Uses related.ProductName directly, whereas the next two methods format the related
        /// product through WindowsInstallerHelper.FormatProductName.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetEpicMsiNewerVersion(
            Microsoft.Deployment.WindowsInstaller.ProductInstallation related, EpicMsiPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(
                    string.Format(CultureInfo.CurrentCulture,
                        "An installation ({0}) was detected that is newer than the current installation.",
                        related.ProductName)),
                "24064", "EpicMsiNewerVersion", ErrorDataType.Validation, target);
        }

        /// <summary>
        /// Validation error for a related installation that holds updates this package lacks.
        /// Continuing requires those updates to be named in the remove list, which the message
        /// tells the reader.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetEpicMsiRemovedUpdateNotInRemoveList(
            Microsoft.Deployment.WindowsInstaller.ProductInstallation related, EpicMsiPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(
                string.Format(CultureInfo.CurrentCulture,
                    "An installation ({0}) was detected that contains SUs not found in this package. These updates must be " +
                    "explicitly listed in the remove list in order to continue.", WindowsInstallerHelper.FormatProductName(related))),
                "24071", "EpicMsiRemovedUpdateNotInRemoveList", ErrorDataType.Validation, target);
        }

        /// <summary>
        /// Raised as a FileNotFoundException with category ResourceNotFound, because without a
        /// readable cached or source package the installed updates cannot be compared. The message
        /// is built by concatenation, not string.Format.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetEpicMsiRelatedPackageNotFound(
            Microsoft.Deployment.WindowsInstaller.ProductInstallation related, EpicMsiPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(
                new System.IO.FileNotFoundException("The cached local package or source package for related package " +
                                                    WindowsInstallerHelper.FormatProductName(related) +
                                                    " cannot be found or read. Unable to compare installed updates."),
                "24072", "EpicMsiRelatedPackageNotFound", ErrorDataType.ResourceNotFound, target);
        }

        /// <summary>
        /// Epic MSI twin of GetCPUpdatesRemovedAndIncluded (24092). It has the same wording apart
        /// from "package", and its own id 24076.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetEpicMsiUpdatesRemovedAndIncluded(EpicMsiPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(
                new InvalidOperationException("One or more updates included in the package is also listed in the " +
                                              "remove list."), "24076", "EpicMsiUpdatesRemovedAndIncluded",
                ErrorDataType.Validation, target);
        }

        /// <summary>
        /// Wraps failures while enumerating related products. Only the inner message is quoted, so
        /// innerException must be non-null.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetEpicMsiRelatedProductsError(Exception innerException,
            EpicMsiPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(
                    string.Format(CultureInfo.CurrentCulture, "An error occurred when detecting related products: {0}",
                        innerException.Message),
                    innerException), "24078", "EpicMsiRelatedProductsError", ErrorDataType.Execution, target);
        }

        #endregion

        #region MsiPackage (240xx)

        /// <summary>
        /// Takes the WindowsInstallerPackageBase base type, so any package kind can report a busy
        /// installer. The External category marks the cause as outside this code.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWindowsInstallerBusyError(WindowsInstallerPackageBase target)
        {
            return KnowledgebaseProviderBase.MakeError(
                new ApplicationException("Action could not be completed because Windows installer is busy."), "33501",
                "WindowsInstallerBusyError", ErrorDataType.External, target);
        }

        /// <summary>
        /// Plain MSI packages need only ProductCode to check status, unlike client packs, which
        /// also need PackageCode (24085).
        /// </summary>
        public static MessageEventArgs<ErrorData> GetProductCodeMissing(MsiPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(
                new InvalidOperationException("The ProductCode must be specified to determine the status of the " +
                                              "installed product."), "24015", "ProductCodeMissing",
                ErrorDataType.ResourceNotDefined, target);
        }

        /// <summary>
        /// First of three catch-alls for status (24022), install (24029) and uninstall (24036), all
        /// under the Unknown category with the bracketed ProductCode and inner message.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedMsiStatusError(Exception innerException,
            MsiPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format
                (CultureInfo.CurrentCulture,
                    "An unexpected error occurred when checking the status of the product with product code {0}: {1}",
                    WindowsInstallerHelper.ToBracketedString(target.ProductCode),
                    innerException.Message),
                innerException), "24022", "UnexpectedMsiStatusError",
                ErrorDataType.Unknown, target);
        }

        public static MessageEventArgs<ErrorData> GetUnexpectedMsiInstallError(Exception innerException,
            MsiPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format
                (CultureInfo.CurrentCulture,
                    "An unexpected error occurred when installing the product with product code {0}: {1}",
                    WindowsInstallerHelper.ToBracketedString(target.ProductCode),
                    innerException.Message),
                innerException), "24029", "UnexpectedMsiInstallError",
                ErrorDataType.Unknown, target);
        }

        public static MessageEventArgs<ErrorData> GetUnexpectedMsiUninstallError(Exception innerException,
            MsiPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format
                (CultureInfo.CurrentCulture,
                    "An unexpected error occurred when uninstalling the product with product code {0}: {1}",
                    WindowsInstallerHelper.ToBracketedString(target.ProductCode),
                    innerException.Message),
                innerException), "24036", "UnexpectedMsiUninstallError",
                ErrorDataType.Unknown, target);
        }

        /// <summary>
        /// Installer-error wrapper for installs, id 24043. Unlike the client pack version, it does
        /// quote the product code.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetMsiWindowsInstallerInstallError(
            Microsoft.Deployment.WindowsInstaller.InstallerException innerException, MsiPackage target)
        {
            // Note: It's not worth localizing this message, as it gets mangled by our pipeline software.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(
                    CultureInfo.CurrentCulture,
                    "A Windows Installer error occurred when installing the product with product code {0}: {1}",
                    WindowsInstallerHelper.ToBracketedString(target.ProductCode),
                    innerException.Message),
                innerException), "24043", "MsiWindowsInstallerInstallError",
                ErrorDataType.ExternalExecution, target);
        }

        /// <summary>
        /// Uninstall twin of the method above, id 24050; it differs only in wording.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetMsiWindowsInstallerUninstallError(
            Microsoft.Deployment.WindowsInstaller.InstallerException innerException, MsiPackage target)
        {
            // Note: It's not worth localizing this message, as it gets mangled by our pipeline software.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(
                    CultureInfo.CurrentCulture,
                    "A Windows Installer error occurred when uninstalling the product with product code {0}: {1}",
                    WindowsInstallerHelper.ToBracketedString(target.ProductCode),
                    innerException.Message),
                innerException), "24050", "MsiWindowsInstallerUninstallError", ErrorDataType.ExternalExecution, target);
        }

        #endregion

        #region Format data helpers

        /// <summary>
        /// SetErrorId attaches id 24201 and returns an ArgumentException, so a caller can throw it
        /// with its type intact. It covers a missing MajorVersion in the PackData table.
        /// </summary>
        public static ArgumentException GetNoCPMajorVersionException()
        {
            return KnowledgebaseProviderBase.SetErrorId(
                new ArgumentException("The client pack's PackData table does not contain a value for MajorVersion"),
                "24201");
        }

        /// <summary>
        /// The minor version is read from Max_IU in MsiPatchMetadata, so a missing Max_IU value
        /// yields id 24208.
        /// </summary>
        public static ArgumentException GetNoCPMinorVersionException()
        {
            return KnowledgebaseProviderBase.SetErrorId(
                new ArgumentException("The client pack's MsiPatchMetadata table does not contain a value for Max_IU"),
                "24208");
        }

        /// <summary>
        /// Covers a pack number that could not be read from MsiPatchSequence, id 24215.
        /// </summary>
        public static ArgumentException GetNoCPPackVersionException()
        {
            return KnowledgebaseProviderBase.SetErrorId(
                new ArgumentException(
                    "The patch sequence (pack number) could not be extracted from the client pack's MsiPatchSequence table")
                , "24215");
        }

        /// <summary>
        /// GenerateError receives a prefix ending in ": " together with the InstallerException and
        /// id 24222, and returns an ApplicationException rather than an event.
        /// </summary>
        public static ApplicationException GetCPVersionExtractInstallerException(
            Microsoft.Deployment.WindowsInstaller.InstallerException innerException)
        {
            // Note: It's not worth localizing this message, as it gets mangled by our pipeline software.
            return KnowledgebaseProviderBase.GenerateError(
                "An installer exception occurred when extracting client pack version data: ", "24222", innerException);
        }

        #endregion

        #region Miscellaneous

        /// <summary>
        /// Reads target.PackageFile.Path, so PackageFile must be non-null. Path and inner message
        /// are joined by concatenation, and the result is filed as a Validation error under id
        /// 24225.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetEnsureWindowsInstallerLocallyWarning(Exception innerException,
            WindowsInstallerPackageBase target)
        {
            return KnowledgebaseProviderBase.MakeError(
                new ApplicationException(
                    "An error occurred when attempting to create a local copy of the Windows Installer package " +
                    target.PackageFile.Path + ": " + innerException.Message, innerException), "24225",
                "EnsureWindowsInstallerLocallyWarning", ErrorDataType.Validation, target);
        }

        /// <summary>
        /// There is no inner exception here; the source and destination paths are the only detail
        /// recorded for the failed copy.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetCopyWindowsInstallerLocallyWarning(string source, string dest,
            WindowsInstallerPackageBase target)
        {
            return KnowledgebaseProviderBase.MakeError(
                new ApplicationException(
                    string.Format("Unable to copy Windows Installer package from {0} to {1}.", source, dest)),
                "24226", "CopyWindowsInstallerLocallyError", ErrorDataType.Validation, target);
        }

        #endregion
    }
}
