/*
 * Rotates the key of an environment that already has one. Execute delegates to the helper's
 * RotateEpicKey, which replaces the key pair under a lock and returns the new key with Saved and
 * Rotate both set. A null key (lock not obtained) and any exception, such as a machine GUID that
 * cannot be parsed, both go to GetErrorMessage. GetErrorMessage reports the error and returns a
 * failed result tagged with the SatelliteRotatesKey phase.
 */
using System;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    /// <summary>
    /// Represents the strategy when the task is to rotate an existing key
    /// </summary>
    public class RotateExistingKeyStrategy : EpicKeyInfrastructureExecutorStrategyBase
    {
        /// <summary>
        /// Helper that carries out the locked rotation; it is required and cannot be null.
        /// </summary>
        private readonly IEpicKeyInfrastructureExecutorHelper _helper;

        /// <summary>
        /// Initializes a new instance of the <see cref="RotateExistingKeyStrategy"/> class.
        /// </summary>
        /// <param name="helper">The helper.</param>
        public RotateExistingKeyStrategy(IEpicKeyInfrastructureExecutorHelper helper)
        {
            _helper = helper ?? throw new ArgumentNullException(nameof(helper));
        }

        /// <inheritdoc/>
        public override TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData> Execute(EpicKeySetupInformation environmentToConnect)
        {
            try
            {
                MachineEnvironmentEpicKey newKeyPair = _helper.RotateEpicKey(environmentToConnect);
                // The helper signals a lock that could not be obtained by returning null, so null
                // is reported as a lock failure.
                if (newKeyPair == null)
                {
                    KnowledgebaseErrorData errorDataSetupWasLocked = new EpicKeyInfrastructureExecutorLockFailedErrorData(this);
                    return GetErrorMessage(errorDataSetupWasLocked, environmentToConnect);
                }
                else
                {
                    return TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData>.Succeed(newKeyPair);
                }
            }
            catch (Exception e)
            {
                // Exceptions thrown during rotation are wrapped in the same lock failure error
                // type.
                KnowledgebaseErrorData errorDataNoGuid = new EpicKeyInfrastructureExecutorLockFailedErrorData(e, this);
                return GetErrorMessage(errorDataNoGuid, environmentToConnect);
            }
        }

        /// <summary>
        /// Builds the failure from the input's registered GUID and environment ID, after raising
        /// the error through OnError.
        /// </summary>
        private TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData> GetErrorMessage(KnowledgebaseErrorData errorData, EpicKeySetupInformation environmentToConnect)
        {
            var url = Diagnostics.ReleaseKnowledgebaseProvider.Provider.GetErrorUrl(errorData.Exception)?.AbsoluteUri;
            OnError(errorData);
            return TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData>.Fail(new EpicKeyInfrastructureErrorData
            {
                Guid = environmentToConnect.RegisteredGuid,

                // This need the EnvironmentId to not break the contract in the API.
                EnvironmentId = environmentToConnect.EnvironmentId,
                Message = errorData.Exception.Message,
                KnowledgeBaseId = Diagnostics.ReleaseKnowledgebaseProvider.Provider.GetErrorId(url),
                Phase = SatellitePhase.SatelliteRotatesKey,
            });
        }
    }
}
