/*
 * Turns known failures in web deployment package parsing and installation into user-facing error
 * events. Each method builds an exception carrying the message, then passes it to
 * KnowledgebaseProviderBase.MakeError with a fixed code, a symbolic name, an ErrorDataType
 * severity and the object the error concerns, and returns the MessageEventArgs<ErrorData> that
 * call produces. The methods keep no state and do not call one another, so callers can use them in
 * any order. Paths, versions and inner messages are read from the arguments while the message is
 * formatted, so those arguments must be non-null.
 */
using Epic.Release.Diagnostics;
using System;
using System.Globalization;

namespace Epic.Release.Deployment.Package
{
    /// <summary>
    /// Defines the knowledgebase for the package library, which is composed of known error messages that will be displayed to users.
    /// </summary>
    static partial class Knowledgebase
    {
        #region Web Deployment Package Parsing

        /// <summary>
        /// No path is formatted because the base path is the value that is missing; only the
        /// package set is attached as the target.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepBasePackageNotSpecified(PackageFileSet target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException("The base package path was not specified."), "24551", "WebDepBasePackageNotSpecified", ErrorDataType.Error, target);
        }

        /// <summary>
        /// The path comes from the parser argument rather than from the set, so the message names
        /// whichever file was checked; severity is Warning, unlike the WarningWithBreak used for
        /// mismatched pairs below.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepNotBasePackage(IPackageParser parser, PackageFileSet target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "{0} is not a base package.", parser.Path)), "24558", "WebDepNotBasePackage", ErrorDataType.Warning, target);
        }

        /// <summary>
        /// All product-mismatch and version-mismatch errors use WarningWithBreak, and each reads
        /// both paths from the set's parsers while formatting, so a null BaseParser or PackParser
        /// here throws NullReferenceException instead of producing the event.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepBasePackPairForDifferentProducts(PackageFileSet target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The base package {0} and pack package {1} have different products.", target.BaseParser.Path, target.PackParser.Path)), "24565", "WebDepBasePackPairForDifferentProducts", ErrorDataType.WarningWithBreak, target);
        }

        /// <summary>
        /// Same shape as the base/pack product check, but compares PackParser with CustomParser;
        /// both must be set.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepPackCustomPairForDifferentProducts(PackageFileSet target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The EpicPack package {0} and CustomPack package {1} have different products.", target.PackParser.Path, target.CustomParser.Path)), "24567", "WebDepPackCustomPairForDifferentProducts", ErrorDataType.WarningWithBreak, target);
        }

        /// <summary>
        /// Covers the third pairing of the set's three parsers, BaseParser with CustomParser.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepBaseCustomPairForDifferentProducts(PackageFileSet target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The EpicBase package {0} and CustomPack package {1} have different products.", target.BaseParser.Path, target.CustomParser.Path)), "24569", "WebDepBaseCustomPairForDifferentProducts", ErrorDataType.WarningWithBreak, target);
        }

        /// <summary>
        /// The version objects are formatted directly, so their own string form appears in the
        /// text, whereas the pack/custom and base/custom overloads below format each object's
        /// Version property.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepBasePackPairHaveDifferentVersions(Versioning.PackageVersion baseMajorIU, Versioning.PackageVersion packMajorIU, PackageFileSet target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The base package {0} is for version {1}, while pack package {2} is for version {3}", target.BaseParser.Path, baseMajorIU, target.PackParser.Path, packMajorIU)), "24572", "WebDepBasePackPairHaveDifferentVersions", ErrorDataType.WarningWithBreak, target);
        }

        /// <summary>
        /// Formats packVersion.Version and customVersion.Version rather than the objects, so both
        /// version arguments and both parsers must be non-null.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepPackCustomPairHaveDifferentVersions(Versioning.PackageVersion packVersion, Versioning.PackageVersion customVersion, PackageFileSet target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The version of EpicPack package {0} is {1}, while the version of CustomPack package {2} is {3}", target.PackParser.Path, packVersion.Version, target.CustomParser.Path, customVersion.Version)), "24574", "WebDepPackCustomPairHaveDifferentVersions", ErrorDataType.WarningWithBreak, target);             
        }

        public static MessageEventArgs<ErrorData> GetWebDepBaseCustomPairHaveDifferentVersions(Versioning.PackageVersion baseVersion, Versioning.PackageVersion customVersion, PackageFileSet target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The version of EpicBase package {0} is {1}, while the version of CustomPack package {2} is {3}", target.BaseParser.Path, baseVersion.Version, target.CustomParser.Path, customVersion.Version)), "24576", "WebDepBaseCustomPairHaveDifferentVersions", ErrorDataType.WarningWithBreak, target);
        }

        /// <summary>
        /// May be reached when validation fails part way, so each parser is null-checked and an
        /// absent one is simply left out of the path list instead of throwing.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedWebDepValidatePackageSetError(Exception innerException, PackageFileSet target)
        {
            string basePath = "";
            string packPath = "";
            string customPath = "";

            if (target.BaseParser != null)
            {
                basePath = target.BaseParser.Path;
            }
            // Pack and custom paths carry a leading ", " so they follow the base path; for example
            // base "a.epk", no pack and custom "c.epk" give "a.epk, c.epk".
            if (target.PackParser != null)
            {
                packPath = string.Format(", {0}", target.PackParser.Path);
            }
            if (target.CustomParser != null)
            {
                customPath = string.Format(", {0}", target.CustomParser.Path);
            }

            // The inner exception is both quoted in the message and kept as InnerException, so its
            // stack is preserved; innerException must be non-null because its Message is read.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An unexpected error occurred when validating the package set {0}{1}{2}: {3}", basePath, packPath, customPath, innerException.Message), innerException), "24579", "UnexpectedWebDepValidatePackageSetError", ErrorDataType.Exception, target);
        }

        /// <summary>
        /// Same pattern as GetWebDepNotBasePackage, with Warning severity and the checked parser's
        /// path in the text.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepNotPackPackage(IPackageParser parser, PackageFileSet target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "{0} is not a pack package.", parser.Path)), "24586", "WebDepNotPackPackage", ErrorDataType.Warning, target);
        }

        public static MessageEventArgs<ErrorData> GetWebDepNotCustomPackage(IPackageParser parser, PackageFileSet target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "{0} is not a custom pack package.", parser.Path)), "24588", "WebDepNotCustomPackage", ErrorDataType.Warning, target);
        }

        #endregion Web Deployment Package Parsing

        #region Web Deployment Package Installation

        /// <summary>
        /// Chooses between two texts under the same code 24601: with no IIS installers the status
        /// needs only product, physical path and version, while any IIS installer adds application
        /// name and web site to the required list.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetDepPkgMissingInfoForStatus(DeploymentPackage target)
        {
            if (target.IisInstallers.Count == 0)
            {
                return KnowledgebaseProviderBase.MakeError(new InvalidOperationException("The product identifier, physical path, and version must be specified in order to calculate status."), "24601", "DepPkgMissingInfoForStatus", ErrorDataType.Information, target);
            }
            else
            {
                return KnowledgebaseProviderBase.MakeError(new InvalidOperationException("The product identifier, application name, web site, physical path, and version must be specified in order to calculate status."), "24601", "DepPkgMissingInfoForStatus", ErrorDataType.Information, target);
            }
        }

        /// <summary>
        /// Carries no path in the text; severity is WarningWithoutBreak.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetDepPkgExistingApplicationAtPath(DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException("Content already exists at one or more application paths that does not match the signature of this package"), "24608", "DepPkgExistingApplicationAtPath", ErrorDataType.WarningWithoutBreak, target);
        }

        /// <summary>
        /// Builds the message by plain concatenation rather than a culture-aware format and keeps
        /// the original exception as the inner exception.
        /// </summary>
        public static MessageEventArgs<ErrorData> DepPkgCreationError(Exception innerException, DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException("Deployment package installation failed to be created with error: " + innerException.Message, innerException), "24612", "DepPkgExistingApplicationAtPath", ErrorDataType.WarningWithoutBreak, target);
        }

        /// <summary>
        /// Quotes the inner message after a fixed prefix and keeps the original as InnerException,
        /// with Exception severity.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedDepPkgStatusError(Exception innerException, DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException("An unexpected error occurred when checking the status of the Epic Deployment Package application: " + innerException.Message, innerException), "24615", "UnexpectedDepPkgStatusError", ErrorDataType.Exception, target);
        }

        /// <summary>
        /// This and GetUnexpectedDepPkgInstallJobError produce identical text and severity; only
        /// the code (24622 versus 24629) and name tell a reader of the event which path failed.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedDepPkgInstallError(Exception innerException, DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException("An unexpected error occurred when installing the Epic Deployment Package application: " + innerException.Message, innerException), "24622", "UnexpectedDepPkgInstallError", ErrorDataType.InstallationException, target);
        }

        public static MessageEventArgs<ErrorData> GetUnexpectedDepPkgInstallJobError(Exception innerException, DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException("An unexpected error occurred when installing the Epic Deployment Package application: " + innerException.Message, innerException), "24629", "UnexpectedDepPkgInstallJobError", ErrorDataType.InstallationException, target);
        }

        /// <summary>
        /// Raised without an inner exception and at Information severity, so the text alone
        /// explains why installation stops.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetDepPkgPackageSetInvalid(DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException("The Epic Deployment Package base and pack are invalid or incompatible. Installation cannot continue."), "24636", "DepPkgPackageSetInvalid", ErrorDataType.Information, target);
        }

        /// <summary>
        /// Reads the failed package's path from BasePackage; the pack and custom overloads below
        /// read PackPackage and CustomPackPackage the same way, so the matching property must be
        /// non-null.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetDepPkgInstallingBasePackageFailed(DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException("Installation of the base package " + target.BasePackage.Path + " failed."), "24664", "DepPkgInstallingBasePackageFailed", ErrorDataType.InstallationException, target);
        }

        public static MessageEventArgs<ErrorData> GetDepPkgInstallingPackPackageFailed(DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException("Installation of the pack package " + target.PackPackage.Path + " failed."), "24671", "DepPkgInstallingPackPackageFailed", ErrorDataType.InstallationException, target);
        }

        public static MessageEventArgs<ErrorData> GetDepPkgInstallingCustomPackageFiled(DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException("Installation of the custom package " + target.CustomPackPackage.Path + " failed."), "24674", "DepPkgInstallingCustomPackageFailed", ErrorDataType.InstallationException, target);
        }

        public static MessageEventArgs<ErrorData> GetUnexpectedDepPkgContentInstallError(Exception innerException, DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException("An unexpected error occurred when installing package content: " + innerException.Message, innerException), "24678", "UnexpectedDepPkgContentInstallError", ErrorDataType.InstallationException, target);
        }

        /// <summary>
        /// The path comes from the parser being deployed, while the deployment package is only
        /// attached as the target; ProcessException severity groups it with the MSDeploy and zip
        /// process errors below.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetDepPkgMSDeployInitializationError(Exception innerException, IPackageParser parser, DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException("An error occurred when initializing MSDeploy to deploy " + parser.Path + ": " + innerException.Message, innerException), "24685", "DepPkgMSDeployInitializationError", ErrorDataType.ProcessException, target);
        }

        /// <summary>
        /// As with the install pair, this and the uninstall job overload share their text and
        /// differ only by code, 24692 versus 24699.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedDepPkgUninstallError(Exception innerException, DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException("An unexpected error occurred when uninstalling the Epic Deployment Package application: " + innerException.Message, innerException), "24692", "UnexpectedDepPkgUninstallError", ErrorDataType.InstallationException, target);
        }

        public static MessageEventArgs<ErrorData> GetUnexpectedDepPkgUninstallJobError(Exception innerException, DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException("An unexpected error occurred when uninstalling the Epic Deployment Package application: " + innerException.Message, innerException), "24699", "UnexpectedDepPkgUninstallJobError", ErrorDataType.InstallationException, target);
        }

        /// <summary>
        /// Lays the raw numeric type and text on separate lines, e.g. type 3 with message "x" gives
        /// "Type: 3", a blank line, "Message:", then "x"; target is typed object so any sender can
        /// be attached.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetDepPkgMSDeployProcessUnknown(int messageType, string eventMessage, object target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException($"Type: {messageType}\r\n\r\nMessage:\r\n{eventMessage}"), "24704", "DepPkgMSDeployProcessUnknown", ErrorDataType.ProcessException, target);
        }

        /// <summary>
        /// The event text becomes the exception message verbatim, with no prefix.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetDepPkgMSDeployProcessError(string eventMessage, object target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(eventMessage), "24706", "DepPkgMSDeployProcessError", ErrorDataType.ProcessException, target);
        }

        /// <summary>
        /// The caller's exception is passed through unwrapped, so its own type, message and stack
        /// become the error's exception.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetDepPkgZipProcessError(Exception exception, object target)
        {
            return KnowledgebaseProviderBase.MakeError(exception, "24708", "DepPkgZipProcessError", ErrorDataType.ProcessException, target);
        }

        /// <summary>
        /// Both directory checks use Error severity and put the rejected path in the text.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetDepPkgAppDirPathInvalid(string path, DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException("The application directory " + path + " is not a valid path."), "24713", "DepPkgAppDirPathInvalid", ErrorDataType.Error, target);
        }

        public static MessageEventArgs<ErrorData> GetDepPkgAppDirPathNonLocal(string path, DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException("The application directory " + path + " is not a local path."), "24714", "DepPkgAppDirPathNonLocal", ErrorDataType.Error, target);
        }

        /// <summary>
        /// Quotes the inner message after a fixed prefix and keeps the original exception as
        /// InnerException.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetUnexpectedDepPkgPostInstallError(Exception innerException, DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException("An unexpected error occurred when performing post-deployment configuration on application: " + innerException.Message, innerException), "24734", "UnexpectedDepPkgPostInstallError", ErrorDataType.InstallationException, target);
        }

        /// <summary>
        /// A fresh IOException with no inner exception, so only the destination path describes the
        /// failure.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetDepPkgContentDeploymentError(string path, DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new System.IO.IOException("An error occurred when copying package content to " + path + "."), "24741", "DepPkgContentDeploymentError", ErrorDataType.InstallationException, target);
        }

        /// <summary>
        /// Carries no path or inner exception; severity is Error.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetDepPkgPayloadNotDefined(DeploymentPackage target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException("Destination information was not provided for all package payloads. This must be provided in order to continue."), "24748", "DepPkgPayloadNotDefined", ErrorDataType.Error, target);
        }

        /// <summary>
        /// Targets the recovery executor rather than a package; the pool name is quoted in the text
        /// and severity is Information.
        /// </summary>
        public static MessageEventArgs<ErrorData> ApplicationUnhealthy(ApplicationPoolValidationRecoveryExecutor target, string applicationPoolName)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException($"The application pool '{applicationPoolName}' is unhealthy."), "24749", "DepPkgApplicationUnhealthy", ErrorDataType.Information, target);
        }

        /// <summary>
        /// Formats without a culture argument, unlike most methods here, and keeps the underlying
        /// recycle failure as the inner exception.
        /// </summary>
        public static MessageEventArgs<ErrorData> FailedToRecycle(Administration.Web.IApplicationPoolOperations target, string applicationPoolName, Exception ex)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format("Failed to recycle application pool '{0}'", applicationPoolName), ex), "24750", "DepPkgApplicationPoolRecycleFailure", ErrorDataType.Information, target);
        }

        #endregion Web Deployment Package Installation
    }
}
