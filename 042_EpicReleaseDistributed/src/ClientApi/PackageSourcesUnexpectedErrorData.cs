/*
 * Turns a failure while checking package download sources into error data with a fixed id, name
 * and category, wrapping the inner exception in an ApplicationException.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ClientApi
{
    internal class PackageSourcesUnexpectedErrorData : KnowledgebaseErrorData
    {
        /// <summary>
        /// innerException must not be null, because its Message is read before the base constructor
        /// runs.
        /// </summary>
        public PackageSourcesUnexpectedErrorData(Exception innerException, IAutomationObservable target)
            : base(new ApplicationException($"An error occurred when attempting to check package download sources: {innerException.Message}", innerException),
                   "45353",
                   "PackageSourcesUnexpectedError",
                   ErrorDataType.PackageDownloadSource,
                   target)
        {
        }
    }
}
