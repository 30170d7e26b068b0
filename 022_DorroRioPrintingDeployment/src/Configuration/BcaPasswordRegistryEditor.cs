/*
 * Manages one pair of registry values: one holds a 48-byte key derived from a password, the other
 * holds encryption keys encrypted under that derived key, each prefixed with fixed proof bytes. An
 * update stores the new derived key, with the old one pushed to history. It builds protected keys
 * from every stored printing key when none are given or the flag is set, then wipes the
 * protected-key value and its history subkey and rewrites the list. Reading unprotects each stored
 * entry, decrypts it with a candidate derived key and keeps only entries whose leading bytes match
 * the proof.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DorroRio.Printing.Deployment.Configuration
{
    /// <summary>
    /// Centralized class to handle the BcaHash and BcaHidden registry changes. 
    /// </summary>
    public class BcaPasswordRegistryEditor
    {
        /// <summary>
        /// Fixed marker encrypted in front of every key; a matching prefix after decryption is how
        /// a correct password hash is recognised.
        /// </summary>
        private const string DecryptionProof = "RGVjcnlwdDIwMjA=";
    
        private readonly string _passwordHashRegistryValueName; //BcaHash
        private readonly string _protectedEncryptionKeyRegistryValueName; //BcaHidden
     
        public BcaPasswordRegistryEditor(string passwordHashRegistryValueName, string passwordHashedEncryptionKeyRegistryValueName)
        {
            _passwordHashRegistryValueName = passwordHashRegistryValueName;
            _protectedEncryptionKeyRegistryValueName = passwordHashedEncryptionKeyRegistryValueName;
        }

        /// <summary>
        /// Derives the password key with GenerateKey, so it matches keys later derived from the
        /// same password.
        /// </summary>
        public void UpdatePasswordAndProtectedEncryptionKeys(string newPassword, byte[][] protectedKeys,bool isPreUpgradeAug21)
        {
            EncryptionData newPasswordHash = BcaEncryptionHelper.GenerateKey(newPassword);
            UpdatePasswordAndProtectedEncryptionKeys(newPasswordHash, protectedKeys, isPreUpgradeAug21);
        }

        /// <summary>
        /// Updates the password from an already derived password.
        /// </summary>
        /// <param name="newDerivedPassword"></param>
        /// <param name="protectedKeys"></param>
        public void UpdatePasswordAndProtectedEncryptionKeys(byte[] newDerivedPassword, byte[][] protectedKeys, bool isPreUpgradeAug21)
        {
            // Expects exactly 48 bytes; other lengths give a null hash.
            EncryptionData newPasswordHash = BcaEncryptionHelper.GetEncryptionData(newDerivedPassword);
            UpdatePasswordAndProtectedEncryptionKeys(newPasswordHash, protectedKeys, isPreUpgradeAug21);
        }

        /// <summary>
        /// This shoud never be called alone. 
        /// </summary>
        /// <param name="newPasswordHash"></param>
        /// <param name="protectedKeys"></param>
        private void UpdatePasswordAndProtectedEncryptionKeys(EncryptionData newPasswordHash, byte[][] protectedKeys, bool isPreUpgradeAug21)
        {
            // Written first, so the derived key that protects the keys is stored before the keys
            // themselves.
            BcaEncryptionHelper.PutDataInRegistry(newPasswordHash, _passwordHashRegistryValueName, true); //always save the old one
            // With no keys supplied or the flag set, every key GetAllKeys can read, current first,
            // is encrypted under the new hash instead.
            if ((protectedKeys == null || protectedKeys.Length == 0) | isPreUpgradeAug21) //empty
            {
                EncryptionData[] allKeys = BcaEncryptionHelper.GetAllKeys();
                //protect them using the "newPasswordHash" which was just saved as _passwordHashRegistryValueName
                protectedKeys = ProtectEncryptionKeys(newPasswordHash, allKeys);
            }
            UpdateProtectedEncryptionKeys(protectedKeys); 
        }

        /// <summary>
        /// Protects the raw keys with a key derived from the password.
        /// </summary>
        /// <param name="password"></param>
        /// <param name="rawKeys"></param>
        /// <returns></returns>
        public byte[][] ProtectEncryptionKeys(string password, List<string> rawKeys)
        {
            return ProtectEncryptionKeys(BcaEncryptionHelper.GenerateKey(password), BcaEncryptionHelper.ConvertRawStringToKeys(rawKeys)); 
        }

        /// <summary>
        /// Appends protected encryption keys to the machine
        /// </summary>
        /// <param name="protectedKeys"></param>
        private void UpdateProtectedEncryptionKeys(byte[][] protectedKeys)
        {
            if(protectedKeys == null || protectedKeys.Length == 0)
            {
                return;
            }
            // Removes the old value and its numbered subkey first, so no entry from a previous
            // password survives in history.
            ClearProtectedEncryptionKeys(); //delete them first
            // Writes from last to first with history on, so each write pushes the earlier ones
            // down. Example: [K0, K1, K2] ends as current=K0, 1=K1, 2=K2, the order
            // GetAllProtectedEncryptionKeys reads back.
            for (int i = protectedKeys.Length - 1; i >= 0; i--)
            {
                SetProtectedEncryptionKeys(protectedKeys[i]); //always save the old one
            }
        }

        private void ClearProtectedEncryptionKeys()
        {
            try
            {
                var baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32);
                // Same path as RegistryKeyLocation, opened writable. Any failure here is ignored
                // and the rewrite still goes ahead.
                using (var reg = baseKey.OpenSubKey(@"SOFTWARE\Epic Systems Corporation\BCA", true))
                {
                    if (reg != null)
                    {
                        // Both deletions tolerate absence, so clearing a machine with no protected
                        // keys does nothing.
                        reg.DeleteSubKeyTree(_protectedEncryptionKeyRegistryValueName, throwOnMissingSubKey: false);
                        reg.DeleteValue(_protectedEncryptionKeyRegistryValueName, throwOnMissingValue: false);
                    }
                }
                
            }
            catch
            {
                
            }
        }

        private void SetProtectedEncryptionKeys(byte[] protectedKeys)
        {
            BcaEncryptionHelper.PutRegistryKey(protectedKeys, _protectedEncryptionKeyRegistryValueName,true);
        }

        internal EncryptionData[] GetEncryptionKeysFromRegistry(EncryptionData passwordHash)
        {
            // Entries arrive as Base64 of the DPAPI-unprotected bytes, current value first.
            string[] decryptedBase64Strings = GetAllProtectedEncryptionKeys(); //base64s
            List<EncryptionData> encryptionKeys = new List<EncryptionData>();
            for (int i = 0; i < decryptedBase64Strings.Length; i++)
            {
                try
                {
                    bool isValidEncryptionkey = true;
                    // A wrong password hash gives unrelated bytes, a short buffer or an exception.
                    // The proof check and the empty catch drop such entries, so the result can be
                    // empty.
                    byte[] decryptedBytes = BcaEncryptionHelper.Decrypt(Convert.FromBase64String(decryptedBase64Strings[i]), passwordHash);
                    byte[] decryptionProof = GetDecryptionProofByteArray();
                    for (int j = 0; j < decryptionProof.Length; j++)
                    {
                        if (decryptionProof[j] != decryptedBytes[j])
                        {
                            isValidEncryptionkey = false;
                            break;
                        }
                    }
                    if (isValidEncryptionkey)
                    {
                        int bytes = BcaEncryptionHelper.KeyBytes + BcaEncryptionHelper.IVBytes;
                        byte[] actualKey = new byte[bytes];
                        // Skips the proof bytes and takes the next 48 as key followed by IV.
                        Array.Copy(decryptedBytes, decryptionProof.Length, actualKey, 0, bytes);
                        encryptionKeys.Add(new EncryptionData(actualKey));
                    }
                }
                catch 
                {}
            }
            return encryptionKeys.ToArray();
        }

        private string[] GetAllProtectedEncryptionKeys()
        {

            List<string> allBase64 = new List<string>();

            string currentBase64 = GetCurrentProtectedEncryptionKey();
            int i = 0;
            // Stops at the first missing or unreadable slot, so entries after a gap are not
            // returned.
            while (!string.IsNullOrEmpty(currentBase64))
            {
                allBase64.Add(currentBase64);
                currentBase64 = GetNextProtectedEncryptionKey(++i);
            }

            return allBase64.ToArray();
        }

        private string GetCurrentProtectedEncryptionKey()
        {
            return BcaEncryptionHelper.GetStringFromRegistry(BcaEncryptionHelper.RegistryKeyLocation, _protectedEncryptionKeyRegistryValueName);
        }

        private string GetNextProtectedEncryptionKey(int num)
        {
            return BcaEncryptionHelper.GetStringFromRegistry(Path.Combine(BcaEncryptionHelper.RegistryKeyLocation, _protectedEncryptionKeyRegistryValueName),
                num.ToString());
        }

        /// <summary>
        /// Null when the hash value is missing, unreadable or not 48 bytes.
        /// </summary>
        public EncryptionData GetCurrentPasswordHash()
        {
            return BcaEncryptionHelper.GetKeyFromRegistry(BcaEncryptionHelper.RegistryKeyLocation, _passwordHashRegistryValueName);
        }

        private byte[][] ProtectEncryptionKeys(EncryptionData passwordHash, EncryptionData[] allKeys)
        {
            // No keys gives an empty array, which UpdateProtectedEncryptionKeys treats as nothing
            // to write, so existing protected keys stay in place.
            if (allKeys == null || allKeys.Length == 0)
            {
                return Array.Empty<byte[]>();
            }
            string decryptionProof = Convert.ToBase64String(GetDecryptionProofByteArray());
            // Each entry is the proof bytes followed by the key's KeyIV bytes, encrypted with the
            // password hash as AES key and IV.
            IEnumerable<byte[]> protectedKeys = allKeys.Select(key =>
                                       BcaEncryptionHelper.Encrypt(Convert.FromBase64String(decryptionProof).Concat(key.KeyIV).ToArray(),
                                       passwordHash));
           
            return protectedKeys?.ToArray(); //"DecryptionProof"+"key+salt"
        }

        private byte[] GetDecryptionProofByteArray()
        {
            return Convert.FromBase64String(DecryptionProof);
        }
    }
}
