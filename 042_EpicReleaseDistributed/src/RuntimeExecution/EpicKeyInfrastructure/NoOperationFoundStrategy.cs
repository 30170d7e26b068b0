/*
 * Fallback strategy that the strategy factory returns for an operation with no matching case.
 * Execute never touches keys. It always reports an error and returns a failed result.
 */
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    /// <summary>
    /// Controls the logic for when no case for <see cref="EpicKeySetupOperation"/> is known.
    /// </summary>
    public class NoOperationFoundStrategy : EpicKeyInfrastructureExecutorStrategyBase
    {
        /// <inheritdoc/>
        public override TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData> Execute(EpicKeySetupInformation environmentToConnect)
        {
            // The message includes both the operation value and the environment name, so the
            // reported error shows which value was not recognized.
            KnowledgebaseErrorData unknownOperationForEnvironment = new EpicKeyInfrastructureExecutorInvalidSetupTaskErrorData(
                $"Operation {environmentToConnect.Operation} for environment {environmentToConnect.EnvironmentName} is unknown.",
                this);

            var url = ReleaseKnowledgebaseProvider.Provider.GetErrorUrl(unknownOperationForEnvironment.Exception)?.AbsoluteUri;
            OnError(unknownOperationForEnvironment);
            // The failure copies the registered GUID and the environment ID from the input and is
            // tagged with the SatelliteCreatesKey phase.
            return TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData>.Fail(new EpicKeyInfrastructureErrorData
            {
                Guid = environmentToConnect.RegisteredGuid,
                EnvironmentId = environmentToConnect.EnvironmentId,
                Message = unknownOperationForEnvironment.Exception.Message,
                KnowledgeBaseId = Diagnostics.ReleaseKnowledgebaseProvider.Provider.GetErrorId(url),
                Phase = SatellitePhase.SatelliteCreatesKey,
            });
        }
    }
}
