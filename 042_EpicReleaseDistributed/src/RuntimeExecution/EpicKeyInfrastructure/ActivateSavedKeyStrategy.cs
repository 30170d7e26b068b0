/*
 * Activates a key pair that is already registered for an environment. Execute first checks that
 * the setup information carries a registered GUID. It then asks the shared helper to write that
 * GUID to the key configuration while taking its own lock, and wraps the outcome in a TryResult. A
 * missing GUID, a lock that could not be taken, and any thrown exception are each passed to
 * GetErrorMessage, which reports the error and builds a failed result tagged with the
 * SatelliteSavesKey phase. On success the returned key holds only the EnvironmentId, with no key
 * GUID or public key.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    /// <summary>
    /// Controls the logic for when an existing keypair should be activated.
    /// </summary>
    internal class ActivateSavedKeyStrategy : EpicKeyInfrastructureExecutorStrategyBase
    {
        /// <summary>
        /// Helper that performs the locked write of the GUID; it is required and cannot be null.
        /// </summary>
        private readonly IEpicKeyInfrastructureExecutorHelper _helper;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivateSavedKeyStrategy"/> class.
        /// </summary>
        /// <param name="helper">The helper.</param>
        public ActivateSavedKeyStrategy(IEpicKeyInfrastructureExecutorHelper helper)
        {
            _helper = helper ?? throw new ArgumentNullException(nameof(helper));
        }

        /// <inheritdoc/>
        public override Data.TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData> Execute(EpicKeySetupInformation environmentToConnect)
        {
            try
            {
                // The null check has to come before the (Guid) cast below, which would throw on a
                // missing value.
                if (environmentToConnect.RegisteredGuid == null)
                {
                    KnowledgebaseErrorData errorDataGuidNotRegistered = new EpicKeyInfrastructureExecutorInvalidSetupTaskErrorData(
                        $"RegisteredGuid is expected to be set for environment {environmentToConnect.EnvironmentName}, but is missing.",
                        this);

                    return GetErrorMessage(errorDataGuidNotRegistered, environmentToConnect);
                }

                // Passing false for hasLock makes the helper obtain the lock itself. A false
                // return means only that TryObtainLock did not succeed.
                if (!_helper.SaveEpicKeyPair(
                    (Guid)environmentToConnect.RegisteredGuid,
                    false))
                {
                    KnowledgebaseErrorData errorDataSetupWasLocked = new EpicKeyInfrastructureExecutorLockFailedErrorData(this);
                    return GetErrorMessage(errorDataSetupWasLocked, environmentToConnect);
                }

                // This needs the EnvironmentId to not break the contract in the API.
                return Data.TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData>.Succeed(new MachineEnvironmentEpicKey
                {
                    EnvironmentId = environmentToConnect.EnvironmentId,
                });
            }
            catch (Exception e)
            {
                // Any exception, including one thrown by the helper while saving, is wrapped and
                // reported as a lock failure error.
                KnowledgebaseErrorData errorDataNoGuid = new EpicKeyInfrastructureExecutorLockFailedErrorData(e, this);
                return GetErrorMessage(errorDataNoGuid, environmentToConnect);
            }
        }

        /// <summary>
        /// Shared by all three error paths. It raises the error through OnError and copies the
        /// registered GUID (possibly null) and the environment ID from the input into the failure
        /// data.
        /// </summary>
        private Data.TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData> GetErrorMessage(KnowledgebaseErrorData errorData, EpicKeySetupInformation environmentToConnect)
        {
            // The knowledge base URL is looked up from the error's exception. When no URL comes
            // back, the null-conditional passes null on to GetErrorId.
            var url = Diagnostics.ReleaseKnowledgebaseProvider.Provider.GetErrorUrl(errorData.Exception)?.AbsoluteUri;
            OnError(errorData);
            return Data.TryResult<MachineEnvironmentEpicKey, EpicKeyInfrastructureErrorData>.Fail(new EpicKeyInfrastructureErrorData
            {
                Guid = environmentToConnect.RegisteredGuid,

                // This need the EnvironmentId to not break the contract in the API.
                EnvironmentId = environmentToConnect.EnvironmentId,
                Message = errorData.Exception.Message,
                KnowledgeBaseId = Diagnostics.ReleaseKnowledgebaseProvider.Provider.GetErrorId(url),
                Phase = SatellitePhase.SatelliteSavesKey,
            });
        }
    }
}
