using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Executers;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Represents an error that occurs during an AutomationObservable action.
    /// </summary>
    internal class CollectorAuthenticationRetrievalErrorData : KnowledgebaseErrorData
    {
        /// <summary>
        /// Reported as a user-action error under one fixed code. The caught exception's message is
        /// added after a fixed description of the retrieval step.
        /// </summary>
        private const string ErrorName = "CollectorAuthenticationRetrievalError";

        private const ErrorDataType ErrorType = ErrorDataType.UserAction;

        /// <summary>
        /// Instantiates a new instance of this CollectorAuthenticationRetrievalErrorData class
        /// </summary>
        /// <param name="innerException">The exception that occurred while attempting to retrieve collector authentication data</param>
        /// <param name="target">The instance of the AutomationObservable that raised this the exception.</param>
        public CollectorAuthenticationRetrievalErrorData(Exception innerException, object target) : base(new ExecuterException($"An unexpected error occurred while attempting to retrieve collector authentication data: {innerException.Message}"), "42055", ErrorName, ErrorType, target)
        {
        }
    }
}
