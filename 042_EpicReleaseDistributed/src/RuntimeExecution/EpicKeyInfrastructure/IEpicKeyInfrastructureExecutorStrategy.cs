/*
 * Carries out one key setup operation; Execute returns a TryResult holding either the resulting
 * key or error data.
 */
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    public interface IEpicKeyInfrastructureExecutorStrategy : IAutomationObservable
    {
        TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData> Execute(
            EpicKeySetupInformation environmentToConnect);
    }
}
