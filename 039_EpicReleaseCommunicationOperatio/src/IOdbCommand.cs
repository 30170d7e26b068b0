using System;

namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>
    /// MUST implement IAsyncResult
    /// Defines the interface to be implemented by INTERSYSTEMS Operational Database's odb.NET.
    /// Used to created command(s) that can be executed on the ODB server
    /// </summary>
    /// <typeparam name="TResponseType">Type of response expected from the command's output</typeparam>
    public interface IOdbCommand<TResponseType>
    {
        /// <summary>
        /// MUST implement async execute operation
        /// </summary>
        /// <param name="callback">The callback set for this async execute request</param>
        /// <param name="asyncState">The passed-in state for this async execute request</param>
        /// <returns>The result of begin execute request</returns>
        IAsyncResult BeginExecute(AsyncCallback callback, object asyncState);

        /// <summary>
        /// MUST implement and end execute method
        /// </summary>
        /// <param name="asyncResult">The return result from previous begin execute</param>
        /// <returns>Success of previously executed operation</returns>
        bool EndExecute(IAsyncResult asyncResult);

        /// <summary>
        /// MUST implement a way to execute the command
        /// </summary>
        void Execute();

        /// <summary>
        /// MUST have a property for the response from the odb server
        /// </summary>
        TResponseType Response { get; set; }
    }

    /// <summary>
    /// Defines the interface to be implemented by INTERSYSTEMS Operational Database's odb.NET.
    /// Used to created command(s) that can be executed on the ODB server
    /// </summary>
    /// <typeparam name="TRequestType">Type of request required for the command</typeparam>
    /// <typeparam name="TResponseType">Type of response expected from the command's output</typeparam>
    public interface IOdbCommand<TRequestType, TResponseType> : IOdbCommand<TResponseType>
    {
        /// <summary>
        /// MUST hold the necessary request for the command to execute
        /// </summary>
        TRequestType Request { get; set; }
    }
}
