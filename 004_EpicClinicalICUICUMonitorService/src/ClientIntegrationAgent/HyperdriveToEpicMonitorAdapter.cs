/*
 * Implements IEpicMonitorAdapter as a stateless pass-through that hands each call to an existing
 * service: ActivePatientManager for patient and user state, MonitorUtilities for UI-thread
 * dispatch, ScheduledBackgroundJobManager for periodic jobs, FeatureTracking for usage counts and
 * KeepApplicationAlive for task waits. SendMonitorEvent is the only method that adds behaviour: it
 * defers firing the event through PushToUIThread instead of calling NotificationManager directly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.PerformanceUtilities;
using Epic.Clinical.ICU.ServiceObjects;
using DorroRio;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
  public class HyperdriveToEpicMonitorAdapter : IEpicMonitorAdapter
  {
    #region IEpicMonitorAdapter Members

    public void SendMonitorEvent(MonitorEventTypes type, PatientIdentification patient = null, string message = null, object data = null)
    {
      // The lambda ignores its argument, so null is passed as the payload, and the MonitorEvent is
      // built only when the queued action runs.
      PushToUIThread(new Action<object>(
      (obj) =>
      {
        NotificationManager.FireEvent(new MonitorEvent(type, patient, message, data));
      }), null);
    }

    public void SyncClientUserState(ApplicationState state)
    {
      ActivePatientManager.Instance.OnHyperspaceStateChanging(state);
    }

    public void PushToUIThread<T>(Action<T> runThis, T onThis)
    {
      MonitorUtilities.PushToUIThread(runThis, onThis);
    }

    public void PushToUIThreadBI<T>(Action<T> runThis, T onThis)
    {
      MonitorUtilities.PushToUIThreadBI(runThis, onThis);
    }

    public void FeatureTrackingStore(string featureID, int count)
    {
      FeatureTracking.Store(featureID, count);
    }
    
    public ScheduledBackgroundJobKey CreateAndAddBackgroundJob(TimeSpan execInterval, Func<object, object> exec)
    {
      CreateScheduledBackgroundJobArgs args = new CreateScheduledBackgroundJobArgs() { ExecutionInterval = execInterval, RunMethod = new ScheduledBackgroundJobRun(exec) };
      // The returned key is the only handle EndBackgroundJob accepts, so callers must keep it to
      // stop the job.
      ScheduledBackgroundJobKey key = ScheduledBackgroundJobManager.Instance.AddJob(args, ScheduledBackgroundJobType.Execution);

      return key;
    }

    public void EndBackgroundJob(ScheduledBackgroundJobKey key, bool runFinalTime)
    {
      ScheduledBackgroundJobManager.Instance.EndJob(key, runFinalTime);
    }

    public void WaitOnTask(Task task)
    {
      KeepApplicationAlive.WaitOnTask(task);
    }

    public void ClearActivePatient()
    {
      ActivePatientManager.Instance.ClearActivePatient();
    }

    public bool GrantHyperspaceApproval(PatientIdentification identifier)
    {
      return ActivePatientManager.Instance.GrantHyperspaceApproval(identifier);
    }

    public bool RequestPatientChange(RequestPatientChangeArgs args)
    {
      return ActivePatientManager.Instance.RequestPatientChange(args);
    }

    public bool HasTimeLimitElasped(Stopwatch timer, TimeSpan limit)
    {
      // The comparison is inclusive: with a 5-second limit, an elapsed time of exactly 5 seconds
      // returns true.
      return timer.Elapsed >= limit;
    }

    #endregion
  }
}
