/*
 * Runs one latency request asynchronously, taking no arguments and returning an ILatencyResponse.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Net;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.WebRequests
{
    internal interface ILatencyOperationRunner
    {
        Task<ILatencyResponse> ExecuteLatencyRequestAsync();
    }
}
