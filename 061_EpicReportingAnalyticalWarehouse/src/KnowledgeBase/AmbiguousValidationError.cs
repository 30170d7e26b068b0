/*
 * Knowledge-base error with code 46103, raised when the validation exe returns a status code that
 * shows neither success nor failure, wrapping a fixed exception message.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Reporting.Analytical.Warehouse.Distributed.KnowledgeBase
{
    internal class AmbiguousValidationError : KnowledgebaseErrorData
    {
        public AmbiguousValidationError(IAutomationObservable target) : base(
            new Exception("The status code returned from Validation exe is ambiguous - it does not indicate a success or a failure"),
            "46103", nameof(AmbiguousValidationError), ErrorDataType.Error, target)
        {
        }
    }
}
