using System;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Lifecycle;
using Epic.Release.IO;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Factory used to generate action workers
    /// </summary>
    internal class WorkerFactory
    {
        /// <summary>
        /// Held as a factory so each GetWorker call builds a fresh context for the new worker.
        /// </summary>
        private readonly Func<IDistributedActionWorkerContext> _distributedActionWorkerContext;

        /// <summary>
        /// Creates a new instance of the WorkerFactory
        /// </summary>
        public WorkerFactory() : this(GetDistributedActionWorkerContext)
        {
        }

        /// <summary>
        /// Creates a new instance of the WorkerFactory
        /// </summary>
        /// <param name="distributedActionWorkerContext">The provider for the worker context</param>
        public WorkerFactory(Func<IDistributedActionWorkerContext> distributedActionWorkerContext)
        {
            _distributedActionWorkerContext = distributedActionWorkerContext ?? throw new ArgumentNullException(nameof(distributedActionWorkerContext));
        }

        /// <summary>
        /// Generate the distributed action worker context used by the worker
        /// </summary>
        /// <returns>The distributed action worker context</returns>
        private static IDistributedActionWorkerContext GetDistributedActionWorkerContext()
        {
            var configFileInfoFactory = new LifecycleFileInfoFactory();
            // The context reads lifecycle settings from the JSON configuration file.
            ILifecycleConfigurationProvider lifecycleConfigurationProvider = new JsonFileLifecycleConfigurationProvider(configFileInfoFactory.GetConfigurationFile());
            return new DistributedActionWorkerContext(lifecycleConfigurationProvider);
        }

        /// <summary>
        /// Generates an action worker based on the job provided
        /// </summary>
        /// <param name="job">Job to use when generating the worker</param>
        /// <returns>The distributed action worker</returns>
        public IDistributedActionWorker GetWorker(DistributedActionJob job)
        {
            try
            {
                // A type outside this assembly and mscorlib needs an assembly-qualified name. An
                // unknown name yields null, which makes CreateInstance throw.
                var type = Type.GetType(job.WorkerTypeName);

                // Only a public constructor taking (job, context) is matched, so every worker
                // needs one; the internal constructors are never chosen here.
                return (IDistributedActionWorker) Activator.CreateInstance(type, job, _distributedActionWorkerContext.Invoke());
            }
            catch (Exception e)
            {
                // The original failure is kept as the inner exception; the message adds the
                // requested type name.
                throw new Exception("Could not create worker of type \"" + job.WorkerTypeName + "\"", e);
            }
            
        }
    }
}
