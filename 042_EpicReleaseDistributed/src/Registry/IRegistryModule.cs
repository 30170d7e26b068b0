using Epic.Release.Distributed.ClientApi;
using System.Collections.Generic;
using System;
using Epic.Release.Windows;
using Microsoft.Deployment.WindowsInstaller;

namespace Epic.Release.Distributed.Registry
{
    /// <summary>
    /// Interface that defines methods for registry access in
    /// the Distributed client registry key.
    /// </summary>
    public interface IRegistryModule
    {
        /// <summary>
        /// Contains the directory path for Distributed client access
        /// </summary>
        Epic.Release.IO.IFileInfo InstallPath { get; }

        /// <summary>
        /// Gets the path to the ProgramData directory.
        /// </summary>
        Epic.Release.IO.IDirectoryInfo ProgramDataDirectory { get; }

        /// <summary>
        /// Contains the version of the Distributed client.
        /// </summary>
        Version ClientVersion { get; }

        /// <summary>
        /// Getter only, like ClientVersion; this interface declares no Set method for it.
        /// </summary>
        string SourceRevision { get; }

        /// <summary>
        /// Contains the public/private key for
        /// the Distributed client access
        /// </summary>
        byte[] ActivationKey { get; }

        /// <summary>
        /// Constains the initialization vector for
        /// the public/private key
        /// </summary>
        byte[] IV { get; }

        /// <summary>
        /// Contains the encrypted private key for client activation
        /// </summary>
        byte[] ClientPrivateKey { get; }

        /// <summary>
        /// Contains the encrypted public key for client activation
        /// </summary>
        byte[] ClientPublicKey { get; }

        /// <summary>
        /// Contains the encrypted public key for client activation
        /// </summary>
        byte[] KuiperPublicKey { get; }

        /// <summary>
        /// Contains the Windows Install Log modes for the Distributed agent installation.
        /// </summary>
        InstallLogModes WindowsInstallLogModes { get; }

        /// <summary>
        /// Opens the base (parent) key of a Distributed registry key structure. For all versions of Distributed,
        /// this will be "Software".
        /// </summary>
        /// <returns>
        /// Returns the base key of the Distributed registry structure.
        /// </returns>
        IRegistryKey OpenBaseKey();

        /// <summary>
        /// Opens the base (parent) 64-bit key of a Distributed registry key structure. For all versions of Distributed,
        /// this will be "Software".
        /// </summary>
        /// <returns>
        /// Returns the base 64-bit key of the Distributed registry structure.
        /// </returns>
        IRegistryKey OpenBaseKeyWithMachineBitness();

        /// <summary>
        /// Opens the secondary key for Distributed in read-only mode. This key exists going
        /// forward, even if Distributed is uninstalled. This occurs for case of uninstalling
        /// Distributed 105 with 115 on machine.
        /// </summary>
        /// <param name="baseKey">
        /// The baseKey to open the distributed under
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <see cref="baseKey"/> is <see langword="null"/>.
        /// </exception>
        /// <returns>
        /// Returns the readonly key structure for Distributed. May return null.
        /// </returns>
        IReadOnlyRegistryKey OpenDistributedKeyReadOnly(IRegistryKey baseKey);

        /// <summary>
        /// Opens the secondary key for Distributed in write mode. This key exists going
        /// forward, even if Distributed is uninstalled.
        /// </summary>
        /// <param name="baseKey">
        /// The base key to open the Distributed key under.
        /// </param>
        /// <param name="distributedKey">
        /// The Distributed key.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <see cref="baseKey"/> is <see langword="null"/>.
        /// </exception>
        /// <returns>
        /// Returns a bool indicating success.
        /// </returns>
        bool TryOpenDistributedKeyWritable(
            IRegistryKey baseKey, out IRegistryKey? distributedKey);

        /// <summary>
        /// Opens the secondary key for Distributed in write mode. This key exists going
        /// forward, even if Distributed is uninstalled.
        /// </summary>
        /// <param name="baseKey">
        /// The baseKey to open the distributed under
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <see cref="baseKey"/> is <see langword="null"/>.
        /// </exception>
        /// <returns>
        /// Returns the writable key structure for Distributed.
        /// </returns>
        IRegistryKey OpenDistributedKeyWritable(IRegistryKey baseKey);

        /// <summary>
        /// Opens the API key from the base key in readonly.
        /// </summary>
        /// <param name="baseKey">
        /// The baseKey to open the API key from.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <see cref="baseKey"/> is <see langword="null"/>.
        /// </exception>
        /// <returns>
        /// Returns the api key structure.
        /// </returns>
        IReadOnlyRegistryKey OpenApiKeyReadOnly(IRegistryKey baseKey);

        /// <summary>
        /// Opens the Distributed API key from the base key.
        /// </summary>
        /// <param name="baseKey">
        /// The baseKey to open the key in.
        /// </param>
        /// <param name="apiKey">
        /// The API key.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <see cref="baseKey"/> is <see langword="null"/>.
        /// </exception>
        /// <returns>
        /// Returns the api key structure. May return null.
        /// </returns>
        bool TryOpenApiKeyReadWrite(
            IRegistryKey baseKey, out IRegistryKey? apiKey);

        /// <summary>
        /// Opens the Distributed API key from the base key.
        /// </summary>
        /// <param name="baseKey">
        /// The baseKey to open the key in.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <see cref="baseKey"/> is <see langword="null"/>.
        /// </exception>
        /// <returns>
        /// Returns the writable api key structure.
        /// </returns>
        IRegistryKey OpenApiKeyReadWrite(IRegistryKey baseKey);

        /// <summary>
        /// Sets the AES 256-bit activation key.
        /// The key will be stored as protected data under the current user.
        /// </summary>
        /// <param name="activationKey">
        /// Key bytes to store. May not be null.
        /// </param>
        void SetActivationKey(byte[] activationKey);

        /// <summary>
        /// Sets the Kuiper Server public key.
        /// </summary>
        /// <param name="kuiperPublicKey">
        /// Key bytes to store. May not be null.
        /// </param>
        void SetKuiperPublicKey(byte[] kuiperPublicKey);

        /// <summary>
        /// Sets the Client GUID in the registry.
        /// </summary>
        /// <param name="clientGuid">
        /// Guid to store.
        /// </param>
        void SetClientGuid(Guid clientGuid);

        /// <summary>
        /// Sets the Target Machine GUID requested for replacement in the registry.
        /// </summary>
        /// <param name="requestedMachineGuid">
        /// Guid of machine that is to be replaced if returning client, otherwise Guid.Empty.
        /// </param>
        void SetRequestedMachineGuid(Guid requestedMachineGuid);

        /// <summary>
        /// Sets the Client AES-256 IV (initialization vector).
        /// </summary>
        /// <param name="iv">
        /// AES-256 IV (initialization vector) key to store in the registry as protected data.
        /// Does not encrypt input and may not be null.
        /// </param>
        void SetIV(byte[] iv);

        /// <summary>
        /// Sets the public/private key pair of the client by overwriting the keys in the registry.
        /// The public key will be stored in the registry as-is, but the private key will be stored
        /// in protected mode. This means the input will not be encrypted here, but it will be protected
        /// under the current user.
        /// </summary>
        /// <param name="publicKey">
        /// Public key.
        /// </param>
        /// <param name="privateKey">
        /// Private key to store in the registry as protected data.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if either <see cref="publicKey"/> or <see cref="privateKey"/> is null.
        /// </exception>
        void SetPublicPrivateKeyPair(byte[] publicKey, byte[] privateKey);

        /// <summary>
        /// Sets the run type of the program to the registry based off of the runType passed
        /// in to the method.
        /// </summary>
        /// <param name="runType">
        /// The run type of the program to be saved to the registry.
        /// </param>
        /// <exception cref="ArgumentException">
        /// Thrown when the RunType is not a valid for the program.
        /// </exception>
        void SetRunType(RunType runType);

        /// <summary>
        /// Sets a non-encrypted property value to the registry with
        /// the specified key. Whether a key is encrypted or not is determined
        /// at configuration time and should be the same across distributed client versions. See <see cref="RegistryKeys"/>
        /// </summary>
        /// <param name="key">
        /// The key of the registry key.
        /// </param>
        /// <param name="value">
        /// The value of the registry key.
        /// </param>
        void SetValue(string key, object value);

        /// <summary>
        /// Sets the value using the current user's secure storage apis.
        /// Whether a key is encrypted or not is determined at configuration time and should be the same across distributed client versions.
        /// See <see cref="RegistryKeys"/>
        /// </summary>
        /// <typeparam name="TVal">The type of the value to set.</typeparam>
        /// <param name="key">The key to the value to set. Should match a key in <see cref="RegistryKeys"/>.</param>
        /// <param name="value">The value to secure and save.</param>
        void SetEncryptedValue<TVal>(string key, TVal value);

        /// <summary>
        /// Read a non-encrypted value from the registry. Whether a key is encrypted or not
        /// is determined at configuration time and should be the same across distributed client versions.
        /// See <see cref="RegistryKeys"/>
        /// </summary>
        /// <typeparam name="TVal">The return type of the registry key. 
        /// This can be user defined.
        /// Please note that this only supports three types Binary, String, and DWORD.</typeparam>
        /// <param name="registryKeyName">The key of the registry key whose value we want to retrieve. May not be null.</param>
        /// <exception cref="ArgumentException">
        /// Thrown if <see cref="registryKeyName"/> is null.
        /// </exception>
        /// <returns>The value indexed by the tval and TRegistryDataType</returns>
        TVal ReadValue<TVal>(string registryKeyName);

        /// <summary>
        /// Read an encrypted value from the registry. This method assumes the values are encrypted under the current user's
        /// login session. Whether a key is encrypted or not is determined at configuration time and
        /// should be the same across distributed client versions. See <see cref="RegistryKeys"/>
        /// </summary>
        /// <typeparam name="TVal">The return type of the registry key. 
        /// This can be user defined.
        /// Please note that this only supports three types Binary, String, and DWORD.</typeparam>
        /// <param name="registryKeyName">The key of the registry key whose value we want to retrieve. May not be null.</param>
        /// <exception cref="ArgumentException">
        /// Thrown when <see cref="registryKeyName"/> is null.
        /// </exception>
        /// <returns>The decrypted value under the given key name. Type is determined by generic parameter.</returns>
        TVal ReadEncryptedValue<TVal>(string registryKeyName);

        /// <summary>
        /// Reads ActivationKey, InitializationVector, and Client's public/private key from the registry
        /// and decrypts if necessary. Whether a key is encrypted or not
        /// is determined at configuration time and
        /// should be the same across distributed client versions.See <see cref="RegistryKeys"/>
        /// </summary>
        /// <remarks>
        /// The ActivationKey, InitializationVector, and Client's public/private key can be set/stored into the registry using
        /// 'SetActivationKey', 'SetIV', and 'SetPublicPrivateKeyPair'.
        /// </remarks>
        void ReadSecurityFromRegistry();

        /// <summary>
        /// Reads registry key values for program and updates properties.
        /// </summary>
        void ReadFromRegistry();

        /// <summary>
        /// Checks if the distributed key exists in read only mode and returns true if it does.
        /// This is needed for distributed legacy utility to know what to do if distributed key exists from
        /// previous installations.
        /// </summary>
        bool DoesDistributedKeyExist();

        /// <summary>
        /// Checks if the given value exists in the distributed subkey.
        /// </summary>
        /// <param name="valueToCheck">
        /// The value to check.
        /// </param>
        /// <returns>
        /// Returns true if the value exists, otherwise false.
        /// </returns>
        bool DoesRegistryValueExist(string valueToCheck);

        /// <summary>
        /// Reads the clients GUID from the registry and returns it.
        /// Throws if Guid not found.
        /// </summary>
        /// <returns>Client GUID, or Guid.Empty if not found</returns>
        Guid ReadClientGuid();

        /// <summary>
        /// Reads the target machine GUID requested for replacement from the registry and returns it.
        /// Returns Guid.Empty as default.
        /// </summary>
        /// <returns>Client GUID, or Guid.Empty if not found</returns>
        Guid ReadRequestedMachineGuid();

        /// <summary>
        ///  DEPRECATED - Use InstallationStatusHelper to read distributed agents installed status.
        /// This has been deprecated in Kuiper May 2021 release. Delete this when all distributed agents
        /// have moved on from this version.
        /// 
        /// Returns a boolean indicating if the entry in the registry exists. 
        /// This is so that the program can know if the installer has already
        /// been ran and it does not need to run it again.
        /// This method returns the value of the section {distributed key}:{AgentIsInstalled}
        /// for Distributed legacy utility to know if Distributed client is still installed on the machine.
        /// This is needed because Distributed client can be uninstalled due to installer/misconfiguration,
        /// and Distributed client does not uninstall legacy utility when it exits.
        /// This is why the Distributed Client needs to store this value under {distributed key}.
        /// </summary>
        /// <returns>Returns a boolean indicating Distributed is installed</returns>
        [Obsolete("Use InstallationStatusHelper to read distributed agents installed status. " +
            "This has been deprecated in Kuiper May 2021 release. Delete this when all distributed agents " +
            "have moved on from this version.")]
        bool AgentIsAlreadyInstalled();

        /// <summary>
        /// Returns the run type stored in the registry.
        /// </summary>
        /// <returns>
        /// A string with the name of the RunType of the program.
        /// </returns>
        RunType ReadRunType();

        /// <summary>
        /// Reads distributed applications from the registry that will need to be removed and reinstalled.
        /// </summary>
        /// <returns>A list of applications that need to be removed. Never null.</returns>
        Tuple<IReadOnlyList<Application>, IReadOnlyList<string>> ReadForcedUpdateApps();


        /// <summary>
        /// Deletes a given value from the registry.
        /// </summary>
        /// <param name="registryKey"> The name of the key to delete.</param>
        void DeleteValue(string registryKey);
    }
}
