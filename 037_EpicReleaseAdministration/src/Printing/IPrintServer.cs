using System;
using System.Printing;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// PrintServer wrapper
    /// </summary>
    public interface IPrintServer : IDisposable
    {
        /// <summary>
        /// Gets printers from the print queues
        /// </summary>
        /// <param name="enumerationFlag">printer enumeration flags</param>
        /// <returns>a collection of print queues</returns>
        PrintQueueCollection GetPrintQueues(EnumeratedPrintQueueTypes[] enumerationFlag);

        /// <summary>
        /// Creates printer queues
        /// </summary>
        /// <param name="printQueueName">printer name</param>
        /// <param name="driverName">driver name</param>
        /// <param name="portNames">port names</param>
        /// <param name="printProcessor">print processor</param>
        /// <param name="printQueueAttributes">printer queue attributes</param>
        /// <param name="printQueueShareName">printer queue share name</param>
        /// <param name="printQueueComment">printer queue comment</param>
        /// <param name="printQueueLocation">printer queue location</param>
        /// <param name="printQueueSeparatorFile">printer queue separator file</param>
        /// <param name="printQueuePriority">printer queue priority (0-99)</param>
        /// <param name="printQueueDefaultPriority">printer queue default priority (Normal, View, Document)</param>
        /// <returns>the newly created print queue</returns>
        PrintQueue InstallPrintQueue(
            string printQueueName, 
            string driverName, 
            string[] portNames,
            string printProcessor, 
            PrintQueueAttributes printQueueAttributes,
            string printQueueShareName, 
            string printQueueComment, 
            string printQueueLocation,
            string printQueueSeparatorFile, 
            int printQueuePriority, 
            int printQueueDefaultPriority);
    }
}
