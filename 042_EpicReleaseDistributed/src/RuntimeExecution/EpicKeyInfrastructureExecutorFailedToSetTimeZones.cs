using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Represents a failed attempt to set the TimeZones on the Epic Key Infrastructure.
    /// </summary>
    internal class EpicKeyInfrastructureExecutorFailedToSetTimeZones : KnowledgebaseErrorData
    {
        /// <summary>
        /// Both constructors use the same name, code and user-action-required type. They differ
        /// only in whether the thrown exception is attached as the inner exception.
        /// </summary>
        private const string ErrorName = "EpicKeyInfrastructureExecutorFailedToSetTimeZones";

        /// <summary>
        /// The reason is added after a fixed prefix, so "zone not found" becomes "Failed to set
        /// time zones on Epic Key Infrastructure: zone not found".
        /// </summary>
        private const ErrorDataType ErrorType = ErrorDataType.UserActionRequired;

        /// <summary>
        /// Instantiates a new instance of this EpicKeyInfrastructureExecutorFailedToSetTimeZones class
        /// </summary>
        /// <param name="reason">The reason the TimeZone failed to set.</param>
        /// <param name="target">The instance of the AutomationObservable that raised this the exception.</param>
        public EpicKeyInfrastructureExecutorFailedToSetTimeZones(string reason, IAutomationObservable target)
            : base(new InvalidOperationException($"Failed to set time zones on Epic Key Infrastructure: {reason}"), "45373", ErrorName, ErrorType, target)
        {
        }

        /// <summary>
        /// Instantiates a new instance of this EpicKeyInfrastructureExecutorFailedToSetTimeZones class
        /// </summary>
        /// <param name="reason">The reason the TimeZone failed to set.</param>
        /// <param name="innerException">The exception that was thrown when attempting to invoke the command to set the TimeZones on the EKI.</param>
        /// <param name="target">The instance of the AutomationObservable that raised this the exception.</param>
        public EpicKeyInfrastructureExecutorFailedToSetTimeZones(string reason, Exception innerException, IAutomationObservable target)
            : base(new InvalidOperationException($"Failed to set time zones on Epic Key Infrastructure: {reason}", innerException), "45373", ErrorName, ErrorType, target)
        {
        }
    }
}
