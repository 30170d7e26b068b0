namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    using System;
    using System.Diagnostics;
    using System.Threading.Tasks;

    using Epic.Clinical.ICU.ICUMonitor.Utilities;

    /// <summary>
    /// Extension interface for the epic monitor services that are needed by all integration interfaces.
    /// </summary>
    public interface IEpicMonitorAdapter
    {
        /// <summary>
        /// Send monitor event.
        /// </summary>
        /// <param name="type">Event type</param>
        /// <param name="patient">Patient, pass null if it is not required</param>
        /// <param name="message">message, pass null if it is not required</param>
        /// <param name="data">Additional data to be sent along in the event.</param>
        void SendMonitorEvent(MonitorEventTypes type, PatientIdentification patient = null, string message = null, object data = null);

        /// <summary>
        /// Call monitor to set the user state.
        /// </summary>
        /// <param name="state">App state like UserLoggedIn and SecureScreen. </param>
        void SyncClientUserState(ApplicationState state);

        /// <summary>
        /// Invoke a method on the UI thread.
        /// </summary>
        /// <typeparam name="T">Object type to pass as param to runThis</typeparam>
        /// <param name="runThis">Function to run on the UI thread.</param>
        /// <param name="onThis">Object to run the invocation on.</param>
        void PushToUIThread<T>(Action<T> runThis, T onThis = default(T));

        /// <summary>
        /// Invoke a method on the UI thread.
        /// </summary>
        /// <typeparam name="T">Object type to pass as param to runThis</typeparam>
        /// <param name="runThis">Function to run on the UI thread.</param>
        /// <param name="onThis">Object to run the invocation on.</param>
        void PushToUIThreadBI<T>(Action<T> runThis, T onThis = default(T));

        /// <summary>
        /// Call to publish metric for a featureId.
        /// </summary>
        /// <param name="featureID">ID for the feature from epic monitor interface</param>
        /// <param name="count">metric value</param>
        void FeatureTrackingStore(string featureID, int count);

        /// <summary>
        /// Call to create and add a background job to run at given intervals.
        /// </summary>
        /// <param name="execInterval">Execution interval</param>
        /// <param name="exec">Function to run on timer</param>
        /// <returns></returns>
        ScheduledBackgroundJobKey CreateAndAddBackgroundJob(TimeSpan execInterval, Func<object, object> exec);

        /// <summary>
        /// Call to remove a background job.
        /// </summary>
        /// <param name="key">Background job key.</param>
        /// <param name="runFinalTime">Indicates to run the job as yet another final time!</param>
        void EndBackgroundJob(ScheduledBackgroundJobKey key, bool runFinalTime);

        /// <summary>
        /// Wait until the task is completed.
        /// </summary>
        /// <param name="task">task to wait</param>
        void WaitOnTask(Task task);

        /// <summary>
        /// Set the active patient in epic monitor to null.
        /// </summary>
        void ClearActivePatient();

        /// <summary>
        /// Call to navigate to request patient's chart.
        /// </summary>
        /// <param name="identifier">Patient that needs to be navigated</param>
        /// <returns>true, if permission is granted</returns>
        bool GrantHyperspaceApproval(PatientIdentification identifier);

        /// <summary>
        /// Check if monitor is idle or busy for a specified duration of time.
        /// </summary>
        /// <param name="args">patient identifier</param>
        /// <returns></returns>
        bool RequestPatientChange(RequestPatientChangeArgs args);

        /// <summary>
        /// Check if the specified duration is elapsed in timer.
        /// </summary>
        /// <param name="timer"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        bool HasTimeLimitElasped(Stopwatch timer, TimeSpan limit);
    }
}
