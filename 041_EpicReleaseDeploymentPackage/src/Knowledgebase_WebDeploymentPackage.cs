/*
 * Adds the errors for a single package file: not found, missing header, unexpected header parse
 * failure and extraction problems. Each follows the same KnowledgebaseProviderBase.MakeError call
 * with the parser as the target, so the parser's Path is the file named in the message.
 */
using Epic.Release.Diagnostics;
using System;
using System.Globalization;

namespace Epic.Release.Deployment.Package
{
    /// <content>
    /// Contains knowledgebase overloads relating to the web deployment package parsing.
    /// </content>
    partial class Knowledgebase
    {
        /// <summary>
        /// Wraps the message in a FileNotFoundException and classes it as PackageLoadException.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepPackageNotFound(IPackageParser target)
        {
            return KnowledgebaseProviderBase.MakeError(new System.IO.FileNotFoundException(string.Format(CultureInfo.CurrentCulture, "The Epic Web Package file was not found at {0}.", target.Path)), "24501", "WebDepPackageNotFound", ErrorDataType.PackageLoadException, target);
        }

        /// <summary>
        /// Forwards a null inner exception so both overloads share one message-building path.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepPackageMissingHeader(IPackageParser target)
        {
            return GetWebDepPackageMissingHeader(null, target);
        }

        public static MessageEventArgs<ErrorData> GetWebDepPackageMissingHeader(Exception innerException, IPackageParser target)
        {
            // The template holds only {0}; the branch below appends either ": {1}" for the inner
            // message or a closing period, so with inner message "bad" the text ends "header: bad"
            // and without one it ends "header.".
            string message = "The package at {0} does not contain a valid Epic Web Package header";

            if (innerException != null)
            {
                message = string.Format(CultureInfo.CurrentCulture, message + ": {1}", target.Path, innerException.Message);
            }
            else
            {
                message = string.Format(CultureInfo.CurrentCulture, message + ".", target.Path);
            }

            // innerException may be null here and is passed straight to the ApplicationException;
            // severity is Information.
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(message, innerException), "24508", "WebDepPackageMissingHeader", ErrorDataType.Information, target);
        }

        public static MessageEventArgs<ErrorData> GetUnexpectedWebDepPackageParseError(Exception innerException, IPackageParser target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "An unexpected error occurred when parsing the header for {0}: {1}", target.Path, innerException.Message), innerException), "24515", "UnexpectedWebDepPackageParseError", ErrorDataType.Exception, target);
        }

        /// <summary>
        /// No path is formatted because the destination is the missing value.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepExtractDestinationNotSpecified(IPackageParser target)
        {
            return KnowledgebaseProviderBase.MakeError(new ArgumentException("The destination to which to extract the Epic Web Package was not specified."), "24522", "WebDepExtractDestinationNotSpecified", ErrorDataType.Error, target);
        }

        public static MessageEventArgs<ErrorData> GetWebDepPackageExtractionFailed(IPackageParser target)
        {
            return KnowledgebaseProviderBase.MakeError(new ApplicationException(string.Format(CultureInfo.CurrentCulture, "Failed to extract the Epic Web Package at {0}.", target.Path)), "24529", "WebDepPackageExtractionFailed", ErrorDataType.Exception, target);
        }

        /// <summary>
        /// Covers both an invalid package and one not yet parsed with a single message and
        /// Information severity.
        /// </summary>
        public static MessageEventArgs<ErrorData> GetWebDepExtractInvalidPackage(IPackageParser target)
        {
            return KnowledgebaseProviderBase.MakeError(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The package at {0} is invalid or has not been parsed and cannot be extracted.", target.Path)), "24536", "WebDepExtractInvalidPackage", ErrorDataType.Information, target);
        }
    }
}
