using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Lifecycle;

namespace Proofs.Tests.DistributedPlugins
{
    /// <summary>
    /// Runs a job as the agent does: a client context for the run, the job carrying its action data as JSON, the worker
    /// made by its type name with (job, worker context) as WorkerFactory.GetWorker makes it, then Run.
    /// </summary>
    internal static class AgentWorkers
    {
        /// <summary>
        /// The running agent's registry mutex: opening it with access rules is Windows' (Mono stops there), so it is made
        /// in-process first, as the agent service has it.
        /// </summary>
        private static readonly Mutex RegistryMutex = new Mutex(false, @"Global\Epic.Distributed.Registry");

        private sealed class WorkerContext : IDistributedActionWorkerContext
        {
            public ILifecycleSubsystemConfiguration Lifecycle;

            public Task<ILifecycleSubsystemConfiguration> GetLifecycleSubsystemConfigurationAsync() => Task.FromResult(Lifecycle);
        }

        public static DistributedResult Run<TWorker>(object actionData, ILifecycleSubsystemConfiguration lifecycle = null)
        {
            // The plug-ins need no installed agent: the agent's path (left by other tests) is taken away for the run.
            using (var agent = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32)
                .OpenSubKey(@"SOFTWARE\Epic Systems Corporation\Satellite", true))
                agent?.DeleteValue("Path", false);
            using (new ClientContextFactory(RunType.Console, null, null, false))
            {
                var job = new DistributedActionJob(1, typeof(TWorker).AssemblyQualifiedName, "Queue", null, JsonSerializationHelper.ConvertToJson(actionData), false, new JobCredential());
                var worker = (IDistributedActionWorker)Activator.CreateInstance(Type.GetType(job.WorkerTypeName), job,
                    new WorkerContext { Lifecycle = lifecycle ?? new LifecycleSubsystemConfiguration() });
                return worker.Run(CancellationToken.None).GetAwaiter().GetResult();
            }
        }

        /// <summary>"Type:ErrorId" of the errors and warnings, in order.</summary>
        public static string Problems(DistributedResult result) =>
            string.Join(",", result.ObservedMessages.Where(m => m.Type == MessageType.Error || m.Type == MessageType.Warning).Select(m => m.Type + ":" + m.Data.ErrorId));

        public static string Text(DistributedResult result) =>
            string.Join("\n", result.ObservedMessages.Select(m => m.Type + ": " + m.Text));
    }
}
