/*
 * Performs the writes to key infrastructure that the key strategies rely on: saving a registered
 * GUID, creating a key pair, rotating the key, and copying the machine GUID to per-time-zone
 * environments. Each write happens while holding the disposable lock returned by TryObtainLock,
 * which a using block releases. A lock that cannot be obtained is reported as false or null rather
 * than thrown. The injected IKeyInfrastructure serves the main environment, while the factory
 * builds a separate instance for each time zone environment name. Errors and debug messages are
 * raised through the observable base.
 */
using System;
using System.Collections.Generic;
using DorroRio.Security.KeyInfrastructure;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    /// <summary>
    /// Contains controlled logic to update key pairs of the environments.
    /// </summary>
    public class EpicKeyInfrastructureExecutorHelper : AutomationObservableBase, IEpicKeyInfrastructureExecutorHelper
    {
        /// <summary>
        /// Used only to build an IKeyInfrastructure for each time zone environment name.
        /// </summary>
        private readonly IKeyInfrastructureFactory _keyInfrastructureFactory;
        /// <summary>
        /// Key infrastructure for the main environment, used by every public operation.
        /// </summary>
        private readonly IKeyInfrastructure _keyInfrastructure;

        /// <summary>
        /// Initializes a new instance of the <see cref="EpicKeyInfrastructureExecutorHelper"/> class.
        /// </summary>
        public EpicKeyInfrastructureExecutorHelper(IKeyInfrastructureFactory keyInfrastructureFactory, IKeyInfrastructure keyInfrastructure)
        {
            _keyInfrastructureFactory = keyInfrastructureFactory ?? throw new ArgumentNullException(nameof(keyInfrastructureFactory));
            _keyInfrastructure = keyInfrastructure ?? throw new ArgumentNullException(nameof(keyInfrastructure));
        }

        /// <inheritdoc/>
        public bool SaveEpicKeyPair(Guid registeredGuid, bool hasLock)
        {
            // When hasLock is true the caller already holds the lock. CreateNewKeyPair passes true
            // from inside its own using block, so no second lock is requested.
            if (hasLock)
            {
                _keyInfrastructure.SaveGuidToConfig(registeredGuid);
                return true;
            }

            // The lock is disposed right after the save. A lock that is not available gives false
            // instead of an exception.
            if (_keyInfrastructure.TryObtainLock(out IDisposable obtainedLock))
            {
                using (obtainedLock)
                {
                    _keyInfrastructure.SaveGuidToConfig(registeredGuid);
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <inheritdoc/>
        public MachineEnvironmentEpicKey CreateNewKeyPair(EpicKeySetupInformation environmentToConnect, bool shouldActivateImmediately)
        {
            if (_keyInfrastructure.TryObtainLock(out IDisposable obtainedLock))
            {
                using (obtainedLock)
                {
                    // Generates the new GUID and public key while the lock is held. Saved mirrors
                    // the activation flag, and Rotate is always false for a new key.
                    _keyInfrastructure.CreateGuidKeyPair(out Guid guid, out string publicKey);
                    var result = new MachineEnvironmentEpicKey
                    {
                        EnvironmentId = environmentToConnect.EnvironmentId,
                        KeyGuid = guid,
                        PublicKey = publicKey,
                        Saved = shouldActivateImmediately,
                        Rotate = false,
                    };

                    if (shouldActivateImmediately && !SaveEpicKeyPair(result.KeyGuid, true))
                    {
                        OnError(new EpicKeyInfrastructureExecutorLockFailedErrorData(this));

                        // This type of error should never happen because the thread
                        // was locked, but the error is handled anyway in case something unexpected happens.
                        return null;
                    }

                    return result;
                }
            }
            else
            {
                return null;
            }
        }

        /// <inheritdoc/>
        public bool SetTimeZoneSpecificIds(string environmentName, List<string> timeZones, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (_keyInfrastructure.IsMappedToDefaultGuidKeyPair)
            {
                // No need to create any time zone specific GUIDs because the
                // epic.ini prevents us.
                return true;
            }

            // Every time zone environment is pointed at the main environment's machine GUID. If
            // that GUID cannot be parsed, nothing is written and a single error message is
            // returned.
            if (Guid.TryParse(_keyInfrastructure.MachineGuid, out Guid guid))
            {
                var success = true;
                // A failure does not stop the loop: every time zone is attempted. Each message is
                // appended with a trailing newline, and success stays false once any attempt
                // fails. Example: with two time zones where only the second cannot be locked, the
                // result is false and errorMessage holds that one lock message followed by "\n".
                foreach (var timeZone in timeZones)
                {
                    if (!SetTimeZoneSpecificId(EnvironmentTimeZoneHelper.GetEnvironmentName(environmentName, timeZone), guid, out var errorMessageTimeZone))
                    {
                        errorMessage += errorMessageTimeZone + "\n";
                        success = false;
                    }
                }

                return success;
            }
            else
            {
                errorMessage = $"Could not parse key GUID for environment {environmentName}.";
                return false;
            }
        }

        /// <inheritdoc/>
        public MachineEnvironmentEpicKey RotateEpicKey(EpicKeySetupInformation environmentToConnect)
        {
            // Rotation replaces the key pair for the existing machine GUID under the lock. No lock
            // gives null, which the rotate strategy reports as a lock failure.
            if (_keyInfrastructure.TryObtainLock(out IDisposable obtainedLock))
            {
                using (obtainedLock)
                {
                    _keyInfrastructure.CreateAndSaveKeyPairForGuid();
                }

                // The returned key reads the GUID and the public key back from the key
                // infrastructure. Guid.Parse throws if MachineGuid is not a GUID.
                return new MachineEnvironmentEpicKey
                {
                    EnvironmentId = environmentToConnect.EnvironmentId,
                    KeyGuid = Guid.Parse(_keyInfrastructure.MachineGuid),
                    PublicKey = _keyInfrastructure.GetPublicKey(true),
                    Saved = true,
                    Rotate = true,
                };
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Points one time zone environment at guid. environmentId receives the derived environment
        /// name, and a fresh IKeyInfrastructure is created for that name on each call.
        /// </summary>
        private bool SetTimeZoneSpecificId(string environmentId, Guid guid, out string errorMessage)
        {
            IKeyInfrastructure keyInfrastructure = _keyInfrastructureFactory.Create(environmentId);
            errorMessage = string.Empty;
            // If the environment already holds the same GUID, nothing is written and the call
            // counts as success. A GUID that cannot be parsed is treated as different and leads to
            // a save.
            if (Guid.TryParse(keyInfrastructure.MachineGuid, out Guid currentKeyGuid) && currentKeyGuid == guid)
            {
                OnDebug($"Set time zone specific ID for {environmentId}");
                return true;
            }

            // The lock taken here belongs to the time zone environment's own key infrastructure,
            // not to the main one.
            if (keyInfrastructure.TryObtainLock(out IDisposable obtainedLock))
            {
                using (obtainedLock)
                {
                    keyInfrastructure.SaveGuidToConfig(guid);
                    OnDebug($"Set time zone specific ID for {environmentId}");
                    return true;
                }
            }
            else
            {
                errorMessage = $"Could not obtain lock to set time zone specific ID for {environmentId}.";
                return false;
            }
        }
    }
}
