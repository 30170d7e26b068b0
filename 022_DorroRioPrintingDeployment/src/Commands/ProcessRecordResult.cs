/*
 * Read-only summary of one Set-ECSMPrinters record, grouping print queue paths into succeeded and
 * skipped lists plus failed paths mapped to a reason. It is serializable so it can travel as
 * cmdlet output across remoting.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.Printing.Deployment.Commands
{
    [Serializable]
    public class ProcessRecordResult
    {
        /// <summary>
        /// Rejects any null argument with ArgumentNullException naming it, then keeps the passed
        /// collections themselves; it makes no copies.
        /// </summary>
        public ProcessRecordResult(IEnumerable<string> successPrinters, IEnumerable<string> skippedPrinters, IDictionary<string, string> failurePrintersWithReason)
        {
            if (successPrinters == null)
            {
                throw new ArgumentNullException("successPrinters");
            }

            if (skippedPrinters == null)
            {
                throw new ArgumentNullException("skippedPrinters");
            }

            if (failurePrintersWithReason == null)
            {
                throw new ArgumentNullException("failurePrintersWithReason");
            }

            SuccessPrinters = successPrinters;
            SkippedPrinters = skippedPrinters;
            FailurePrintersWithReason = failurePrintersWithReason;
        }

        public IEnumerable<string> SuccessPrinters { get; }
        public IEnumerable<string> SkippedPrinters { get; }
        public IDictionary<string, string> FailurePrintersWithReason { get; }
    }
}
