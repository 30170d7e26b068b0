using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// A layout info manager request. It will be processed by the work queue.
    /// </summary>
    public class LayoutInfoManagerRequest : IWorkQueueProcessorWorkUnit
    {
        private LayoutInfoManager _ParentManager = null;

        /// <summary>
        /// LayoutInfoManager requests are asynchronous requests to the server to process layout information. They have some shared metadata that can be used to differentiate between them and cancel similar ones.
        /// <param name="parentManager">The parent layout info manager who created this request.</param>
        /// </summary>
        public LayoutInfoManagerRequest(LayoutInfoManager parentManager)
        {
            _ParentManager = parentManager;
        }

        /// <summary>
        /// An identifier unique to the screen that this layout should go into (e.g., a primary monitor view or popup window). 
        /// </summary>
        public string ScreenIdentifier { get; set; }

        /// <summary>
        /// If this is non-null, the layout will be loaded by an identifier.
        /// </summary>
        public string LayoutID { get; set; }

        /// <summary>
        /// The snapshot that the request was made in.
        /// </summary>
        public ActivePatientSnapshot Snapshot { get; set; }

        /// <summary>
        /// The logic that will be run in the work queue processing thread.
        /// </summary>
        public Func<LayoutInfoManagerRequest, object> AsychronousProcessingLogic { get; set; }

        /// <summary>
        /// The logic that is run when this request has been completed. It is pushed into the task queue of the controller that inherits from LayoutInfoManager.
        /// </summary>
        public Action<object> SynchronousCallbackLogic { get; set; }

        /// <summary>
        /// The logic that will run if the request is cancelled. It is pushed into the task queue of the controller that inherits from LayoutInfoManager.
        /// </summary>
        public Action<object> SynchronousCancellationLogic { get; set; }

        /// <summary>
        /// If false, view overrides will NOT be applied when the layout is loaded.
        /// </summary>
        public bool AllowViewOverrides { get; set; }

        /// <summary>
        /// The response of the work request from the server. This will be null until the request completes.
        /// </summary>
        public object ServerResponse { get; private set; }

        /// <summary>
        /// The cancellation token for this unit. Note that if your request has already been made, it will not respect the token.
        /// </summary>
        public System.Threading.CancellationToken CancelToken { get; private set; }

        /// <summary>
        /// Runs on the work queue thread. Exactly one of the two UI-thread handlers is pushed per
        /// call, and neither is pushed if it is null.
        /// </summary>
        public void ProcessUnit(System.Threading.CancellationToken token)
        {
            // The token is stored before the check so the processing logic can read CancelToken
            // through the request it receives.
            CancelToken = token;
            // Cancellation is only checked once, before the server call starts. After that the
            // token is not consulted again here.
            if (token.IsCancellationRequested)
            {
                //Doing this means no callback logic runs in a cancelled request.
                if (SynchronousCancellationLogic != null)
                    _ParentManager.PushToUIThread(SynchronousCancellationLogic, this);
                // The processing logic is skipped, so ServerResponse stays null and the completion
                // callback is never pushed.
                return;
            }

            // The finally block pushes the completion callback even if the processing logic
            // throws. In that case ServerResponse is not assigned, and the exception still
            // propagates to the work queue.
            try
            {
                // If there is no processing logic, the response is null and the completion
                // callback still runs.
                ServerResponse = AsychronousProcessingLogic?.Invoke(this);
            }
            finally
            {
                if (SynchronousCallbackLogic != null)
                    _ParentManager.PushToUIThread(SynchronousCallbackLogic, this);
            }
        }
    }
}
