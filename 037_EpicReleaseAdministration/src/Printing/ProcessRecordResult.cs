using System;
using System.Collections.Generic;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// Result from Process Record.
    /// </summary>
    [Serializable]
    public class ProcessRecordResult
    {
        /// <summary>
        /// Result from Process Record.
        /// </summary>
        /// <param name="successPrinters"></param>
        /// <param name="skippedPrinters"></param>
        /// <param name="failurePrintersWithReason"></param>
        public ProcessRecordResult(IReadOnlyCollection<string> successPrinters, IReadOnlyCollection<string> skippedPrinters,
            IReadOnlyDictionary<string, string> failurePrintersWithReason)
        {
            // Each collection is required. The properties keep the references passed in, so later
            // changes by the caller show through.
            SuccessPrinters = successPrinters ?? throw new ArgumentNullException(nameof(successPrinters));
            SkippedPrinters = skippedPrinters ?? throw new ArgumentNullException(nameof(skippedPrinters));
            FailurePrintersWithReason = failurePrintersWithReason ?? throw new ArgumentNullException(nameof(failurePrintersWithReason));
        }

        /// <summary>
        /// Gets the success printers.
        /// </summary>
        /// <value>
        /// The success printers.
        /// </value>
        public IReadOnlyCollection<string> SuccessPrinters { get; }

        /// <summary>
        /// Gets the skipped printers.
        /// </summary>
        /// <value>
        /// The skipped printers.
        /// </value>
        public IReadOnlyCollection<string> SkippedPrinters { get; }

        /// <summary>
        /// Gets the failure printers with reason.
        /// </summary>
        /// <value>
        /// The failure printers with reason.
        /// </value>
        public IReadOnlyDictionary<string, string> FailurePrintersWithReason { get; }
    }
}
