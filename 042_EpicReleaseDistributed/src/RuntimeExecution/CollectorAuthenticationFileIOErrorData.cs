using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Executers;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Represents an error that occurs during an AutomationObservable action.
    /// </summary>
    internal class CollectorAuthenticationFileIOErrorData : KnowledgebaseErrorData
    {
        /// <summary>
        /// Reported under one fixed code with the web-request failure type. The caught exception's
        /// message is added after a fixed description of the authentication update step.
        /// </summary>
        private const string ErrorName = "CollectorAuthenticationFileIOError";

        private const ErrorDataType ErrorType = ErrorDataType.WebRequestFailure;

        /// <summary>
        /// Instantiates a new instance of this CollectorAuthenticationFileIOErrorData class
        /// </summary>
        /// <param name="innerException">The exception that occurred while attempting to update the collectors allowed to be authenticated</param>
        /// <param name="target">The instance of the AutomationObservable that raised this the exception.</param>
        public CollectorAuthenticationFileIOErrorData(Exception innerException, object target) : base(new ExecuterException($"An unexpected error occurred while attempting to update the collectors allowed to be authenticated on the device: {innerException.Message}"), "42056", ErrorName, ErrorType, target)
        {
        }
    }
}
