/*
 * Reads and writes registry values whose data is stored encrypted with Windows DPAPI at machine
 * scope, using a fixed entropy string. The constructor copies the settings into a read-only list.
 * GetRegistryValues and SetRegistryValues walk that list and call the virtual per-value methods.
 * Failures are reported through the observable base's OnError and OnDebug instead of being thrown,
 * so a caller receives progress and errors as events.
 */
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Diagnostics;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Microsoft.Win32;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    /// <summary>
    /// Contains a list of <see cref="RegistrySetting"/> to request or set registry values for Interconnect.
    /// </summary>
    internal class InterconnectRegistrySetting : AutomationObservableBase
    {
        /// <summary>
        /// Extra entropy passed to both Protect and Unprotect; data written with one entropy string
        /// only decrypts with the same bytes, so changing it makes existing registry data
        /// unreadable.
        /// </summary>
        private const string InterconnectEntropy = "Interconnect-Credentials";

        internal InterconnectRegistrySetting(IEnumerable<RegistrySetting> registrySettings)
        {
            if (registrySettings == null)
            {
                throw new ArgumentNullException(nameof(registrySettings));
            }
            // ToList copies the input once, so later changes to the caller's sequence do not
            // change which settings are processed.
            RegistrySettings = new ReadOnlyCollection<RegistrySetting>(registrySettings.ToList());
        }

        /// <summary>
        /// A list of <see cref="RegistrySetting"/> to be retrieved or modified.
        /// </summary>
        internal IReadOnlyCollection<RegistrySetting> RegistrySettings { get; }

        /// <summary>
        /// Gets a set of registry values.
        /// </summary>
        internal IReadOnlyCollection<RegistrySetting> GetRegistryValues()
        {
            var registryResponses = new List<RegistrySetting>();
            
            foreach (var registry in this.RegistrySettings)
            {
                try
                {
                    this.OnVerbose("Getting value for registry key " + registry.Name);
                    var data = GetRegistryValue(registry);
                    // Each response keeps the request's locator and name, with the decrypted text
                    // as its data; a setting whose read throws is reported and left out, so the
                    // result can be shorter than the input.
                    registryResponses.Add(new RegistrySetting(registry.Locator, registry.Name, data));
                }
                catch (Exception ex)
                {
                    this.OnError(Knowledgebase.GetRegistryValueRetrievalError(ex, registry));
                    this.OnDebug(ex);
                }
            }

            return new ReadOnlyCollection<RegistrySetting>(registryResponses);
        }

        /// <summary>
        /// Gets a registry value.
        /// </summary>
        internal virtual object GetRegistryValue(RegistrySetting regSetting)
        {
            using (var key = RegistryHelper.GetRegistryKey(regSetting))
            {
                // A missing key (null) or a value that is not a byte[] yields an empty string
                // instead of an error; only byte arrays are decrypted.
                if (key?.GetValue(regSetting.Name) is byte[] valueBytes)
                {
                    var entropyBytes = Encoding.UTF8.GetBytes(InterconnectEntropy);
                    // LocalMachine scope means the data decrypts under any account on the same
                    // machine, but not on another machine.
                    var decryptedData =
                        System.Security.Cryptography.ProtectedData.Unprotect(valueBytes, entropyBytes,
                            System.Security.Cryptography.DataProtectionScope.LocalMachine);
                    return Encoding.UTF8.GetString(decryptedData);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Set the desired registry values.
        /// </summary>
        /// <param name="whatIf">True to do a dry run, false to set the registry values.</param>
        internal void SetRegistryValues(bool whatIf)
        {
            foreach (var registry in this.RegistrySettings)
            {
                // A null Data returns from the whole method at this entry, so later settings are
                // neither written nor reported, while earlier ones are already written; a write
                // failure below also stops the loop, but with break after reporting.
                if (registry.Data == null)
                {
                    base.OnError(Knowledgebase.GetNullRegistryValueError(new ArgumentException("The value of " + registry.Name + " should not be null.", "RegistrySetting"), registry));
                    return;
                }
                base.OnVerbose("Setting value for registry key " + registry.Name);

                // With whatIf true, only the verbose message is emitted for each setting and the
                // registry is not touched.
                if (!whatIf)
                {
                    try
                    {
                        base.OnDebug(String.Format("Registry Hive: {0}, Registry View: {1}, Registry key path: {2}, Registry value name: {3}",
                            registry.Hive, registry.View, registry.KeyPath, registry.Name));
                        SetRegistryValue(registry);
                    }
                    catch (Exception ex)
                    {
                        base.OnError(Knowledgebase.GetRegistryValueSetError(ex, registry));
                        base.OnDebug(ex);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets a registry value.
        /// </summary>
        internal virtual void SetRegistryValue(RegistrySetting regSetting)
        {
            using (var key = RegistryHelper.GetRegistryKey(regSetting))
            {
                // Non-string or empty data returns without writing, and so does a null key;
                // neither case reaches SetRegistryValues as an error.
                if (!(regSetting.Data is string valueString) || string.IsNullOrEmpty(valueString))
                {
                    return;
                }

                var valueBytes = Encoding.UTF8.GetBytes(valueString);
                var entropyBytes = Encoding.UTF8.GetBytes(InterconnectEntropy);
                if (key == null)
                {
                    return;
                }

                var encryptedData =
                    System.Security.Cryptography.ProtectedData.Protect(valueBytes, entropyBytes,
                        System.Security.Cryptography.DataProtectionScope.LocalMachine);
                // The encrypted bytes are stored as a binary value, which is the byte[] form
                // GetRegistryValue expects when reading them back.
                key.SetValue(regSetting.Name, encryptedData, RegistryValueKind.Binary);
            }
        }
    }
}
