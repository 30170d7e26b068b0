/*
 * Runs a serialized operation sent in the job's data and reports its outcome. The builder
 * specification is deserialized into an observable, using a build context built from the job, the
 * worker context and the data's context requirements. The observable runs while its messages are
 * collected. The result status comes from those messages or from the operation's own result, and
 * any returned value is attached as JSON. CodeWithResultWorker only passes its arguments to
 * CodeWorker and behaves the same way.
 */
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ActionWorkers
{
  [Obsolete("This class is retained for backwards compatibility with actions created with older internal Kuiper versions. This can be removed after May 2021 is released.")]
  public sealed class CodeWithResultWorker : CodeWorker
  {
    public CodeWithResultWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
      : base(job, distributedActionWorkerContext)
    {
    }
  }

  /// <summary>
  /// This class runs code that the component on the control node knows how to deserialize.
  /// </summary>
  public class CodeWorker : DistributedActionWorkerBase<CodeData>
  {
    public CodeWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
      : base(job, distributedActionWorkerContext)
    {
    }

    /// <summary>
    /// Default action impersonation stays on unless the data sets OverrideDefaultImpersonation.
    /// </summary>
    protected override bool UseDefaultActionImpersonation => !Data.OverrideDefaultImpersonation;

    protected async override Task<DistributedResult> RunInternalAsync(CancellationToken token)
    {
      // Cancellation is checked only here. The token is not passed to the deserializer or the
      // operation.
      token.ThrowIfCancellationRequested();

      IAutomationObservable observable = Deserialize();
      object operationResult = null;

      using (SubscribeTo(observable))
      {
        // The checks run from most to least specific: async with result, sync with result, async,
        // then sync. An observable that implements several interfaces takes the first match, so a
        // result-returning form wins when both forms exist.
        if (observable is IAsyncObservableOperationWithResult asyncObservableOperationWithResult)
        {
          operationResult = await asyncObservableOperationWithResult.ExecuteAsync();
        }
        else if (observable is IObservableOperation<object> observableOperationWithResult)
        {
          operationResult = observableOperationWithResult.Execute();
        }
        else if (observable is IAsyncObservableOperation asyncObservableOperation)
        {
          await asyncObservableOperation.ExecuteAsync();
        }
        else if (observable is IObservableOperation observableOperation)
        {
          observableOperation.Execute();
        }
        else
        {
          OnError(new UnexpectedCodeWorkerOperationErrorData(this));
          OnDebug($"Observable {observable.GetType().AssemblyQualifiedName} does not implement a supported observable operation interface. Supported interfaces: " +
              string.Join(",", new[]
              {
                  nameof(IAsyncObservableOperationWithResult),
                  nameof(IAsyncObservableOperation),
                  nameof(IObservableOperation)
              }));
        }
      }

      return GetResult(operationResult);
    }

    /// <summary>
    /// A result that implements IDistributedOperationResult can set its own Status. That status
    /// replaces the one derived from messages, and only its Result payload is serialized. For
    /// example, Status null and Result 5 give the message-based result with DataString "5". Any
    /// other non-null value is serialized whole. A null value leaves DataString unset.
    /// </summary>
    private DistributedResult GetResult(object operationResult)
    {
      DistributedResult result;
      var distributedOperationResult = operationResult as IDistributedOperationResult;
      if (distributedOperationResult != null)
      {
        result = distributedOperationResult.Status.HasValue
            ? new DistributedResult(Job.Id, distributedOperationResult.Status.Value, MessageObserver.GetMessages())
            : GetOverallResult();

        if (distributedOperationResult.Result != null)
        {
          result.DataString = JsonSerializationHelper.ConvertToJson(distributedOperationResult.Result);
        }
      }
      else
      {
        result = GetOverallResult();
        if (operationResult != null)
        {
          result.DataString = JsonSerializationHelper.ConvertToJson(operationResult);
        }
      }

      return result;
    }

    private IAutomationObservable Deserialize()
    {
      // The provider gives the deserializer whatever the specification's context requirements ask
      // for while it builds the observable.
      IBuildContextProvider buildContextProvider = new CodeActionBuildContextProvider(Job, DistributedActionWorkerContext, Data.ContextRequirements);

      var deserializer = new JsonSpecificationDeserializer<IAutomationObservable>(buildContextProvider);
      return deserializer.Deserialize(Data.BuilderSpecification);
    }
  }
}
