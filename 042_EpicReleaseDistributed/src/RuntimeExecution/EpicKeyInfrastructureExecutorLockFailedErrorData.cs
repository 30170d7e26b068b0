/*
 * Builds an installation-error knowledgebase record for a failed lock on an environment
 * configuration file, wrapping a fixed message in an ApplicationException for the base class.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.RuntimeExecution
{
    internal class EpicKeyInfrastructureExecutorLockFailedErrorData : KnowledgebaseErrorData
    {
        private const string ErrorName = "EpicKeyInfrastructureExecutorLockFailedErrorData";
        private const ErrorDataType ErrorType = ErrorDataType.InstallationError;

        /// <summary>
        /// Keeps the caught exception as the inner exception so the cause travels with the record;
        /// both constructors pass the same code, name and type.
        /// </summary>
        public EpicKeyInfrastructureExecutorLockFailedErrorData(Exception ex, IAutomationObservable target)
            : base(new ApplicationException(
                    "Failed to obtain lock for Epic Key Infrastructure environment configuration file.", ex), "45371", ErrorName, ErrorType, target)
        {
        }

        /// <summary>
        /// Used when no exception is available; the ApplicationException then carries no inner
        /// exception.
        /// </summary>
        public EpicKeyInfrastructureExecutorLockFailedErrorData(IAutomationObservable target)
            : base(new ApplicationException(
                    "Failed to obtain lock for Epic Key Infrastructure environment configuration file."), "45371", ErrorName, ErrorType, target)
        {
        }
    }
}
