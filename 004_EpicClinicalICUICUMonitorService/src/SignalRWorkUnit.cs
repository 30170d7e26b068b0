using DorroRio.Services.SignalR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
  /// <summary>
  /// This work queue processor is responsible for executing logic associated with SignalR publication, subscription, and unsubscription requests.
  /// It runs the configured asynchronous logic and then pushes the synchronous callback (or, on cancellation, the cancellation logic) onto the UI thread.
  /// </summary>
  public class SignalRWorkUnit : Epic.Clinical.ICU.ICUMonitor.Utilities.IWorkQueueProcessorWorkUnit
  {
    private SignalRMessagingManager _messagingManager;

    /// <summary>
    /// Type of action being requested in SignalR
    /// </summary>
    public enum Type
    {
      Subscribe,
      Unsubscribe,
      Publish
    };

    /// <summary>
    /// The action we are trying to perform on SignalR.
    /// </summary>
    public SignalRWorkUnit.Type ActionType { get; set; }

    /// <summary>
    /// The topics that we are subscribing to or publishing on in SignalR.
    /// </summary>
    public List<SignalRTopic> Topics { get; set; }

    /// <summary>
    /// Which consumer our work on SignalR is being requested on behalf of.
    /// </summary>
    public SignalRConsumer Consumer { get; set; }

    /// <summary>
    /// Defines the maximum allowable lifetime of this work unit before it is considered to have timed out and eligible for removal from the queue.
    /// </summary>
    public int TimeoutInMs { get; set; }

    /// <summary>
    /// The event type we are publishing (required knowledge so that subscribers know how to interpret publications they receive).
    /// </summary>
    public string EventType { get; set; }

    /// <summary>
    /// The event object that we are publishing.
    /// </summary>
    public IAppEvent Data { get; set; }

    /// <summary>
    /// The logic that we are going to need to configure/invoke on the SignalR connection.
    /// </summary>
    public Func<SignalRWorkUnit, Object> AsynchronousLogic { get; set; }

    /// <summary>
    /// The result of whatever operation where asked to perform.
    /// </summary>
    public Object AsynchronousLogicResult { get; set; }

    /// <summary>
    /// After we are done with the asynchronous work, this logic is pushed onto the UI thread so that UI work relating to the operation
    /// is never done from within the work queue processor.
    /// </summary>
    public Action<Object> SynchronousCallbackLogic { get; set; }

    /// <summary>
    /// Same reason as for the callback logic - but in the event of cancellation, this is the logic that gets pushed onto the UI thread instead.
    /// </summary>
    public Action<Object> SynchronousCancellationLogic { get; set; }

    /// <summary>
    /// Pass the cancellation token that's passed to the work queue processor for execution.
    /// </summary>
    public CancellationToken CancelToken { get; set; }

    internal SignalRWorkUnit(SignalRMessagingManager messagingManager)
    {
      _messagingManager = messagingManager;
    }
    /// <summary>
    /// ProcessUnit executes all of our work.
    /// </summary>
    public void ProcessUnit(CancellationToken token)
    {
      // The token is stored before any work runs so that AsynchronousLogic can read it from the
      // unit itself.
      CancelToken = token;

      if (token.IsCancellationRequested)
      {
        // A unit that is cancelled before it starts never runs AsynchronousLogic and never runs
        // the normal callback; only the cancellation logic is pushed.
        if (SynchronousCancellationLogic != null)
        {
          _messagingManager.PushToUIThread(SynchronousCancellationLogic, this);
        }
        return;
      }
      else
      {
        try
        {
          // AsynchronousLogic is optional. When it is null, the result stays null and the callback
          // still runs.
          AsynchronousLogicResult = AsynchronousLogic?.Invoke(this);

        }
        finally
        {
          // Because this is in a finally block, the callback is pushed even when AsynchronousLogic
          // throws. The exception then continues to the caller, and the result keeps whatever
          // value it had before.
          if (SynchronousCallbackLogic != null)
          {
            _messagingManager.PushToUIThread(SynchronousCallbackLogic, this);
          }
        }
      }
    }
  }
}
