/*
 * Creates a new key pair for an environment and can activate it straight away. Execute derives the
 * activation flag from the requested operation, hands creation to the shared helper, and wraps the
 * returned key in a successful TryResult. The helper returns null when it cannot take the lock or
 * cannot save the new key. That null, like any thrown exception, goes to GetErrorMessage, which
 * reports the error and builds a failed result tagged with the SatelliteCreatesKey phase.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    /// <summary>
    /// Represents the strategy when the task is to create a new key
    /// </summary>
    public class CreateNewKeyStrategy : EpicKeyInfrastructureExecutorStrategyBase
    {
        private readonly IEpicKeyInfrastructureExecutorHelper _helper;

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateNewKeyStrategy"/> class.
        /// </summary>
        /// <param name="helper">The helper.</param>
        public CreateNewKeyStrategy(IEpicKeyInfrastructureExecutorHelper helper)
        {
            _helper = helper ?? throw new ArgumentNullException(nameof(helper));
        }

        /// <inheritdoc/>
        public override Data.TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData> Execute(EpicKeySetupInformation environmentToConnect)
        {
            // Only CreateAndActivateNewKey activates the key. CreateInactiveNewKey, the other
            // operation this strategy is built for, yields false, so the key is created but not
            // saved as active.
            bool shouldActivateKeyImmediately = environmentToConnect.Operation == EpicKeySetupOperation.CreateAndActivateNewKey;
            try
            {
                MachineEnvironmentEpicKey newKeyPair = _helper.CreateNewKeyPair(environmentToConnect, shouldActivateKeyImmediately);
                // A null key is treated as a lock failure, because a failed lock is one of the
                // cases in which the helper returns null.
                if (newKeyPair == null)
                {
                    KnowledgebaseErrorData errorDataSetupWasLocked = new EpicKeyInfrastructureExecutorLockFailedErrorData(this);
                    return GetErrorMessage(errorDataSetupWasLocked, environmentToConnect);
                }
                else
                {
                    return Data.TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData>.Succeed(newKeyPair);
                }
            }
            catch (Exception e)
            {
                // Exceptions raised while creating the key are reported with the same lock failure
                // error type, with the exception wrapped inside it.
                KnowledgebaseErrorData errorDataNoGuid = new EpicKeyInfrastructureExecutorLockFailedErrorData(e, this);
                return GetErrorMessage(errorDataNoGuid, environmentToConnect);
            }
        }

        /// <summary>
        /// Builds the failure. RegisteredGuid may be null here, since creating a key does not
        /// require one.
        /// </summary>
        private Data.TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData> GetErrorMessage(KnowledgebaseErrorData errorData, EpicKeySetupInformation environmentToConnect)
        {
            var url = Diagnostics.ReleaseKnowledgebaseProvider.Provider.GetErrorUrl(errorData.Exception)?.AbsoluteUri;
            OnError(errorData);
            return Data.TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData>.Fail(new EpicKeyInfrastructureErrorData
            {
                Guid = environmentToConnect.RegisteredGuid,

                // This need the EnvironmentId to not break the contract in the API.
                EnvironmentId = environmentToConnect.EnvironmentId,
                Message = errorData.Exception.Message,
                KnowledgeBaseId = Diagnostics.ReleaseKnowledgebaseProvider.Provider.GetErrorId(url),
                Phase = SatellitePhase.SatelliteCreatesKey,
            });
        }
    }
}
