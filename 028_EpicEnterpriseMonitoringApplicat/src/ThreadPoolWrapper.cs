/*
 * Implements IThreadPoolWrapper by passing each work item and its state straight to the .NET
 * thread pool.
 */
using System.Threading;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class ThreadPoolWrapper : IThreadPoolWrapper
    {
        public void QueueUserWorkItem(WaitCallback waitCallback, object state)
        {
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }
    }
}
