using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    /// <summary>
    /// Base class for all strategies used when creating or connecting to a Bedrock environment.
    /// </summary>
    public abstract class EpicKeyInfrastructureExecutorStrategyBase : AutomationObservableBase, IEpicKeyInfrastructureExecutorStrategy
    {
        /// <inheritdoc/>
        public abstract TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData> Execute(EpicKeySetupInformation environmentToConnect);
    }
}
