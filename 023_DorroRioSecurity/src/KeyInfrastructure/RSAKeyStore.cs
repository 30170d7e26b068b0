using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DorroRio.Security.KeyInfrastructure
{
    /// <summary>
    /// A per-machine file store of RSA key pairs, one file a GUID
    /// under the common application data folder in a directory named after the container. Each key file holds the
    /// key pair protected for the local machine; when a GUID's pair is replaced, the old one is kept as its previous pair.
    /// </summary>
    internal sealed class RSAKeyStore : IKeyStore<RSA>
    {
        private const int KeySize = 2048;
        private const string KeyFileExtension = ".key";
        private const string PreviousKeyFileExtension = ".prev";

        private readonly string _directory;

        /// <exception cref="UnauthorizedAccessException">The key store directory cannot be created</exception>
        public RSAKeyStore(string containerName)
        {
            _directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), containerName);
            Directory.CreateDirectory(_directory);
        }

        public string GetKeyStoreDirectory()
        {
            return _directory;
        }

        public void CreateGuidKeyPair(out Guid guid, out RSA keyObject)
        {
            guid = Guid.NewGuid();
            keyObject = new RSACryptoServiceProvider(KeySize);
            SaveGuidKeyPair(guid, keyObject);
        }

        public RSA CreateKeyPairForGuid(Guid guid)
        {
            var current = GetKeyFile(guid);
            if (File.Exists(current))
            {
                File.Copy(current, GetPreviousKeyFile(guid), true);
            }

            var rsa = new RSACryptoServiceProvider(KeySize);
            SaveGuidKeyPair(guid, rsa);
            return rsa;
        }

        /// <exception cref="FileNotFoundException">No key pair is stored for <paramref name="guid"/></exception>
        public RSA LoadKeyPairForGuid(Guid guid, out RSA prevKeyPair)
        {
            var previous = GetPreviousKeyFile(guid);
            prevKeyPair = File.Exists(previous) ? ReadKey(previous) : null;
            return ReadKey(GetKeyFile(guid));
        }

        public List<RSA> LoadAllKeyPairs()
        {
            var keys = new List<RSA>();
            foreach (var file in Directory.GetFiles(_directory, "*" + KeyFileExtension))
            {
                keys.Add(ReadKey(file));
            }

            return keys;
        }

        public bool SaveGuidKeyPair(Guid guid, RSA keyObject)
        {
            try
            {
                var xml = Encoding.UTF8.GetBytes(keyObject.ToXmlString(true));
                File.WriteAllBytes(GetKeyFile(guid), ProtectedData.Protect(xml, null, DataProtectionScope.LocalMachine));
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is CryptographicException)
            {
                return false;
            }
        }

        public bool DeleteKeyPairForGuid(Guid guid)
        {
            var current = GetKeyFile(guid);
            if (!File.Exists(current))
            {
                return false;
            }

            File.Delete(current);
            File.Delete(GetPreviousKeyFile(guid));
            return true;
        }

        public bool DeleteAllKeyPairs()
        {
            var deleted = false;
            foreach (var file in Directory.GetFiles(_directory, "*" + KeyFileExtension))
            {
                File.Delete(file);
                deleted = true;
            }

            foreach (var file in Directory.GetFiles(_directory, "*" + PreviousKeyFileExtension))
            {
                File.Delete(file);
            }

            return deleted;
        }

        private string GetKeyFile(Guid guid)
        {
            return Path.Combine(_directory, guid.ToString("D") + KeyFileExtension);
        }

        private string GetPreviousKeyFile(Guid guid)
        {
            return Path.Combine(_directory, guid.ToString("D") + PreviousKeyFileExtension);
        }

        private static RSA ReadKey(string file)
        {
            var xml = ProtectedData.Unprotect(File.ReadAllBytes(file), null, DataProtectionScope.LocalMachine);
            var rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(Encoding.UTF8.GetString(xml));
            return rsa;
        }
    }
}
