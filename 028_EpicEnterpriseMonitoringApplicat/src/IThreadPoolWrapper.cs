using System.Threading;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
  /// <summary>
  /// Unlike ThreadPool.QueueUserWorkItem, this returns no success flag. Callers cannot tell whether
  /// queuing succeeded.
  /// </summary>
  public interface IThreadPoolWrapper
  {
    // same implementation as public static bool QueueUserWorkItem(WaitCallback waitCallback,object state); in <ThreadPool>
    void QueueUserWorkItem(WaitCallback waitCallback, object state);
  }
}
