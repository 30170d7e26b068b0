using System;
using Epic.Release.Diagnostics;

namespace Epic.Reporting.Analytical.Warehouse.Distributed.KnowledgeBase
{
    /// <inheritdoc />
    public class CaboodleConnectionFileError : KnowledgebaseErrorData
    {
        /// <inheritdoc />
        public CaboodleConnectionFileError(Exception ex, IAutomationObservable target) : base(ex, "46101",
            "ConnectionSettingsError", ErrorDataType.Error, target)
        {
        }
    }
}
