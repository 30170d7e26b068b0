/*
 * Gathers the repeatable executers the runtime drives, plus the processor queue collection, so
 * that a single object hands them all out.
 */
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.ProcessorQueues;

namespace Epic.Release.Distributed.RuntimeExecution
{
    public interface IRuntimeExecuters
    {
        IRepeatableExecuter ActionRetriever { get; }

        /// <summary>
        /// A second action retriever, separate from ActionRetriever, so forced retrieval can be run
        /// on its own.
        /// </summary>
        IRepeatableExecuter ActionRetrieverForced { get; }

        IRepeatableExecuter ResultPoster { get; }

        IRepeatableExecuter SettingsUpdater { get; }

        IRepeatableExecuter MonitoringDataExecuter { get; }

        IRepeatableExecuter LifecycleManagementExecuter { get; }

        IRepeatableExecuter FeatureScanExecuter { get; }

        IRepeatableExecuter SystemInformationReporter { get; }

        /// <summary>
        /// The only member that is not an IRepeatableExecuter; these queues are run through
        /// IProcessorQueueCollection instead.
        /// </summary>
        IProcessorQueueCollection ProcessorQueues { get; }

        IRepeatableExecuter ArchiveCleanupExecuter { get; }

        IRepeatableExecuter CollectorAuthenticationDataExecuter { get; }

        IRepeatableExecuter CloudServiceTokenRetriever { get; }

        IRepeatableExecuter MachineNameSyncExecuter { get; }

        IRepeatableExecuter EpicKeyInfrastructureSetupExecutor { get; }

        IRepeatableExecuter CollectorSettingsUpdateExecutor { get; }
    }
}
