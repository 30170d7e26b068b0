using System.Collections.Generic;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// A class containing the specifications to execute the Print Queue deployment.
    /// </summary>
    public class DeployQueuesExecutorInput
    {
        /// <summary>
        /// Gets or sets the collection of <see cref="Epic.Release.Administration.Printing.Printer"/>
        /// to deploy to the specific print server.
        /// </summary>
        public IReadOnlyList<Printer> Printers { get; set; }

        /// <summary>
        /// Gets or sets an IReadOnlyDictionary where key is driver file name without extension and value
        /// is <see cref="PrinterDriverSettingsData"/> containing data about the associated printer driver.
        /// </summary>
        public IReadOnlyDictionary<string, PrinterDriverSettingsData> DriverSettingsForDriver { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to overwrite existing printers on the machine. 
        /// </summary>
        public bool OverwritePrinterProperties { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to deploy printers concurrently.
        /// </summary>
        public bool Concurrent { get; set; }
    }
}
