using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Utilities.Encoders;
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace DorroRio.Security.KeyInfrastructure
{
    /// <summary>
    /// MSI secure signing platform-agnostic way of generating key pairs and signatures and validating them
    /// </summary>
    public sealed class EpicKeyInfrastructure : IKeyInfrastructure, IDisposable
    {
        #region Configuration File Constants

        /// <summary>
        /// This file lives in the key store directory. While it is absent, the constructor cannot
        /// map any server identifier and falls back to the default key pair.
        /// </summary>
        private const string GuidConfigurationFileName = "EnvironmentGuids.config";

        #endregion

        #region Key Store Constants

        /// <summary>
        /// Every fallback scenario loads this same key pair, so all instances in a fallback
        /// scenario sign with identical keys.
        /// </summary>
        private const string DefaultKeyInfo = "<RSAKeyValue><Modulus>rCesT7DOf5NawlThO0JX5FTe+nlOGksE02kh13dvl1C5coKYn5w1ImIbLcHdP4/Sp+/XAirA/aGKTg0Mf9zaJe7Cz02Gv/XtLm7om1qY1z7f3j5kUpyphcTo1OTW+Nl0I4wQIscrDTznlyKuMY2iNiO5pXOPDgAeVeoDQir4TKmcxQVj0gq78zeR5kfQpHk+xO4+7ivuu+4EpZmc/1NLdPRbRIRUfCxGYgGzo2pRjHfVA9GwKISoBvlrzZVOwazl0G0Uyiu3lMrSI2aaaQPx+X1wHIoeBYXCX8WuSIkjNTbXnMv7HMjWJgGIooj1AKs903TjPOzDMceu6WfzuouN2Q==</Modulus><Exponent>AQAB</Exponent><P>2lkdduRj2mPBUIx5Vy8grOxADZyAYbcqypu7It+5IiZcK8/uURxNEtkQGyJfBe9bCTKqg8Rh/CtdUuMtS4TCUE/E1uxnS6KEPZOPe40DH/Pypwc7iyvhgeGQV14R6TIkKIlat8XF0MwkxXus9McAzc8veVPkxoRO2wF/jhrOZ1s=</P><Q>yddhtFs6b+eyIOBbUwKjrWh/nG1pU31UGp7FO+wONUKf40XlYK0FZt8UTbLmLx9RBDEwcHATk52YXaq22GfnqJTO33XkGdthRYuv158kd37BOXUTauYXuzg/G0MNzIhY4Ue1FTA5rrYo4zAbp4ykxP+eWkIr3vZMMlmIA16n2ds=</Q><DP>n/olBWQm6O6nx610hfVImonqEE73HSEH4DSjstR6H1Q9uff540G6ErIpA8h2GLIbYCzYE/0B0bGwCbfbCva1LASV8uZ4dEkZXMhNmzdg77tbsRcygDBhZDjw+aI5u0L6jRy98+GaovW/h1WrDhj0NNa1MM7P0sdDw2BgpaxsR/s=</DP><DQ>rLJ2TKTJ6TmrNWoBeZMGjLaeiS8sMV1IesZiJ5Ufyv5IY2NIkWE4//3bF2f8f1EiNp4HvgyHE4SB+5K3g43TrnA0WQo7ssv7/E86kxj9UKjJlunPRWW95FiJ1j+XLOt0cLyz+X8bu5rsfQaKgt9Zk5zK1ptLgifmpiXotElnAIU=</DQ><InverseQ>rcyeDZnUqBxdI1cm3ejBwrAYypScOf05DhUiK5uVdWUUp5f5zpp2rnNFShGvaSH7rnfiFd7yeflpLe+ejN1xN4wc2NN0t4dNsnDXiT6GDwMZTxn/T+N16z3bTIm8O+xwi3hO/fuK6ffG8ZwCnwqysQ5okBG/FXTBqoTUIIzkQ30=</InverseQ><D>LEMfCHY7AY4PXbuZFTVfh7NSiS+7JwN2wCxdqRpqNItqwshVGWR+PNLgjgk0K219CfSeYU5AxHVOK/cq6Y0NAYe7yrTyGlTOoIuffqHyfhUKVgfQn3TsGRqhimsz4lN2itUuKOLwbLzmBnPCObdip2zUBHgLpdvd8NTz9YU6xerB/N3tmagMKMhCWTeEASYFPdqcKXvlcq7dcxnQZkxreNBkNfTwP+/DsUDWRN5Bzw4fyz8S4BMpdnhbImsYyh+wbos6vJZuRLi8ciLvK/Szycf1B4tuIC5W7b/7YnW20kEHaoR9kTde8UQEJ1sY8ZNtfwq8+XfKpBfzibm6SWWCiQ==</D></RSAKeyValue>";
        /// <summary>
        /// Each fallback scenario reports its own fixed GUID through MachineGuid, so the scenario
        /// can be told apart from the signed data.
        /// </summary>
        private const string DistributedGuid = "{XXXXXXXX-GUID-TEST-GUID-XXXXXXXXXXXX}";
        private const string DefaultGuid1 = "{XXXXXXXX-GUID-DEF-GUID1-XXXXXXXXXXXX}";
        private const string DefaultGuid2 = "{XXXXXXXX-GUID-DEF-GUID2-XXXXXXXXXXXX}";
        private const string DefaultGuid3 = "{XXXXXXXX-GUID-DEF-GUID3-XXXXXXXXXXXX}";
        /// <summary>
        /// The first try plus 120 retries, 250 ms apart, allow about 30 seconds before
        /// GetConfiguration rethrows.
        /// </summary>
        private const int MaxReadLockAttempts = 120;
        private const int TimeToWaitBetweenReadLockAttemptsInMS = 250;


        /// <summary>
        /// Unspecified means a per-environment key pair was loaded. Any other value means the
        /// default key pair is in use.
        /// </summary>
        private enum SpecialScenario
        {
            Unspecified,
            OldClient,
            NullServerIdentifier,
            InvalidServerIdentifier,
            FailedCreatingKeyStoreDir
        }
        private SpecialScenario _specialScenario;

        private readonly string _serverIdentifier;
        private readonly string _envGuidConfigFilePath;
        private readonly RSAKeyStore _keyStore;
        private Mutex _mutex;
        private bool _isDisposed;
        private bool _isObtained;
        /// <summary>
        /// The key store container and the config section both use this name.
        /// </summary>
        private const string EkiContainerName = "DorroRio.Communication.EpicKeyInfrastructure";
        /// <summary>
        /// The mutex name appends the lower-cased identifier, so instances whose identifiers differ
        /// only in case share one lock across processes.
        /// </summary>
        private const string EkiMutexNamePrefix = "EKI Action for Server Identifier: ";

        private Guid _guid;

        private RSA _rsa;
        private RSA _prevRSA;

        #endregion

        /// <summary>
        /// The saved config file names the section type by assembly. Any load request for this
        /// simple name is answered with the running assembly, whatever version it asks for.
        /// Returning null leaves other names to other handlers.
        /// </summary>
        static EpicKeyInfrastructure()
        {
            // Make assembly resolver relfection safe; We rely on certain members
            AppDomain.CurrentDomain.AssemblyResolve += delegate (object sender, ResolveEventArgs eventArgs)
            {
                AssemblyName assemblyName = new AssemblyName(eventArgs.Name);
                if (assemblyName.Name == "DorroRio.Security") { return typeof(EKIConfigurationSection).Assembly; }

                return null;
            };
        }

        /// <summary>
        /// Constructs an <see cref="EpicKeyInfrastructure"/> instance using the default key pair
        /// </summary>
        public EpicKeyInfrastructure()
        {
            // No server identifier is kept, so TryObtainLock throws and no key store is opened.
            _specialScenario = SpecialScenario.OldClient;
            _rsa = RSA.Create();
            _rsa.FromXmlString(DefaultKeyInfo);
        }

        /// <summary>
        /// Constructs an <see cref="EpicKeyInfrastructure"/> instance using the specified server identifier
        /// </summary>
        /// <param name="serverIdentifier">The server identifier</param>
        /// <exception cref="ArgumentException"><paramref name="serverIdentifier"/> cannot contain the '\' character</exception>
        public EpicKeyInfrastructure(string serverIdentifier)
        {
            _serverIdentifier = serverIdentifier;

            if (string.IsNullOrWhiteSpace(serverIdentifier))
            {
                // We don't want to throw an sync exception in IKeyInfrastructure constructors but we don't want to try and absorb the warnings that occur when setting
                // read-only properties and private fields that don't have a default value. Therefore, we do an early out with separate code paths meant to contain all of the
                // warnings to one code path/block in here. As always, the code that needs to be executed regardless of the scenario is after this block.
                _specialScenario = SpecialScenario.NullServerIdentifier;
                _rsa = RSA.Create();
                _rsa.FromXmlString(DefaultKeyInfo);
                return;
            }

            // The identifier becomes part of a named mutex's name in TryObtainLock. Rejecting '\'
            // keeps that name free of a path separator.
            if (serverIdentifier.Contains(@"\"))
            {
                throw new ArgumentException(@"Provided server identifier cannot contain the '\' character");
            }

            try
            {
                // Only UnauthorizedAccessException falls back here. Any other exception from the
                // key store propagates to the caller.
                _keyStore = new RSAKeyStore(EkiContainerName);
            }
            catch (UnauthorizedAccessException)
            {
                // If we fail to create the key store directory for any reason then we just treat it like a null server identifier scenario
                _specialScenario = SpecialScenario.FailedCreatingKeyStoreDir;
                _rsa = RSA.Create();
                _rsa.FromXmlString(DefaultKeyInfo);
                return;
            }

            // The path is set before the existence check, so SaveGuidToConfig can create the file
            // later even after the fallback below.
            _envGuidConfigFilePath = Path.Combine(_keyStore.GetKeyStoreDirectory(), GuidConfigurationFileName);
            if (!File.Exists(_envGuidConfigFilePath))
            {
                _specialScenario = SpecialScenario.InvalidServerIdentifier;
                _rsa = RSA.Create();
                _rsa.FromXmlString(DefaultKeyInfo);
                return;
            }

            System.Configuration.Configuration configSection = GetConfiguration(_envGuidConfigFilePath);

            var section = (EKIConfigurationSection)configSection.GetSection(EkiContainerName);

            var config = section.Environments.Get(_serverIdentifier);
            if (config != null)
            {
                _guid = new Guid(config.ClientGuid);
                // Any failure while loading the key pair degrades to the default key instead of
                // throwing.
                try
                {
                    _rsa = _keyStore.LoadKeyPairForGuid(_guid, out _prevRSA);
                }
                catch
                {
                    _rsa = null;
                }
            }

            // This covers both an identifier with no mapping and a mapping whose key pair failed
            // to load.
            if (_rsa == null)
            {
                _specialScenario = SpecialScenario.InvalidServerIdentifier;
                _rsa = RSA.Create();
                _rsa.FromXmlString(DefaultKeyInfo);
            }
        }

        /// <summary>
        /// Indicates the <see cref="MachineGuid"/> corresponds with the default guid
        /// </summary>
        public bool IsMappedToDefaultGuidKeyPair
        {
            // This is true in every fallback, including the parameterless constructor.
            get { return _specialScenario != SpecialScenario.Unspecified; }
        }

        /// <summary>
        /// The Machine GUID associated with this <see cref="EpicKeyInfrastructure"/> instance
        /// </summary>
        public string MachineGuid
        {
            get
            {
                switch (_specialScenario)
                {
                    case SpecialScenario.OldClient:
                        return DistributedGuid;
                    case SpecialScenario.NullServerIdentifier:
                        return DefaultGuid1;
                    case SpecialScenario.InvalidServerIdentifier:
                        return DefaultGuid2;
                    case SpecialScenario.FailedCreatingKeyStoreDir:
                        return DefaultGuid3;
                    default:
                        return _guid.ToString();
                }
            }
        }

        ///<summary>
        ///Attempts to obtain the server identifier write lock for the current <see cref="EpicKeyInfrastructure"/> instance
        ///</summary>
        ///<param name="lockReleaser">The object responsible for releasing the write lock</param>
        ///<returns>Returns <see langword="true"/> if the caller has obtained ownership of the mutex.</returns>
        ///<exception cref="System.InvalidOperationException">
        /// <paramref name="serverIdentifier"/> was not provided via this instance's constructor
        ///</exception>
        public bool TryObtainLock(out IDisposable lockReleaser)
        {
            // The mutex is created once and reused. Because initiallyOwned is false, ownership
            // comes only from WaitOne.
            if (_mutex == null)
            {
                if (string.IsNullOrWhiteSpace(_serverIdentifier))
                {
                    throw new InvalidOperationException(
                        "A valid server identifier must be provided via EpicKeyInfrastructure's constructor prior to calling TryObtainLock");
                }

                _mutex = new Mutex(false, EkiMutexNamePrefix + _serverIdentifier.ToLowerInvariant());
            }

            // A repeat call while the lock is held returns true with a null releaser, so only the
            // first releaser frees the lock.
            lockReleaser = null;

            if (_isObtained)
            {
                return true;
            }

            // A timeout of 0 never waits: it returns false at once if another holder owns the
            // mutex. If the previous owner exited without releasing it, WaitOne throws
            // AbandonedMutexException.
            _isObtained = _mutex.WaitOne(0);

            if (_isObtained)
            {
                lockReleaser = new EkiMutexReleaser(this);
            }

            return _isObtained;
        }

        /// <summary>
        /// Creates and saves a new GUID public/private key pair
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Server identifier lock has not been successfully obtained via EpicKeyInfrastructure's TryObtainLock method
        /// </exception>
        public void CreateAndSaveGuidKeyPair()
        {
            if (!_isObtained)
            {
                throw new InvalidOperationException(
                    "Server identifier lock must be successfully obtained via EpicKeyInfrastructure's TryObtainLock method prior to calling CreateAndSaveGuidKeyPair");
            }

            // The new pair gets a fresh GUID. SaveGuidToConfig then loads it, maps it, and deletes
            // the key pair of any GUID previously mapped to this identifier.
            _keyStore.CreateGuidKeyPair(out var randomGuid, out var rsaProvider);

            SaveGuidToConfig(randomGuid);
        }

        /// <summary>
        /// Creates and saves a public/private key pair and associates it in the existing GUID config file using the existing client guid
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Server identifier lock has not been successfully obtained via EpicKeyInfrastructure's TryObtainLock method
        /// 
        /// or
        /// 
        /// Server identifier must already have a GUID associated with it prior to calling <see cref="CreateAndSaveKeyPairForGuid"/>
        /// </exception>
        public void CreateAndSaveKeyPairForGuid()
        {
            if (!_isObtained)
            {
                throw new InvalidOperationException(
                    "Server identifier lock must be successfully obtained via EpicKeyInfrastructure's TryObtainLock method prior to calling CreateAndSaveKeyPairForGuid");
            }

            // Rotation needs an existing mapping. In any fallback, _rsa is the default key and
            // _guid holds no mapped value.
            if (IsMappedToDefaultGuidKeyPair)
            {
                throw new InvalidOperationException(
                    "Server identifier must already have a GUID associated with it prior to calling CreateAndSaveKeyPairForGuid");
            }

            // The current pair, private part included, is copied into _prevRSA before _rsa is
            // replaced. Copying afterwards would lose the old key, and GetAuthenticationData could
            // no longer sign with it.
            if (_prevRSA == null)
            {
                _prevRSA = RSA.Create();
            }
            _prevRSA.FromXmlString(_rsa.ToXmlString(true));

            // The config file is not touched because the GUID mapping stays the same.
            _rsa = _keyStore.CreateKeyPairForGuid(_guid);
        }

        /// <summary>
        /// Indicates if the public key or client guid for the current <see cref="EpicKeyInfrastructure"/> instance has changed
        /// compared to the values associated with the server identifier
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException">
        /// Server identifier lock has not been successfully obtained via EpicKeyInfrastructure's TryObtainLock method
        /// </exception>
        public bool DidGuidOrPubKeyChange()
        {
            // this method should essentially no-op if one of the SpecialScenarios was set in the constructor
            if (_specialScenario != SpecialScenario.Unspecified)
            {
                return false;
            }

            if (!_isObtained)
            {
                throw new InvalidOperationException(
                    "Server identifier lock must be successfully obtained via EpicKeyInfrastructure's TryObtainLock method prior to calling DidGuidOrPubKeyChange");
            }

            string clientGuid = string.Empty;
            // The current public key and GUID are captured before the reload below overwrites
            // _rsa, _prevRSA and _guid.
            string pubKey = this.GetPublicKey(true);

            clientGuid = _guid.ToString();

            var configSection = GetConfiguration(_envGuidConfigFilePath);

            var section = (EKIConfigurationSection)configSection.GetSection(EkiContainerName);

            var config = section.Environments.Get(_serverIdentifier);

            // When the stored GUID parses, the instance adopts that GUID and its key pair from
            // disk as a side effect. An unparseable stored value never equals a Guid.ToString()
            // result, so that branch returns true.
            if (Guid.TryParse(config.ClientGuid, out var cachedMachineGuid))
            {
                _guid = cachedMachineGuid;
                _rsa = _keyStore.LoadKeyPairForGuid(cachedMachineGuid, out _prevRSA);
                var cachedPubKey = GetPublicKey(_rsa);
                return config.ClientGuid != clientGuid || cachedPubKey != pubKey;
            }
            else
            {
                return config.ClientGuid != clientGuid;
            }
        }

        /// <summary>
        /// Creates a new GUID public/private key pair
        /// </summary>
        /// <param name="guid">[out] The GUID representing the environment</param>
        /// <param name="publicKey">[out] The public key</param>
        /// <exception cref="System.InvalidOperationException">
        /// Server identifier lock has not been successfully obtained via EpicKeyInfrastructure's TryObtainLock method
        /// </exception>
        public void CreateGuidKeyPair(out Guid guid, out string publicKey)
        {
            if (!_isObtained)
            {
                throw new InvalidOperationException(
                    "Server identifier lock must be successfully obtained via EpicKeyInfrastructure's TryObtainLock method prior to calling CreateGuidKeyPair");
            }

            // The new pair is neither mapped nor loaded into this instance. It takes effect only
            // once SaveGuidToConfig is called with the returned GUID.
            _keyStore.CreateGuidKeyPair(out guid, out var rsaProvider);

            publicKey = GetPublicKey(rsaProvider);
        }

        /// <summary>
        /// Associate a new environment with a client GUID in the config file
        /// </summary>
        /// <param name="guid">The GUID representing the environment</param>
        /// <exception cref="System.InvalidOperationException">
        /// Server identifier lock has not been successfully obtained via EpicKeyInfrastructure's TryObtainLock method
        /// 
        /// or
        /// 
        /// Required key pair file could not be found
        /// </exception>
        public void SaveGuidToConfig(Guid guid)
        {
            if (!_isObtained)
            {
                throw new InvalidOperationException(
                    "Server identifier lock must be successfully obtained via EpicKeyInfrastructure's TryObtainLock method prior to calling SaveGuidToConfig");
            }

            // Loading first rejects a GUID with no key file before the config file is touched.
            // This also replaces _rsa and _prevRSA.
            try
            {
                _rsa = _keyStore.LoadKeyPairForGuid(guid, out _prevRSA);
            }
            catch (FileNotFoundException)
            {
                throw new InvalidOperationException("Required key pair file could not be found");
            }

            // This creates the file with the section registered, so GetSection below finds it.
            if (!File.Exists(_envGuidConfigFilePath))
            {
                InitializeConfigFile(_envGuidConfigFilePath);
            }

            var addMapForNewEnv = true;

            var configSection = GetConfiguration(_envGuidConfigFilePath);

            var section = (EKIConfigurationSection)configSection.GetSection(EkiContainerName);

            var config = section.Environments.Get(_serverIdentifier);

            if (config != null)
            {
                // A malformed stored value throws FormatException here.
                var oldGuid = new Guid(config.ClientGuid);

                if (guid == oldGuid)
                {
                    addMapForNewEnv = false;
                }
                else
                {
                    // Remapping deletes the old GUID's key pair, so that pair can no longer be
                    // loaded.
                    _keyStore.DeleteKeyPairForGuid(oldGuid);

                    section.Environments.Remove(config);
                }
            }

            // The file is saved only when the mapping changes. The same GUID leaves it untouched.
            if (addMapForNewEnv)
            {
                config = new EKIConfigurationElement(_serverIdentifier, guid);

                section.Environments.Add(config);

                configSection.Save();
            }

            // The instance leaves any fallback scenario: it now signs with the mapped key and
            // reports this GUID.
            _guid = guid;
            _specialScenario = SpecialScenario.Unspecified;
        }

        /// <summary>
        /// Gets the RSA public key represented as a PEM-encoded string
        /// </summary>
        /// <param name="getLatestPubKey"><para>
        ///  Determines if the latest RSA should be used 
        /// </para>
        /// <list type="bullet">
        /// <item><description><see langword="true" />: Latest RSA is used</description></item>
        /// <item><description><see langword="false" />: Previous RSA is used</description></item>
        /// </list>
        /// </param>
        /// <returns></returns>
        public string GetPublicKey(bool getLatestPubKey = true)
        {
            return GetPublicKey(getLatestPubKey ? _rsa : _prevRSA);
        }

        /// <summary>
        /// Generates <see cref="AuthenticationData"/> based on the provided data using timestamp authentication
        /// </summary>
        /// <param name="data">The authentication data to generate a signature for</param>
        /// <returns>The signed authentication data, or <see langword="null"/> if <paramref name="data"/> is null or empty</returns>
        public AuthenticationData GetAuthenticationData(string data)
        {
            if (string.IsNullOrEmpty(data)) { return null; }

            // Data is encoded as ASCII, so any non-ASCII character is signed as '?'.
            // VerifyAuthenticationData encodes data the same way.
            var signature = _rsa.SignData(Encoding.ASCII.GetBytes(data), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            // Data is signed with the previous key only when one exists. Otherwise the previous
            // signature is an empty string.
            var prevSignature = _prevRSA?.SignData(Encoding.ASCII.GetBytes(data), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);

            return new AuthenticationData(MachineGuid, Convert.ToBase64String(signature), prevSignature == null ? string.Empty : Convert.ToBase64String(prevSignature));
        }

        /// <summary>
        /// Verifies the provided <paramref name="data"/>'s signature was generated with the saved private key associated with this <see cref="EpicKeyInfrastructure"/> 
        /// </summary>
        /// <param name="data">The data that was signed</param>
        /// <param name="signature">The Base64 encoding of the original signature</param>
        /// <returns>Indicates if the data was signed by the original private key associated with this <see cref="EpicKeyInfrastructure"/></returns>
        /// <exception cref="System.ArgumentNullException"><paramref name="data"/> is <see langword="null"/></exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="signature"/> is <see langword="null"/></exception>
        /// <exception cref="System.FormatException">The signature parameter is not well-formed.</exception>
        public bool VerifyAuthenticationData(string data, string signature)
        {
            // Only the latest key is checked, so a signature made with the previous key returns
            // false.
            var decodedSig = Convert.FromBase64String(signature);
            var dataAsBytes = Encoding.ASCII.GetBytes(data);
            return _rsa.VerifyData(dataAsBytes, decodedSig, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }

        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }

            // Only the handle is closed here. Lock ownership is not released.
            _mutex?.Close();

            _isDisposed = true;
        }

        internal void ReleaseLock()
        {
            // Returning early makes a repeat release through a releaser do nothing.
            if (!_isObtained)
            {
                return;
            }

            // ReleaseMutex must run on the thread that obtained the mutex. On any other thread it
            // throws.
            _mutex.ReleaseMutex();

            _isObtained = false;
        }

        private static string GetPublicKey(RSA rsa)
        {
            if (rsa == null)
            {
                return string.Empty;
            }

            // A null key gives an empty string, for example GetPublicKey(false) when there is no
            // previous key.
            var rsaParameters = rsa.ExportParameters(false);
            // The sign argument 1 reads the bytes as unsigned, so a modulus with its top bit set
            // is not taken as negative.
            var publicKeyStructure = new RsaPublicKeyStructure(new BigInteger(1, rsaParameters.Modulus), new BigInteger(1, rsaParameters.Exponent));

            // For a 2048-bit key with exponent 65537, the encoded structure is 270 bytes. That
            // gives 360 Base64 characters: five 64-character lines and one line of 40.
            var b64PubKey = Base64.Encode(publicKeyStructure.GetEncoded());

            var str = new StringBuilder();
            str.AppendLine(@"-----BEGIN RSA PUBLIC KEY-----");
            for (var ix = 0; ix < b64PubKey.Length; ix++)
            {
                str.Append((char)b64PubKey[ix]);

                if ((ix + 1) % 64 == 0)
                {
                    str.AppendLine();
                }
            }
            // When the length is an exact multiple of 64, this adds an empty line before the END
            // marker.
            str.AppendLine();
            str.AppendLine(@"-----END RSA PUBLIC KEY-----");

            return str.ToString();
        }

        /// <summary>
        /// Every exception is retried, not only lock contention. After 120 retries the last
        /// exception is rethrown.
        /// </summary>
        private static System.Configuration.Configuration GetConfiguration(string filePath)
        {
            var fileMap = new ConfigurationFileMap(filePath);

            int attempt = 0;
            while (true)
            {
                try
                {
                    return ConfigurationManager.OpenMappedMachineConfiguration(fileMap);
                }
                catch
                {
                    if (attempt >= MaxReadLockAttempts)
                    {
                        throw;
                    }

                    Thread.Sleep(TimeToWaitBetweenReadLockAttemptsInMS);
                    attempt++;
                    continue;
                }
            }
        }

        private static void InitializeConfigFile(string path)
        {
            // SaveAs writes the configuration, with the section added, to path. The section type
            // is recorded by name, which the static constructor's assembly resolver serves when
            // the file is read back.
            var configSection = ConfigurationManager.OpenMachineConfiguration();

            configSection.Sections.Add(EkiContainerName, new EKIConfigurationSection());

            configSection.SaveAs(path);
        }
    }
}
