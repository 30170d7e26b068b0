/*
 * Wraps an exception that escaped an activator's work in a knowledgebase error record, so that
 * ComponentActivatorBase.Activate can report it through OnError before returning false.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Knowledgebase
{
    /// <summary>
    /// Represents an error that indicates the activation component experienced an unexpected condition during activation.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors",
        Justification =
            "There is really not a proper way to provide the objects we need to give good error reporting in this framework without having placeholder names for the parameters.")]
    internal class ErrorOccurredInActivationErrorData : KnowledgebaseErrorData
    {
        /// <summary>
        /// The inner message is copied into the new ApplicationException and the original is kept
        /// as its inner exception, so both reach the report; a null innerException would throw here
        /// because its Message is read.
        /// </summary>
        public ErrorOccurredInActivationErrorData(Exception innerException, ComponentActivatorBase target)
            : base(
                new ApplicationException($"An unexpected error occurred while activating: {innerException.Message}",
                    innerException), "43000", "CompActBaseErrorOccurredInActivation", ErrorDataType.System,
                target)
        {
        }
    }
}
