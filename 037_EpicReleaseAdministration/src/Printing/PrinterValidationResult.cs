using System.Collections.Generic;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// Validation result for printer.
    /// </summary>
    public class PrinterValidationResult
    {
        /// <summary>
        /// Gets or sets a value indicating whether [success].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [success]; otherwise, <c>false</c>.
        /// </value>
        public bool Success { get; set; }

        /// <summary>
        /// Gets or sets the printers to deploy.
        /// </summary>
        /// <value>
        /// The printers to deploy.
        /// </value>
        public HashSet<Printer> PrintersToDeploy { get; set; }

        /// <summary>
        /// Gets or sets the ports to add.
        /// </summary>
        /// <value>
        /// The ports to add.
        /// </value>
        public Dictionary<string, int> PortsToAdd { get; set; }

        /// <summary>
        /// Gets or sets the failure printers with reason.
        /// </summary>
        /// <value>
        /// The failure printers with reason.
        /// </value>
        public Dictionary<string, string> FailurePrintersWithReason { get; set; }
    }
}
