using System;
using Epic.Release.Diagnostics;

namespace Epic.Reporting.Analytical.Warehouse.Distributed.KnowledgeBase
{
    /// <inheritdoc />
    public class CaboodleActionError : KnowledgebaseErrorData
    {
        /// <summary>
        /// Constructor for building a <see cref="CaboodleActionError"/>
        /// </summary>
        /// <param name="message">the error message</param>
        /// <param name="target">the original source of the message</param>
        public CaboodleActionError(string message, IAutomationObservable target) : base(new Exception(message ?? ""),
            "46102", nameof(CaboodleActionError), ErrorDataType.Error, target)
        {
        }

        /// <summary>
        /// Constructor for building a <see cref="CaboodleActionError"/>
        /// </summary>
        /// <param name="ex">the exception being recorded</param>
        /// <param name="target">the original source of the message</param>
        public CaboodleActionError(Exception ex, IAutomationObservable target) : base(ex, "46102", nameof(CaboodleActionError),
            ErrorDataType.Error, target)
        {
        }
    }
}
