/*
 * Maps an EpicKeySetupOperation value to the strategy that carries out that operation.
 */
using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    public interface IEpicKeyInfrastructureExecutorStrategyFactory
    {
        IEpicKeyInfrastructureExecutorStrategy Create(EpicKeySetupOperation operation);
    }
}
