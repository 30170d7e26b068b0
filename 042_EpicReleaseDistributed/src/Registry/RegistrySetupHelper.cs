/*
 * Creates the Satellite key and its Api subkey under the HKLM view that the registry module opens,
 * then sets their access rules. The Satellite key gets a read rule for Everyone that reaches only
 * its direct children. The Api subkey gets a write rule for Everyone that is inherited by
 * everything below it.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using Epic.Release.Distributed.Install;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.Registry
{
    public class RegistrySetupHelper: IRegistrySetupHelper
    {
        private readonly IRegistryModule _registryModule;
        /// <summary>
        /// The well-known Everyone SID is translated to its account name once, when the type is
        /// initialised, so the rules below use the name as the local machine spells it.
        /// </summary>
        private static readonly string EveryoneSidName = new SecurityIdentifier("S-1-1-0")
            .Translate(typeof(NTAccount)).Value;

        /// <summary>
        /// WriteKey applies to the key and is inherited by all of its subkeys at every depth.
        /// </summary>
        private static readonly RegistryAccessRule AllowEveryoneWriteAccessRule =
            new RegistryAccessRule(
                EveryoneSidName,
                RegistryRights.WriteKey,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow);

        /// <summary>
        /// ExecuteKey grants read access, and NoPropagateInherit lets the rule pass to immediate
        /// subkeys but no further.
        /// </summary>
        private static readonly RegistryAccessRule AllowEveryoneReadNoPropagationAccessRule =
            new RegistryAccessRule(
                EveryoneSidName,
                RegistryRights.ExecuteKey, 
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.NoPropagateInherit,
                AccessControlType.Allow);

        public RegistrySetupHelper(IRegistryModule registryModule)
        {
            _registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
        }

        public void EnsureRegistryBaseKeysExistWithNeededSecurity()
        {
            using (var baseKey = _registryModule.OpenBaseKey())
            {
                const string satelliteKeyPath = InstallConstants.RegistryKeyName;
                // CreateSubKey opens the key if it already exists, so running this again reapplies
                // the rules instead of failing.
                using (var newSatelliteKey = baseKey.CreateSubKey(satelliteKeyPath))
                {
                    if (newSatelliteKey == null)
                    {
                        throw new RegistryException($"Unable to access registry key \"{satelliteKeyPath}\".");
                    }

                    var readAccessSecurity = new RegistrySecurity();
                    readAccessSecurity.AddAccessRule(AllowEveryoneReadNoPropagationAccessRule);
                    // The security object built here holds only this one rule, and it is applied
                    // to the Satellite key before the Api subkey is created.
                    newSatelliteKey.SetAccessControl(readAccessSecurity);

                    const string satelliteApiKeyPath = "Api";
                    using (var newSatelliteApiKeyWritable = newSatelliteKey.CreateSubKey(satelliteApiKeyPath))
                    {
                        if (newSatelliteApiKeyWritable == null)
                        {
                            throw new RegistryException("Unable to access registry key " + $"\"{satelliteApiKeyPath}\".");
                        }

                        var writeAccessSecurity = new RegistrySecurity();
                        writeAccessSecurity.AddAccessRule(AllowEveryoneWriteAccessRule);
                        newSatelliteApiKeyWritable.SetAccessControl(writeAccessSecurity);
                    }
                }
}
        }
    }
}
