using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Deployment
{
    /// <summary>
    /// Represents an error that occurs during an AutomationObservable action.
    /// </summary>
    internal class WindowsFeaturePackageInstallErrorData : KnowledgebaseErrorData
    {
        /// <summary>
        /// The caught exception is wrapped as the inner exception of an ApplicationException. Its
        /// message is copied after a fixed prefix.
        /// </summary>
        private const string ErrorName = "WindowsFeaturePackageInstallError";

        /// <summary>
        /// Every instance is reported as fatal under one fixed code.
        /// </summary>
        private const ErrorDataType ErrorType = ErrorDataType.FatalError;

        /// <summary>
        /// Instantiates a new instance of this WindowsFeaturePackageInstallErrorData class
        /// </summary>
        /// <param name="exception">The exception that was encountered.</param>
        public WindowsFeaturePackageInstallErrorData(Exception exception) : base(new ApplicationException($"Failed to install Windows features: {exception.Message}", exception), "45357", ErrorName, ErrorType)
        {
        }
    }
}
