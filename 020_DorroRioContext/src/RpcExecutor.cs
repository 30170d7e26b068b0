/*
 * Sends RPCs over the current context's connection. One method returns BulkRpc's success flag with
 * the result in an out parameter, and the other returns the text BuildBulkRpc produces.
 */
using System;
using DorroRio.Communication;

namespace DorroRio.Context
{
    /// <summary>
    /// This class handle RPC and BulkRpc dependency.
    /// </summary>
    public class RpcExecutor
    {
        [Obsolete("This ExecuteRpc uses BulkRpc which is not secure. Please use other ExecuteRpc.")]
        public virtual bool ExecuteRpc(string command, out string result, string fields)
        {
            result = "";
            return EpicContext.Current.Connection.BulkRpc(command, out result, fields);
        }

        public virtual string ExecuteRpc(string command,  params string[] args)
        {
            string result = "";
            EpicContext.Current.Connection.BuildBulkRpc(command, out result, args);
            return result;
        }
    }
}
