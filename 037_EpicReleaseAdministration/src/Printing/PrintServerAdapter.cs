using System;
using System.Diagnostics.CodeAnalysis;
using System.Printing;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// Adapter for <see cref="PrintServer"/> to provide seams for unit testing.
    /// </summary>
    internal class PrintServerAdapter : IPrintServer, IDisposable
    {
        /// <summary>
        /// The adapter owns this server. Disposing the adapter disposes it too.
        /// </summary>
        private readonly PrintServer _printServer;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="printServer"></param>
        public PrintServerAdapter(PrintServer printServer)
        {
            _printServer = printServer ?? throw new ArgumentNullException(nameof(printServer));
        }

        [SuppressMessage("Minor Code Smell", "S2365:Properties should not make collection or array copies", Justification = "Wrapper for another class")]
        /// <summary>
		/// Overrides the standard GetPrintQueues method to return installed printer information.
		/// </summary>
		/// <param name="enumerationFlag"></param>
		/// <returns></returns>
		public PrintQueueCollection GetPrintQueues(EnumeratedPrintQueueTypes[] enumerationFlag)
        {
            // Passed straight through, so the behaviour and exceptions are those of PrintServer.
            return _printServer.GetPrintQueues(enumerationFlag);
        }

        /// <summary>
        /// Overrides the standard InstallPrintQueue method to install a printer on the server.
        /// </summary>
        /// <param name="printQueueName"></param>
        /// <param name="driverName"></param>
        /// <param name="portNames"></param>
        /// <param name="printProcessor"></param>
        /// <param name="printQueueAttributes"></param>
        /// <param name="printQueueShareName"></param>
        /// <param name="printQueueComment"></param>
        /// <param name="printQueueLocation"></param>
        /// <param name="printQueueSeparatorFile"></param>
        /// <param name="printQueuePriority"></param>
        /// <param name="printQueueDefaultPriority"></param>
        /// <returns></returns>
        public PrintQueue InstallPrintQueue(string printQueueName, string driverName, string[] portNames, string printProcessor,
            PrintQueueAttributes printQueueAttributes, string printQueueShareName, string printQueueComment, string printQueueLocation,
            string printQueueSeparatorFile, int printQueuePriority, int printQueueDefaultPriority)
        {
            // Passed straight through. Every argument reaches PrintServer.InstallPrintQueue
            // unchanged.
            return _printServer.InstallPrintQueue(printQueueName, driverName, portNames, printProcessor, printQueueAttributes,
                            printQueueShareName, printQueueComment, printQueueLocation, printQueueSeparatorFile, printQueuePriority,
                            printQueueDefaultPriority);
        }

        /// <summary>
        /// Dispose this instance.
        /// </summary>
        public void Dispose()
        {
            // After this the wrapped PrintServer must not be used by whoever supplied it.
            _printServer?.Dispose();
        }
    }
}
