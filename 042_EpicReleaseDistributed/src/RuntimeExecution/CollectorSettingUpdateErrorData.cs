using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.RunContext.Settings;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Represents an error that occurs during an AutomationObservable action.
    /// </summary>
    internal class CollectorSettingUpdateErrorData : KnowledgebaseErrorData
    {
        /// <summary>
        /// Reported as an invalid-configuration error under one fixed code. The caught exception's
        /// message is added after a fixed description of the settings update.
        /// </summary>
        private const string ErrorName = "CollectorSettingUpdateError";

        private const ErrorDataType ErrorType = ErrorDataType.InvalidConfiguration;

        /// <summary>
        /// Instantiates a new instance of this CollectorSettingUpdateErrorData class
        /// </summary>
        /// <param name="innerException">The exception that occurred while attempting to set the CollectorSettings</param>
        /// <param name="target">The instance of the AutomationObservable that raised this the exception.</param>
        public CollectorSettingUpdateErrorData(Exception innerException, object target) : base(new ExecuterException($"An unexpected error occurred attempting to update collector settings: {innerException.Message}"), "42061", ErrorName, ErrorType, target)
        {
        }
    }
}
