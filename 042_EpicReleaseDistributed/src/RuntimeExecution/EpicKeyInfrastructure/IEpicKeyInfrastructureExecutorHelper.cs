/*
 * Declares the key setup steps: saving a key pair for a registered GUID, creating or rotating a
 * key for a setup target, and setting time zone ids.
 */
using Epic.Release.Distributed.Settings;
using Epic.Release.Distributed.SecuritySetup;
using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    public interface IEpicKeyInfrastructureExecutorHelper
    {             
        bool SaveEpicKeyPair(Guid registeredGuid, bool hasLock);

        MachineEnvironmentEpicKey CreateNewKeyPair(
            EpicKeySetupInformation environmentToConnect,
            bool shouldActivateImmediately);

        /// <summary>
        /// Failure shows in the false result, with the reason in errorMessage.
        /// </summary>
        bool SetTimeZoneSpecificIds(string environmentName, List<string> timeZones, out string errorMessage);

        MachineEnvironmentEpicKey RotateEpicKey(EpicKeySetupInformation environmentToConnect);
    }
}
