using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Represents an error that occurs during an <see cref="EpicKeyInfrastructureExecuter"/>.
    /// </summary>
    internal class EpicKeyInfrastructureExecutorInvalidSetupTaskErrorData : KnowledgebaseErrorData
    {
        /// <summary>
        /// Reported as invalid data under one fixed code. The reason is added after a fixed prefix,
        /// and no inner exception is attached.
        /// </summary>
        private const string ErrorName = "EpicKeyInfrastructureExecutorInvalidSetupTaskErrorData";

        private const ErrorDataType ErrorType = ErrorDataType.InvalidData;

        /// <summary>
        /// Instantiates a new instance of this <see cref="EpicKeyInfrastructureExecutorInvalidSetupTaskErrorData"/> class
        /// </summary>
        /// <param name="reason">The reason why the Key Setup failed.</param>
        /// <param name="target">The instance of the AutomationObservable that raised this the exception.</param>
        public EpicKeyInfrastructureExecutorInvalidSetupTaskErrorData(string reason, IAutomationObservable target) 
            : base(new InvalidOperationException($"Unable to process Epic Key Setup task: {reason}"), "45372", ErrorName, ErrorType, target)
        {
        }
    }
}
