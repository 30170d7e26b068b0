/*
 * Reads and writes the agent's settings under the Satellite key in the 32-bit view of HKLM. Writes
 * go through SetValue, which holds RegistryMutex while it opens the key for writing. Values set
 * through SetEncryptedValue are first turned into bytes and passed through Encryptor before they
 * are stored. Plain reads go through ReadValue under the same lock. ReadFromRegistry loads the
 * install path, version, revision, keys, IV, activation key and log modes into the properties in
 * one pass. The forced-update list is read from the Api subkey under AgentApiMutex instead.
 */
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Windows;
using System;
using System.Collections.Generic;
using System.IO;
using Epic.Release.Distributed.AppSync.Threading;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Distributed.Install;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Win32;
using Epic.Release.Data;
using Epic.Release.IO;
using Epic.Release.Security;
using static System.Security.Cryptography.DataProtectionScope;
using Encryptor = Epic.Release.Security.DpapiEncryptAdapter;

namespace Epic.Release.Distributed.Registry
{
    /// <summary>
    /// Class to monitor values in the Satellite registry key and provide necessary functions
    /// </summary>
    public partial class RegistryModule : IRegistryModule
    {
        /// <summary>
        /// These fields are static and shared by every instance, so every value this class encrypts
        /// is written with the same entropy and the LocalMachine scope.
        /// </summary>
        private static readonly byte[] Entropy = System.Text.Encoding.Unicode.GetBytes("SecuredByKuiper");
        private static readonly IEncryptor<byte[], byte[]> Encryptor = new Encryptor(Entropy, LocalMachine);

        /// <summary>
        /// This is resolved on first access to ProgramDataDirectory by reading ProgramDataPath. In
        /// Lazy's default thread-safe mode, an exception from that read is cached and rethrown on
        /// every later access.
        /// </summary>
        private readonly Lazy<IDirectoryInfo> _programDataDirectory;
        private readonly RegistryKeyFactory _registryKeyFactory;
        /// <summary>
        /// This is the stored InstallCompleted value that marks a finished install; any other
        /// number reads as not installed.
        /// </summary>
        private const int InstallCompleted = 1;

        public RegistryModule() : this(new RegistryKeyFactory())
        {
            
        }

        /// <summary>
        /// The value is an empty string until ReadFromRegistry loads it, so earlier callers never
        /// see null.
        /// </summary>
        public string SourceRevision { get; private set; } = "";

        /// <summary>
        /// This internal constructor lets a different RegistryKeyFactory be injected; the public
        /// constructor supplies a new one.
        /// </summary>
        internal RegistryModule(RegistryKeyFactory registryKeyFactory)
        {
            _programDataDirectory = new Lazy<IDirectoryInfo>(ReadProgramDataPath);
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }

        /// <summary>
        /// This and the byte-array, version and log-mode properties below stay at their defaults
        /// until ReadFromRegistry runs. IV and the client key pair can also be refreshed on their
        /// own by ReadSecurityFromRegistry.
        /// </summary>
        public IFileInfo InstallPath { get; private set; }
        public virtual IDirectoryInfo ProgramDataDirectory => _programDataDirectory.Value;

        public Version ClientVersion { get; private set; }

        public byte[] ActivationKey { get; private set; }

        public byte[] IV { get; private set; }

        public byte[] ClientPrivateKey { get; private set; }

        public byte[] ClientPublicKey { get; private set; }

        public byte[] KuiperPublicKey { get; private set; }

        public InstallLogModes WindowsInstallLogModes { get; internal set; }

        #region Setters
        /// <summary>
        /// Sets the activation key for the client
        /// </summary>
        /// <param name="activationKey">Activation key from the server</param>
        public void SetActivationKey(byte[] activationKey)
        {
            if (activationKey == null)
            {
                throw new ArgumentNullException(nameof(activationKey));
            }

            SetEncryptedValue("ActivationKey", activationKey);
        }

        /// <summary>
        /// Sets the Kuiper public key for the client
        /// </summary>
        /// <param name="kuiperPublicKey">Kuiper Public Key</param>
        public void SetKuiperPublicKey(byte[] kuiperPublicKey)
        {
            if (kuiperPublicKey == null)
            {
                throw new ArgumentNullException(nameof(kuiperPublicKey));
            }

            SetEncryptedValue("KuiperPublicKey", kuiperPublicKey);
        }

        /// <summary>
        /// Sets the client guid
        /// </summary>
        /// <param name="clientGuid">Guid to set registry to</param>
        public void SetClientGuid(Guid clientGuid)
        {
            // The GUID is stored as its default hyphenated string, converted to bytes and
            // encrypted; ReadClientGuid parses that string back.
            SetEncryptedValue("ClientGuid", clientGuid.ToString());
        }

        /// <summary>
        /// Sets the machine guid. (Only used by distributed agent to set statuses)
        /// </summary>
        /// <param name="requestedMachineGuid">Guid to set registry to</param>
        public void SetRequestedMachineGuid(Guid requestedMachineGuid)
        {
            // The value is read back by ReadRequestedMachineGuid, which parses the same string
            // form.
            SetEncryptedValue("RequestedMachineGuid", requestedMachineGuid.ToString());
        }

        /// <summary>
        /// Sets the IV from the server
        /// </summary>
        /// <param name="iv">IV from the server</param>
        public void SetIV(byte[] iv)
        {
            if (iv == null)
            {
                throw new ArgumentNullException(nameof(iv));
            }
            SetEncryptedValue("IV", iv);
        }

        /// <summary>
        /// Sets the public/private key pair in the registry
        /// </summary>
        /// <param name="publicKey">The public key to set</param>
        /// <param name="privateKey">The private key to set</param>
        public void SetPublicPrivateKeyPair(byte[] publicKey, byte[] privateKey)
        {
            if (publicKey == null)
            {
                throw new ArgumentNullException(nameof(publicKey));
            }

            if (privateKey == null)
            {
                throw new ArgumentNullException(nameof(privateKey));
            }
            
            // The two writes are separate locked operations, so if the second one throws, the new
            // public key stays stored beside the earlier private key.
            SetEncryptedValue("PublicKey", publicKey);
            SetEncryptedValue("PrivateKey", privateKey);
        }

        /// <summary>
        /// Sets the value of the run type to the registry. This is set using the <see cref="RunType"/> enumeration
        /// </summary>
        /// <param name="runType">Value to Set</param>
        public void SetRunType(RunType runType)
        {
            SetEnumValue("RunType", runType);
        }

        private void SetEnumValue<TEnum>(string key, TEnum value) where TEnum : Enum
        {
            // Numbers cast to the enum that have no named member are rejected, so only defined
            // members reach the registry.
            if (!Enum.IsDefined(typeof(TEnum), value))
            {
                throw new ArgumentOutOfRangeException(nameof(value), value, "Value is not defined");
            }

            // The enum is stored as an int, so a member whose value is 2 is written as 2;
            // ReadEnumValue reads it back through ReadValue<int>.
            SetValue(key, Convert.ToInt32(value));
        }

        /// <summary>
        /// Sets the value of the paramater to the registry depending on the type of the value passed in as a parameter
        /// </summary>
        /// <param name="key">Key to set</param>
        /// <param name="value">Value to Set</param>
        public void SetValue(string key, object value)
        {
            SetValue(key, value, null);
        }

        /// <summary>
        /// With a null kind, the key infers the registry kind from the value's type. Every setter
        /// in this class ends in this locked open-write-close sequence.
        /// </summary>
        private void SetValue(string key, object value, RegistryValueKind? valueKind)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            using (RegistryMutex.GetLock())
            {
                // OpenDistributedKeyWritable throws RegistryException when the Satellite key is
                // absent, so setters never create that key.
                using (var baseKey = OpenBaseKey())
                using (var distribKey = OpenDistributedKeyWritable(baseKey))
                {
                    if (valueKind == null)
                    {
                        distribKey.SetValue(key, value);
                    }
                    else
                    {
                        distribKey.SetValue(key, value, valueKind.Value);
                    }
                }
            }
        }
        #endregion

        #region Encrypted Value Getters and Setters

        /// <summary>
        /// Encrypt and set the given value.
        /// </summary>
        /// <param name="key">Key to set</param>
        /// <param name="value">Value to encrypt and set</param>
        public void SetEncryptedValue<TVal>(string key, TVal value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            Converter<object, byte[]> converter;

            // The converter is chosen from the compile-time type argument, not the runtime type. A
            // string passed as object therefore throws NotSupportedException.
            var valueType = typeof(TVal);
            if (valueType == typeof(string))
            {
                converter = ConvertUnicodeToBytes;
            }
            else if (valueType == typeof(byte[]))
            {
                converter = LeaveBytesUnchanged;
            }
            else
            {
                throw new NotSupportedException("Encrypting types other than strings or byte arrays is not yet supported.");
            }

            SetEncryptedValue(key, value, converter);
        }

        private void SetEncryptedValue<T>(string key, T value, Converter<object, byte[]> converter)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            if (converter == null)
            {
                throw new ArgumentNullException(nameof(converter));
            }

            var bytes = converter(value);
            // The converted bytes are encrypted, and the encrypted byte array is what SetValue
            // stores.
            var encrypted = Encryptor.Encrypt(bytes);
            SetValue(key, encrypted);
        }

        /// <summary>
        /// This is used for byte[] values, which are encrypted exactly as given.
        /// </summary>
        private static byte[] LeaveBytesUnchanged(object byteArr)
        {
            return (byte[])byteArr;
        }

        private static readonly ITypeConverter<string, byte[]> UnicodeConverter = new StringUnicodeByteConverter();

        private static byte[] ConvertUnicodeToBytes(object str)
        {
            // convert bytes to unicode since file path can contain different languages which will fail in encryption
            return UnicodeConverter.ConvertTo((string)str);
        }

        #endregion

        #region GetRegistryKeys

        /// <summary>
        /// This always opens the 32-bit view, so on 64-bit Windows every read and write in this
        /// class goes to the 32-bit view of HKLM.
        /// </summary>
        public IRegistryKey OpenBaseKey() => 
            _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

        /// <summary>
        /// This uses the native view chosen by GetRegistryView; no other member in this class opens
        /// that view.
        /// </summary>
        public IRegistryKey OpenBaseKeyWithMachineBitness() => _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, GetRegistryView());

        /// <summary>
        /// The open result is returned as is; callers in this class check it for null to detect a
        /// missing Satellite key.
        /// </summary>
        public IReadOnlyRegistryKey OpenDistributedKeyReadOnly(IRegistryKey baseKey) =>
            baseKey.OpenSubKeyReadOnly(InstallConstants.RegistryKeyName);

        /// <summary>
        /// This returns false instead of throwing when the Satellite key cannot be opened for
        /// writing; OpenDistributedKeyWritable wraps it and throws.
        /// </summary>
        public bool TryOpenDistributedKeyWritable(IRegistryKey baseKey, out IRegistryKey distributedKey)
        {
            distributedKey = baseKey.OpenSubKeyWritable(InstallConstants.RegistryKeyName);
            return distributedKey != null;
        }

        public IRegistryKey OpenDistributedKeyWritable(IRegistryKey baseKey)
        {
            if (!TryOpenDistributedKeyWritable(baseKey, out var result))
            {
                throw new RegistryException(
                    $@"Could not open registry key {InstallConstants.RegistryKeyName}");
            }
            return result;
        }

        /// <summary>
        /// This returns null when either the Satellite key or its Api subkey is missing. The
        /// Satellite key is closed before returning, and the Api key is left for the caller to
        /// dispose.
        /// </summary>
        public IReadOnlyRegistryKey OpenApiKeyReadOnly(IRegistryKey baseKey)
        {
            using (var satelliteKey = OpenDistributedKeyReadOnly(baseKey))
            {
                return satelliteKey?.OpenSubKeyReadOnly(InstallConstants.ApiRegistryKeyNode);
            }
        }

        /// <summary>
        /// This throws, rather than returning false, when the Satellite key itself is missing,
        /// because it opens that key through OpenDistributedKeyWritable. A false result means only
        /// that the Api subkey is absent.
        /// </summary>
        public bool TryOpenApiKeyReadWrite(IRegistryKey baseKey, out IRegistryKey apiKey)
        {
            using (var satelliteKey = OpenDistributedKeyWritable(baseKey))
            {
                apiKey = satelliteKey.OpenSubKeyWritable(InstallConstants.ApiRegistryKeyNode);
            }

            return apiKey != null;
        }

        public IRegistryKey OpenApiKeyReadWrite(IRegistryKey baseKey)
        {
            if (!TryOpenApiKeyReadWrite(baseKey, out var result))
            {
                throw new RegistryException($@"Could not open registry key {InstallConstants.ApiRegistryPath}");
            }

            return result;
        }
        #endregion

        #region GetRegistryValues

        /// <summary>
        /// A null or whitespace-only name is rejected with ArgumentNullException. The stored object
        /// is cast directly, so TVal must match the stored kind; a DWORD read as string throws
        /// InvalidCastException, not RegistryException.
        /// </summary>
        public TVal ReadValue<TVal>(string registryKeyName)
        {
            if (string.IsNullOrWhiteSpace(registryKeyName))
            {
                throw new ArgumentNullException(nameof(registryKeyName));
            }

            using (RegistryMutex.GetLock())
            {
                using (var baseKey = OpenBaseKey())
                using (var distribKey = OpenDistributedKeyReadOnly(baseKey))
                {
                    // A missing key and a missing value both surface as RegistryException, which
                    // AgentIsAlreadyInstalled and ReadEnumValue catch and treat as not present.
                    if (distribKey == null)
                    {
                        throw new RegistryException(
                            $@"Could not read registry key {InstallConstants.RegistryKeyName}");
                    }

                    var value = distribKey.GetValue(registryKeyName);

                    if (value == null)
                    {
                        throw new RegistryException("Could not read registry value " + registryKeyName + ".");
                    }

                    return (TVal)value;
                }
            }
        }

        /// <summary>
        /// This refreshes only IV and the client key pair, so it can run on its own after new keys
        /// are written.
        /// </summary>
        public void ReadSecurityFromRegistry()
        {
            IV = ReadIV();
            ClientPublicKey = ReadPublicKey();
            ClientPrivateKey = ReadPrivateKey();
        }

        /// <summary>
        /// Values are read in a fixed order. If a plain value is missing, ReadValue throws
        /// RegistryException there, and the properties after it keep their earlier values.
        /// </summary>
        public void ReadFromRegistry()
        {
            InstallPath = new FileInfoAdapter(ReadInstallPath());
            ClientVersion = ReadClientVersion();
            SourceRevision = ReadSourceRevision();
            KuiperPublicKey = ReadKuiperPublicKey();
            ReadSecurityFromRegistry();
            ActivationKey = ReadActivationKey();
            WindowsInstallLogModes = ReadWindowsInstallLogModes();
        }

        /// <summary>
        /// This returns true as soon as the Satellite key opens for reading, whatever values the
        /// key holds.
        /// </summary>
        public bool DoesDistributedKeyExist()
        {
            using (RegistryMutex.GetLock())
            {
                using (var baseKey = OpenBaseKey())
                using (var distribKey = OpenDistributedKeyReadOnly(baseKey))
                {
                    return distribKey != null;
                }
            }
        }

        /// <summary>
        /// This returns false both when the Satellite key is absent and when the value is absent;
        /// neither case throws.
        /// </summary>
        public bool DoesRegistryValueExist(string valueToCheck)
        {
            object value;
            using (RegistryMutex.GetLock())
            {
                using (var baseKey = OpenBaseKey())
                using (var distribKey = OpenDistributedKeyReadOnly(baseKey))
                {
                    if (distribKey == null)
                    {
                        return false;
                    }

                    value = distribKey.GetValue(valueToCheck);
                }
            }

            return value != null;
        }

        /// <summary>
        /// Gets the client's guid
        /// </summary>
        /// <returns>Client GUID</returns>
        public Guid ReadClientGuid()
        {
            var guid = ReadEncryptedValue<string>("ClientGuid");
            // new Guid throws FormatException if the stored string is not a GUID.
            return new Guid(guid);
        }

        /// <summary>
        /// Read the requested machine Guid from the registry
        /// </summary>
        /// <returns>Requested machine GUID</returns>
        public Guid ReadRequestedMachineGuid()
        {
            var guid = ReadEncryptedValue<string>("RequestedMachineGuid");
            return new Guid(guid);
        }

        /// <summary>
        /// Determines whether the agent has already been installed using the InstallCompleted registry key stored in HKLM\SOFTWARE\Epic Systems Corporation\Satellite
        /// </summary>
        /// <returns>Whether Distributed Agent has previously been installed</returns>
        [Obsolete("Use InstallationStatusHelper to read distributed agents installed status. This has been deprecated in Kuiper May 2021 release. Delete this when all distributed agents have moved on from this version.")]
        public bool AgentIsAlreadyInstalled()
        {
            try
            {
                // Any other stored number, such as 0, counts as not installed. A missing value or
                // key throws RegistryException, which is caught below and returns false.
                return ReadValue<int>("InstallCompleted") == InstallCompleted;
            }
            catch (RegistryException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the RunType value in from the RunType property to the registry
        /// Defaults to <see cref="RunType.ScheduledTask"/>
        /// </summary>
        /// <returns>RunType from registry, defaults to <see cref="RunType.ScheduledTask"/></returns>
        public RunType ReadRunType()
        {
            return ReadEnumValue("RunType", RunType.ScheduledTask);
        }

        /// <summary>
        /// The stored int is converted back through the enum. Enum.TryParse accepts numeric
        /// strings, so an int with no named member comes back as that number, not as the default.
        /// The catch returns the default for a missing key or value and for a value of another
        /// kind.
        /// </summary>
        private TEnum ReadEnumValue<TEnum>(string key, TEnum defaultValue) where TEnum : struct, IConvertible
        {
            try
            {
                var value = ReadValue<int>(key);
                if (!Enum.TryParse(value.ToString(), out TEnum result))
                {
                    result = defaultValue;
                }

                return result;
            }
            catch 
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Recognised app names go into the first list and unrecognised entries into the second; a
        /// missing Api key or value gives two empty lists.
        /// </summary>
        public Tuple<IReadOnlyList<Application>, IReadOnlyList<string>> ReadForcedUpdateApps()
        {
            var forcedUpdateApps = new List<Application>();
            var unknownApps = new List<string>();
            // This is guarded by AgentApiMutex rather than RegistryMutex, unlike the readers of
            // the Satellite key.
            using (AgentApiMutex.GetLock())
            {
                using (var baseKey = OpenBaseKey())
                using (var apiKey = OpenApiKeyReadOnly(baseKey))
                {
                    var value = apiKey?.GetValue("ForceAppUpdateList");
                    if (value != null)
                    {
                        // For example, "A,,B" splits into "A", "" and "B"; the empty entry is
                        // skipped, and each other entry lands in exactly one list. Matching is
                        // case-sensitive, so a name in the wrong case goes to the unknown list.
                        var split = value.ToString().Split(',');
                        foreach (var strApp in split)
                        {
                            if (string.IsNullOrWhiteSpace(strApp))
                            {
                                continue;
                            }

                            if (Enum.TryParse(strApp, out Application app))
                            {
                                forcedUpdateApps.Add(app);
                            }
                            else
                            {
                                unknownApps.Add(strApp);
                            }
                        }
                    }
                }
            }

            return new Tuple<IReadOnlyList<Application>, IReadOnlyList<string>>(forcedUpdateApps, unknownApps);
        }

        public void DeleteValue(string registryKey)
        {
            if (string.IsNullOrWhiteSpace(registryKey))
            {
                throw new ArgumentNullException(nameof(registryKey));
            }

            using (RegistryMutex.GetLock())
            {
                using (var baseKey = OpenBaseKey())
                using (var satelliteKey = OpenDistributedKeyWritable(baseKey))
                {
                    // Opening the key for writing throws if the Satellite key is missing; a value
                    // that is not there is left alone.
                    satelliteKey.DeleteValueIfExists(registryKey);
                }
            }
        }
        #endregion

        #region Helpers

        private FileInfo ReadInstallPath()
        {
            var installPath = ReadValue<string>("Path");
            return new FileInfo(installPath);
        }

        private byte[] ReadIV()
        {
            return ReadEncryptedValue<byte[]>("IV");
        }

        private byte[] ReadKuiperPublicKey()
        {
            return ReadEncryptedValue<byte[]>("KuiperPublicKey");
        }

        private byte[] ReadPublicKey()
        {
            return ReadEncryptedValue<byte[]>("PublicKey");
        }

        private byte[] ReadPrivateKey()
        {
            return ReadEncryptedValue<byte[]>("PrivateKey");
        }

        private InstallLogModes ReadWindowsInstallLogModes()
        {
            // Checking first turns a missing value into None instead of the RegistryException that
            // ReadValue would throw. The check and the read take the lock separately.
            if (!DoesRegistryValueExist("WindowsInstallLogModes")) return InstallLogModes.None;
            var installMode = ReadValue<int>("WindowsInstallLogModes");
            // The int is parsed as a numeric string, so any stored number is accepted and cast to
            // InstallLogModes.
            return (InstallLogModes)Enum.Parse(typeof(InstallLogModes), installMode.ToString(), true);
        }

        private byte[] ReadActivationKey()
        {
            return ReadEncryptedValue<byte[]>("ActivationKey");
        }

        private Version ReadClientVersion()
        {
            var versionStr = ReadValue<string>("Version");
            // Text that does not parse, such as "abc", is reported as RegistryException quoting
            // the stored string.
            if (!Version.TryParse(versionStr, out var result))
            {
                throw new RegistryException(
                    $@"Could not read client version. ""{versionStr}"" was not recognized as a valid version.");
            }

            // Add a revision to version numbers without any revisions for consistency.
            if (result.Revision <= 0)
            {
                return new Version(result.Major, result.Minor, result.Build, 0);
            }
            return result;
        }

        private string ReadSourceRevision()
        {
            return ReadValue<string>("SourceRevision");
        }

        private IDirectoryInfo ReadProgramDataPath()
        {
            // In the shown code this is called only through the Lazy field, so the read happens
            // once, on first use of ProgramDataDirectory.
            return new DirectoryInfoAdapter(new DirectoryInfo(ReadValue<string>("ProgramDataPath")));
        }

        /// <summary>
        /// Gets the proper registry view to use
        /// </summary>
        /// <returns>RegistryView based on Operating System, defaults to <see cref="RegistryView.Registry64"/> if 64 bit, otherwise <see cref="RegistryView.Registry32"/></returns>
        private static RegistryView GetRegistryView()
        {
            // The view is chosen by OS bitness, not process bitness, so a 32-bit process on 64-bit
            // Windows still gets the 64-bit view.
            if (Environment.Is64BitOperatingSystem)
            {
                return RegistryView.Registry64;
            }

            return RegistryView.Registry32;

        }
        #endregion

    }
}
