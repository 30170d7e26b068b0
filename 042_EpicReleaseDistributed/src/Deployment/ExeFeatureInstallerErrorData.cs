using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Deployment
{
    /// <summary>
    /// Represents an error that occurs during an AutomationObservable action.
    /// </summary>
    internal class ExeFeatureInstallerErrorData : KnowledgebaseErrorData
    {
        /// <summary>
        /// The caught exception is wrapped as the inner exception of an ApplicationException. Its
        /// message is copied after a fixed prefix.
        /// </summary>
        private const string ErrorName = "ExeFeatureInstallerError";

        /// <summary>
        /// Every instance is reported as fatal under one fixed code.
        /// </summary>
        private const ErrorDataType ErrorType = ErrorDataType.FatalError;

        /// <summary>
        /// Instantiates a new instance of this ExeFeatureInstallerErrorData class
        /// </summary>
        /// <param name="exception">The exception that was encountered while attempting to install the EXE based feature.</param>
        public ExeFeatureInstallerErrorData(Exception exception) : base(new ApplicationException($"Failed to install EXE based feature: {exception.Message}", exception), "45356", ErrorName, ErrorType)
        {
        }
    }
}
