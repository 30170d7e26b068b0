using System;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.ProcessorQueues;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Initializes executer wrappers from passed in interfaces and exposes
    /// the wrapper classes as properties.
    /// </summary>
    public class RuntimeExecuters : IRuntimeExecuters
    {
        /// <summary>
        /// Creates an instance of the <see cref="RuntimeExecuters"/> cass.
        /// </summary>
        public RuntimeExecuters(
            IRepeatableExecuter actionRetriever,
            IRepeatableExecuter actionRetrieverForced,
            IRepeatableExecuter resultPoster,
            IRepeatableExecuter settingsUpdater,
            IRepeatableExecuter monitoringDataExecuter,
            IRepeatableExecuter lifecycleManagementExecuter,
            IRepeatableExecuter featureScanExecuter,
            IRepeatableExecuter systemInformationReporter,
            IProcessorQueueCollection processorQueues,
            IRepeatableExecuter archiveCleanupExecuter,
            IRepeatableExecuter cloudServiceTokenRetriever,
            IRepeatableExecuter hostnameArbitrationExecuter,
            IRepeatableExecuter epicKeyInfrastructureExecutor,
            IRepeatableExecuter collectorAuthenticationDataExecuter,
            IRepeatableExecuter collectorSettingsUpdateExecutor)
        {
            // Every argument is required. The first null one throws ArgumentNullException before
            // the later properties are assigned. Most parameters share one type, so a caller
            // passing them by position must keep this order; swapping two still compiles.
            ActionRetriever = actionRetriever ??
                              throw new ArgumentNullException(nameof(actionRetriever));
            ActionRetrieverForced = actionRetrieverForced 
                                    ?? throw new ArgumentNullException(nameof(actionRetrieverForced));
            ResultPoster = resultPoster ??
                           throw new ArgumentNullException(nameof(resultPoster));
            SettingsUpdater = settingsUpdater ??
                              throw new ArgumentNullException(nameof(settingsUpdater));
            MonitoringDataExecuter = monitoringDataExecuter ??
                              throw new ArgumentNullException(nameof(monitoringDataExecuter));
            LifecycleManagementExecuter = lifecycleManagementExecuter
                                          ?? throw new ArgumentNullException(
                                              nameof(lifecycleManagementExecuter));
            FeatureScanExecuter = featureScanExecuter ??
                                  throw new ArgumentNullException(nameof(featureScanExecuter));
            SystemInformationReporter = systemInformationReporter ??
                                        throw new ArgumentNullException(nameof(systemInformationReporter));
            // ProcessorQueues is the only argument that is not an IRepeatableExecuter, and it sits
            // between executers in the parameter list.
            ProcessorQueues = processorQueues ??
                              throw new ArgumentNullException(nameof(processorQueues));
            ArchiveCleanupExecuter = archiveCleanupExecuter ??
                                     throw new ArgumentNullException(nameof(archiveCleanupExecuter));
            CloudServiceTokenRetriever = cloudServiceTokenRetriever ??
                                         throw new ArgumentNullException(nameof(cloudServiceTokenRetriever));
            // The hostnameArbitrationExecuter argument is exposed as MachineNameSyncExecuter.
            MachineNameSyncExecuter = hostnameArbitrationExecuter ??
                                      throw new ArgumentNullException(nameof(hostnameArbitrationExecuter));
            EpicKeyInfrastructureSetupExecutor = epicKeyInfrastructureExecutor ??
                                      throw new ArgumentNullException(nameof(epicKeyInfrastructureExecutor));
            CollectorAuthenticationDataExecuter = collectorAuthenticationDataExecuter ??
                                                  throw new ArgumentNullException(
                                                      nameof(collectorAuthenticationDataExecuter));
            CollectorSettingsUpdateExecutor = collectorSettingsUpdateExecutor ??
                                              throw new ArgumentNullException(
                                                  nameof(collectorSettingsUpdateExecutor));
        }

        /// <summary>
        /// Gets the action retriever executer.
        /// </summary>
        public IRepeatableExecuter ActionRetriever { get; }

        /// <summary>
        /// Gets the action retriever executer.
        /// </summary>
        public IRepeatableExecuter ActionRetrieverForced { get; }

        /// <summary>
        /// Gets the results poster executer.
        /// </summary>
        public IRepeatableExecuter ResultPoster { get; }

        /// <summary>
        /// Gets the settings updater executer.
        /// </summary>
        public IRepeatableExecuter SettingsUpdater { get; }

        /// <summary>
        /// Gets the monitoring data provider executer.
        /// </summary>
        public IRepeatableExecuter MonitoringDataExecuter { get; }

        /// <summary>
        /// Gets the lifecycle management executer.
        /// </summary>
        public IRepeatableExecuter LifecycleManagementExecuter { get; }

        /// <summary>
        /// Gets the queues for our processors.
        /// </summary>
        public IProcessorQueueCollection ProcessorQueues { get; }

        /// <summary>
        /// Gets the feature scan executer.
        /// </summary>
        public IRepeatableExecuter FeatureScanExecuter { get; }

        /// <summary>
        /// Gets the system information reporter executer.
        /// </summary>
        public IRepeatableExecuter SystemInformationReporter { get; }

        /// <summary>
        /// Gets the log archive cleanup executer.
        /// </summary>
        public IRepeatableExecuter ArchiveCleanupExecuter { get; }

        /// <summary>
        /// Gets the cloud service token retriever executer.
        /// </summary>
        public IRepeatableExecuter CloudServiceTokenRetriever { get; }

        /// <summary>
        /// Gets the machine name synchronization executer.
        /// </summary>
        public IRepeatableExecuter MachineNameSyncExecuter { get; }

        /// <summary>
        /// Gets the Epic Key Infrastructure setup executer.
        /// </summary>
        public IRepeatableExecuter EpicKeyInfrastructureSetupExecutor { get;}

        /// <summary>
        /// Gets the collector authentication data executer.
        /// </summary>
        public IRepeatableExecuter CollectorAuthenticationDataExecuter { get; }

        /// <summary>
        /// Gets the executer for updaing settings for system pulse collectors.
        /// </summary>
        public IRepeatableExecuter CollectorSettingsUpdateExecutor { get; }
    }
}
