/*
 * Builds a component activator from the job's activation data and runs it. Type names and JSON
 * configuration in the data select the factory and the activator settings, and the factory also
 * gets the lifecycle subsystem configuration from the worker context. Activation runs while its
 * messages are observed, and the job result comes from those messages.
 */
using Epic.Release.Activation;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Lifecycle;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ActionWorkers
{
  public class ActivationWorker : DistributedActionWorkerBase<ActivationData>
  {
    public ActivationWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
      : base(job, distributedActionWorkerContext)
    {
    }

    protected async override Task<DistributedResult> RunInternalAsync(CancellationToken token)
    {
      IComponentActivator activator = await GetActivatorAsync();

      // The activator must also implement IAutomationObservable or this cast throws. Subscribing
      // before Activate lets its messages reach MessageObserver.
      using (SubscribeTo((IAutomationObservable)activator))
      {
        bool result = activator.Activate();

        // If Activate returns false and records no error, a generic activation error is added, so
        // a failed activation always carries an error.
        if (result == false)
        {
          // If the activator didn't write any error data, provide some ourselves
          if (!MessageObserver.GetMessages().Any(x => x.Type == MessageType.Error))
            OnError(Knowledgebase.GetActivationError(this));
        }

        return GetOverallResult();
      }
    }

    /// <summary>
    /// The configuration is deserialized into the type named in the data, and the factory is
    /// created through its parameterless constructor.
    /// </summary>
    private async Task<IComponentActivator> GetActivatorAsync()
    {
      // Parse the activator configuration from the activation data
      object activatorConfig = JsonSerializationHelper.ConvertFromJson(Data.ActivationConfigurationData, Type.GetType(Data.ActivationConfigurationTypeName));

      // Create the specified activator factory and have it create an instance of the specified activator using the specified config.
      var activatorFactory = (IComponentActivatorFactory)Activator.CreateInstance(Type.GetType(Data.ActivationTypeName));
      var createContext = await GetComponentActivatorFactoryCreateContextAsync();

      return activatorFactory.Create(activatorConfig, createContext);
    }

    private async Task<IComponentActivatorFactoryCreateContext> GetComponentActivatorFactoryCreateContextAsync()
    {
      ILifecycleSubsystemConfiguration lsConfig = await DistributedActionWorkerContext.GetLifecycleSubsystemConfigurationAsync();
      return new ActivatorFactoryCreateContext(lsConfig);
    }
  }
}
