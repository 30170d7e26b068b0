using System;
using System.Linq;
using System.Collections.Generic;
using Epic.Release.Data;
using Epic.Release.Distributed;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.RunContext;
using Newtonsoft.Json;

namespace Proofs.Tests.DistributedPlugins
{
    /// <summary>
    /// Runs a plug-in as the agent's CodeWorker runs a code job: the builder specification (the plug-in's factory, its
    /// configuration as JSON, interface-typed members naming their class) is turned into the operation by
    /// JsonSpecificationDeserializer, handed the job where the specification asks for it, under a client context, and
    /// run through the interface it implements; the messages it logged come back. (The worker itself stops before this
    /// on Mono: its constructor opens the agent's registry mutex, a named kernel object with Windows access rules.)
    /// </summary>
    internal static class AgentCodeJob
    {
        public static IReadOnlyList<ObservedMessage> Run(Type builder, object configuration, bool withJob = false, bool ignoreWarnings = false)
        {
            var specification = new SerializedBuilderSpecification
            {
                BuilderClassName = builder.AssemblyQualifiedName,
                ConfigurationClassName = configuration?.GetType().AssemblyQualifiedName,
                SerializedConfiguration = configuration == null ? null : JsonConvert.SerializeObject(configuration, configuration.GetType(),
                    new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }),
            };
            var job = new DistributedActionJob(1, typeof(CodeWorker).AssemblyQualifiedName, "Default", null, null, false, new JobCredential()) { IgnoreWarnings = ignoreWarnings };
            var observer = new MessageListObserver();
            using (new ClientContextFactory(RunType.Console, null, null, false))
            {
                IAutomationObservable operation = new JsonSpecificationDeserializer<IAutomationObservable>(new JobContext(withJob ? job : null)).Deserialize(specification);
                using (observer.SubscribeTo(operation))
                {
                    if (operation is IAsyncObservableOperationWithResult withResult)
                        withResult.ExecuteAsync().GetAwaiter().GetResult();
                    else if (operation is IAsyncObservableOperation asynchronous)
                        asynchronous.ExecuteAsync().GetAwaiter().GetResult();
                    else
                        ((IObservableOperation)operation).Execute();
                }
            }

            return observer.GetMessages();
        }

        private sealed class JobContext : IBuildContextProvider
        {
            private readonly DistributedActionJob _job;

            public JobContext(DistributedActionJob job) => _job = job;

            public object[] GetContext() => _job == null ? new object[0] : new object[] { _job };
        }

        /// <summary>The ids of the errors and warnings the job reported, in order ("E:46102,W:...").</summary>
        public static string Problems(this IReadOnlyList<ObservedMessage> messages) =>
            string.Join(",", messages.Where(m => m.Type == MessageType.Error || m.Type == MessageType.Warning)
                .Select(m => m.Type.ToString()[0] + ":" + m.Data?.ErrorId));

    }
}
