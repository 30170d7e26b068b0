/*
 * Keeps AES key material and password-derived keys in values under one 32-bit HKLM registry key.
 * Each value is protected with machine-scope DPAPI and stored as Base64. A stored key is 48 bytes:
 * a 32-byte key followed by a 16-byte IV, derived with PBKDF2 from a passphrase or a random
 * password. When a value is overwritten with history on, earlier values shift into numbered values
 * of a subkey named after that value. GetAllKeys and the password editor walk those numbered
 * values from 1 upward until a gap. Other members hash a service URL into a registry id, check
 * password strength, hex-encode URLs and run AES over byte buffers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Security;
using Microsoft.Win32;

namespace DorroRio.Printing.Deployment.Configuration
{
    /// <summary>
    /// Stores and reads machine-protected encryption keys and password hashes in the registry.
    /// </summary>
    public class BcaEncryptionHelper
    {
        /// <summary>
        /// Editor that pairs the LRP value, which holds a password-derived key, with the LRPHEKs
        /// value, which holds the encryption keys protected under that key.
        /// </summary>
        public static readonly BcaPasswordRegistryEditor LdapReportPasswordRegistry =
            new BcaPasswordRegistryEditor(RegistryKeyValueLdapReportPassword, RegistryKeyValueLdapReportPasswordHEK);

        /// <summary>
        /// This is used by Hydrap
        /// </summary>
        public static readonly BcaPasswordRegistryEditor GenericPasswordRegistry =
            new BcaPasswordRegistryEditor(RegistryKeyValueGP, RegistryKeyValueGPHEK);

        /// <summary>
        /// Every value below lives under this subkey of HKLM in the 32-bit registry view. Numbered
        /// history for a value sits in a child subkey named after that value.
        /// </summary>
        public const string RegistryKeyLocation = @"SOFTWARE\Epic Systems Corporation\BCA";

        private const string RegistryKeyValueEK = "EncryptionKey"; // Printing
        private const string RegistryKeyValueGP = "GenericPassword";//Hydrap
        private const string RegistryKeyValueOtherDataKey = "OtherDataKey";//Barcode 
        private const string SaltString = "SALT_PLACEHOLDER";
        private const string RegistryKeyNameDynamicClientId = "DynamicClientId"; //Clinicals
        private const string RegistryKeyRegistrationLocation = @"SOFTWARE\Epic Systems Corporation\BCA\Registration"; //Clinicals
        private const string RegistryKeyValueGPHEK = "GPHEKs"; //Hydrap
        private const string RegistryKeyValueLdapReportPassword = "LRP"; //LDAP
        private const string RegistryKeyValueLdapReportPasswordHEK = "LRPHEKs";//LDAP
        /// <summary>
        /// Every stored key blob is KeyBytes + IVBytes = 48 bytes, with the key first; reads of any
        /// other length give null.
        /// </summary>
        internal const int KeyBytes = 32;
        internal const int IVBytes = 16;
        /// <summary>
        /// PowerShell text that mirrors GetRegistryKey for the EncryptionKey value. It opens the
        /// same 32-bit key, unprotects the Base64 value with LocalMachine scope and returns the raw
        /// 48 bytes, or $null when the value is missing or empty.
        /// </summary>
        public const string GetEncryptionKeyScript = (@"$reg = [Microsoft.Win32.RegistryKey]::OpenBaseKey([Microsoft.Win32.RegistryHive]::LocalMachine, [Microsoft.Win32.RegistryView]::Registry32).CreateSubKey('" + RegistryKeyLocation + @"')
$encryptedString = [string]$reg.GetValue('" + RegistryKeyValueEK + @"')
if(!([System.String]::IsNullOrEmpty($encryptedString)))
{
	$encryptedByte = [System.Convert]::FromBase64String($encryptedString);
	$decryptedByte = [System.Security.Cryptography.ProtectedData]::Unprotect($encryptedByte, $null, [System.Security.Cryptography.DataProtectionScope]::LocalMachine)
	$reg.Close()
	return $decryptedByte
}
else{
	$reg.Close()
	return $null
}");

        #region Printing

        /// <summary>
        /// Derives key and IV with GenerateKey, whose salt is fixed, so the same passphrase always
        /// yields the same stored key.
        /// </summary>
        public static void PutKey(string passphrase)
        {
            PutKey(GenerateKey(passphrase));
        }

        public static void PutKey(EncryptionData encryptionData)
        {
            // Skips the write when the stored key and the new one are equal as EncryptionData's !=
            // decides, so putting the current key again does not push a copy of it into history.
            if (GetRegistryKey(RegistryKeyValueEK) != encryptionData)
            {
                PutDataInRegistry(encryptionData, RegistryKeyValueEK, true);
            }
        }
        #endregion

        #region Clinicals

        /// <summary>
        /// Packs Key and then IV into one array, with the IV starting at offset KeyLength, and
        /// writes it through PutRegistryKey; GetEncryptionData splits it back at offset 32.
        /// </summary>
        internal static void PutDataInRegistry(EncryptionData encryptionData, string registryKeyValue, bool saveOld = true)
        {
            byte[] dataInRegistry = new byte[encryptionData.KeyLength + encryptionData.IVLength];
            encryptionData.Key.CopyTo(dataInRegistry, 0); //index starts at 0
            encryptionData.IV.CopyTo(dataInRegistry, encryptionData.KeyLength); //since Key is written first, then IV for IV to start, specify where
            PutRegistryKey(dataInRegistry, registryKeyValue, saveOld);
        }
        /// <summary>
        /// Put key data in registry to the specified key location
        /// </summary>
        /// <param name="regKey"></param>
        /// <param name="value">The generated encryption data is 48 bytes. </param>
        internal static void PutRegistryKey(byte[] value, string regKey, bool saveOld = true)
        {
            // Machine-scope DPAPI lets any process on this machine unprotect the bytes but not
            // another machine; only the Base64 of the protected bytes is stored.
            string base64 = Convert.ToBase64String(ProtectedData.Protect(value, null, DataProtectionScope.LocalMachine));

            //use the 32-bit registry
            using (RegistryKey reg = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).CreateSubKey(RegistryKeyLocation))
            {
                // With history on, the value being replaced is pushed into the numbered history
                // subkey before it is overwritten. A missing old value leaves history untouched.
                if (saveOld)
                {
                    var oldValue = (string)reg.GetValue(regKey);
                    SaveOldKeys(RegistryKeyLocation + @"\" + regKey, base64, oldValue);
                }
                reg.SetValue(regKey, base64);
                reg.Close();
            }
        }

        /// <summary>
        /// Get encryption data from the registry
        /// </summary>
        /// <param name="regKey"></param>
        /// <returns></returns>
        public static EncryptionData GetRegistryKey(string regKey)
        {
            string strEncryption;
            // CreateSubKey opens the key or creates it empty, so a fresh machine gives null rather
            // than an exception. Base64 or DPAPI failures still propagate, unlike in
            // GetKeyFromRegistry.
            using (RegistryKey reg = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).CreateSubKey(RegistryKeyLocation))
            {
                strEncryption = (string)reg.GetValue(regKey);
            }
            if (!string.IsNullOrEmpty(strEncryption))
            {
                byte[] encryptedbyte = Convert.FromBase64String(strEncryption);
                byte[] bytes = ProtectedData.Unprotect(encryptedbyte, null, DataProtectionScope.LocalMachine);
                // An unprotected length other than 48 makes GetEncryptionData return null.
                return GetEncryptionData(bytes);
            }
            return null;
        }

        public static bool TryGetDynamicClientId(string icBaseUrl, out string dynamicClientId)
        {
            // The registration subkey is named by the hex SHA-256 of the trimmed URL, so the same
            // URL with or without trailing slashes finds the same client id.
            return TryGetRegistrationKeyStringValue(GetUrlUniqueId(icBaseUrl), RegistryKeyNameDynamicClientId, out dynamicClientId);
        }

        private static bool TryGetRegistrationKeyStringValue(string urlUniqueId, string registryValueName, out string registryStringValue)
        {
            string urlRegistrationKey = GetRegistrationKeyLocation(urlUniqueId);
            using (RegistryKey reg = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(urlRegistrationKey))
            {
                // OpenSubKey returns null when the URL was never registered. That case, and a
                // missing or non-string value, both report false with a null result.
                if (reg == null)
                {
                    registryStringValue = null;
                    return false;
                }

                registryStringValue = reg.GetValue(registryValueName) as string;
                return registryStringValue != null;
            }
        }

        private static string GetRegistrationKeyLocation(string urlUniqueId)
        {
            return RegistryKeyRegistrationLocation + @"\" + urlUniqueId;
        }
        #endregion

        #region Hydrap
        public static EncryptionData GetEncryptionData(byte[] encryptionData)
        {
            // Example: a 48-byte array gives key = bytes 0..31 and IV = bytes 32..47; null or any
            // other length gives null.
            if (encryptionData != null && encryptionData.Length == KeyBytes + IVBytes)
            {
                var key = new byte[KeyBytes];
                var iv = new byte[IVBytes];
                Array.Copy(encryptionData, key, KeyBytes);
                Array.Copy(encryptionData, KeyBytes, iv, 0, IVBytes);
                return new EncryptionData(key, iv);
            }
            return null;
        }
        #endregion

        #region Service
        /// <summary>
        /// Generate encryption key from passphrase, named as GenerateKey for compatability check
        /// </summary>
        /// <param name="passPhrase"></param>
        /// <returns></returns>
        public static EncryptionData GenerateKey(string passPhrase)
        {
            // Salt bytes come from Encoding.Default. The salt is fixed, so the derived key depends
            // only on the passphrase.
            var salt = System.Text.Encoding.Default.GetBytes(SaltString);
            // Rfc2898DeriveBytes is PBKDF2 with its default 1000 iterations of HMAC-SHA1.
            // Successive GetBytes calls continue one output stream, so the IV is bytes 32..47 of
            // that stream rather than a restart.
            var bankey1 = new Rfc2898DeriveBytes(passPhrase, salt);
            byte[] key = bankey1.GetBytes(KeyBytes);
            byte[] iv = bankey1.GetBytes(IVBytes);
            return new EncryptionData(key, iv);
        }

        /// <summary>
        /// Move the previous values to the next keys in the series. 
        /// </summary>
        private static void SaveOldKeys(string regNode, string newValue, string oldValue)
        {
            //use the 32-bit registry
            using (RegistryKey reg = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).CreateSubKey(regNode))
            {
                // Shifting starts at slot 1, which always receives the value just replaced.
                SaveOldKeys(reg, 1, newValue, oldValue);
                reg.Close();
            }
        }


        private static void SaveOldKeys(RegistryKey reg, int regKey, string newValue, string oldValue)
        {
            // An empty slot ends the chain because nothing further needs to move.
            if (oldValue == null)
            {
                return;
            }
            string fromRegistryString = (string)reg.GetValue(regKey.ToString());
            reg.SetValue(regKey.ToString(), oldValue);

            // Stops when the displaced entry equals the new current value, so that duplicate is
            // overwritten and not kept further down. Example: with slots 1=A and 2=B, replacing C
            // with N writes 1=C, 2=A, 3=B, then stops because slot 3 held nothing.
            if (fromRegistryString == newValue)
            {
                return;
            }
            SaveOldKeys(reg, regKey + 1, newValue, fromRegistryString);
        }
        #endregion

        #region Hydrap
        public static void RemoveUsersPermission()
        {
            using (RegistryKey reg = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).CreateSubKey(RegistryKeyLocation))
            {
                RegistrySecurity regSec = reg.GetAccessControl();
                // Turns off inheritance and copies inherited rules in as explicit ones. This must
                // come first: RemoveAccessRuleAll only affects explicit rules, so inherited Users
                // rules would otherwise remain.
                regSec.SetAccessRuleProtection(true, true);
                reg.SetAccessControl(regSec);

                //remove all users
                regSec = reg.GetAccessControl();
                // The ACL is re-read after saving so the removal works on the now-explicit rules;
                // BuiltinUsersSid is the local Users group.
                var sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                // RemoveAccessRuleAll drops every Allow rule for that SID whatever its rights; the
                // ExecuteKey value only fills the required argument.
                regSec.RemoveAccessRuleAll(new RegistryAccessRule(sid, RegistryRights.ExecuteKey, AccessControlType.Allow));
                reg.SetAccessControl(regSec);
            }
        }
        #endregion

        #region Service
        public static string GetUrlUniqueId(string icBaseUrl)
        {
            // Trims only trailing '/' and '\' characters. Case and everything else still count, so
            // a URL differing only in case gives a different id.
            string normalizedUrl = icBaseUrl.TrimEnd(new[] { '/', '\\' });
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(normalizedUrl));
                // The 32 hash bytes become 64 uppercase hex characters.
                return ByteArrayToHexString(hash);
            }
        }

        /// <summary>
        /// Concatenates all buffers as two uppercase hex digits per byte; for example {0x0A, 0xFF}
        /// gives "0AFF".
        /// </summary>
        private static string ByteArrayToHexString(params byte[][] buffers)
        {
            var sb = new StringBuilder("");
            foreach (var buffer in buffers)
            {
                foreach (var b in buffer)
                {
                    sb.Append(b.ToString("X2"));
                }
            }
            return sb.ToString();
        }
        #endregion

        #region ServiceEventManager
        public static string EncryptURL(string inputString)
        {
            if (inputString == null)
            {
                inputString = String.Empty;
            }
            // Each char is cast to a byte, keeping only its low 8 bits, so characters above U+00FF
            // do not round-trip.
            byte[] inputInBytes = new byte[inputString.Length];
            for (int i = 0; i < inputInBytes.Length; i++)
            {
                //assumes text as single-byte
                inputInBytes[i] = (byte)inputString[i];
            }
            // Uses the OtherDataKey value, generating and storing it on first use.
            byte[] outputInBytes = Encrypt(inputInBytes, GetAllOtherDataKey());
            
            //makes sure it can be read in a browser
            var sb = new StringBuilder();
            for (int i = 0; i < outputInBytes.Length; i++)
            {
                // Lowercase hex, two characters per byte, so the result holds only 0-9 and a-f and
                // needs no URL escaping.
                sb.Append(outputInBytes[i].ToString("x2"));
            }
            return sb.ToString();
        }

        private static EncryptionData GetAllOtherDataKey()
        {
            var key = GetRegistryKey(RegistryKeyValueOtherDataKey);
            // Reuses the stored key when it reads back and reports IsValid.
            if (key != null && key.IsValid)
            {
                return key;
            }
            // Random 12-character password with at least 2 non-alphanumeric characters. The
            // passphrase itself is never stored, only the key derived from it.
            string passphrase = Membership.GeneratePassword(12, 2);
            var returnKey = GenerateKey(passphrase);
            
            byte[] dataInRegistry = new byte[returnKey.KeyLength + returnKey.IVLength];
            returnKey.Key.CopyTo(dataInRegistry, 0);
            returnKey.IV.CopyTo(dataInRegistry, returnKey.KeyLength);
            // History is off here, so a replaced OtherDataKey leaves no numbered copies.
            PutRegistryKey(dataInRegistry, RegistryKeyValueOtherDataKey, false);
            return returnKey;
        }
        #endregion

        #region Hydrap
        /// <summary>
        /// Checks that the password has a minimum length of 12 and mixed character classes
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static bool IsPasswordWeak(string password)
        {
            // Returns true, meaning weak, at the first failed rule. A password passes only with 12
            // or more characters, an uppercase letter, a lowercase letter, a digit, a non-word
            // character and no character three times in a row.
            Regex regex = new Regex(".{12,}"); //minimum of 12 length

            if (!regex.IsMatch(password))
                return true;

            //passwords must contain at least one Upper and lowercase character, one digit, and one special character.
            regex = new Regex(@"\p{Lu}");

            if (!regex.IsMatch(password))
                return true;

            regex = new Regex(@"\p{Ll}");

            if (!regex.IsMatch(password))
                return true;

            regex = new Regex(@"\d");

            if (!regex.IsMatch(password))
                return true;

            regex = new Regex(@"\W");

            if (!regex.IsMatch(password))
                return true;

            // Example: "Passw0rd!!!xy" meets every earlier rule, but "!!!" matches here, so it is
            // weak.
            regex = new Regex(@"(.)\1\1");

            if (regex.IsMatch(password))
                return true;

            return false;
        }
        #endregion

        #region Hydrap Printing

        /// <summary>
        /// Get all encryption keys stored in the registry
        /// This will contain: current EncryptionKey and any older keys saved because of BCA change
        /// </summary>
        /// <returns></returns>
        internal static EncryptionData[] GetAllKeys()
        {
            List<EncryptionData> encryptionKeys = new List<EncryptionData>();
            // Reads the current EncryptionKey value, then EncryptionKey\1, \2 and so on. It stops
            // at the first missing, unreadable or invalid entry, so slots past a gap are never
            // returned; index 0 in the result is the current key.
            EncryptionData p = GetKeyFromRegistry(RegistryKeyLocation, RegistryKeyValueEK);
            int i = 0;
            while (p != null && p.IsValid)
            {
                encryptionKeys.Add(p);
                p = GetNextKeys(++i);
            }
            return encryptionKeys.ToArray();
        }

        private static EncryptionData GetNextKeys(int num)
        {
            // Path.Combine joins with a backslash on Windows, giving the history subkey
            // BCA\EncryptionKey.
            return GetKeyFromRegistry(Path.Combine(RegistryKeyLocation, RegistryKeyValueEK), num.ToString());
        }

        /// <summary>
        /// Gets a key from the registry.
        /// This may return an invalid key, so need to check the result of IsValid before using the key.
        /// </summary>
        /// <returns></returns>
        internal static EncryptionData GetKeyFromRegistry(string regkey, string regval)
        {
            // Every failure (Base64, DPAPI, permissions) is swallowed and null returned, so
            // callers treat an unreadable slot the same as an empty one.
            try
            {
                //use the 32-bit registry
                RegistryKey reg = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(regkey);
                if (reg != null)
                {
                    string encStr = reg.GetValue(regval) as string;
                    reg.Close();
                    if (!string.IsNullOrEmpty(encStr))
                    {
                        byte[] encryptedByte = Convert.FromBase64String(encStr);

                        byte[] bytes = ProtectedData.Unprotect(encryptedByte, null, DataProtectionScope.LocalMachine);

                        // Same 48-byte split as GetEncryptionData.
                        if (bytes != null && bytes.Length == KeyBytes + IVBytes)
                        {
                            byte[] key = new byte[KeyBytes];
                            Array.Copy(bytes, key, KeyBytes);

                            byte[] iv = new byte[IVBytes];
                            Array.Copy(bytes, KeyBytes, iv, 0, IVBytes);

                            return new EncryptionData(key, iv);
                        }
                    }
                }
            }
            catch
            {
                //If we fail to enrypt/decrypt anything, just skip it
            }
            return null;
        }

        /// <summary>
        /// Runs AES with the given key and IV in the algorithm's default mode and padding. The
        /// input is copied into a buffer IVBytes longer, whose extra 16 bytes stay zero.
        /// </summary>
        internal static byte[] Encrypt(byte[] inbuf, EncryptionData encryptionData)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                SymmetricAlgorithm sa = SymmetricAlgorithm.Create("AES");
                byte[] iobuf = new byte[inbuf.Length + IVBytes];
                Array.Copy(inbuf, iobuf, inbuf.Length);

                using (CryptoStream cs = new CryptoStream(ms, sa.CreateEncryptor(encryptionData.Key, encryptionData.IV), CryptoStreamMode.Write))
                {
                    cs.Write(iobuf, 0, iobuf.Length);
                    ms.Position = 0;
                    byte[] buffer = new byte[ms.Length];
                    ms.Read(buffer, 0, buffer.Length);
                    return buffer;
                }
            }
        }

        /// <summary>
        /// Null stays null and an empty list gives an empty array. Otherwise each string is treated
        /// as a passphrase and run through GenerateKey, keeping list order.
        /// </summary>
        internal static EncryptionData[] ConvertRawStringToKeys(List<string> rawStrs)
        {
            if (rawStrs == null)
            {
                return null;
            }
            if (rawStrs.Count == 0)
            {
                return new EncryptionData[0];
            }
            EncryptionData[] outputKeys = new EncryptionData[rawStrs.Count];
            for (var i = 0; i < outputKeys.Length; i++)
            {
                outputKeys[i] = GenerateKey(rawStrs[i]);
            }
            return outputKeys;
        }

        /// <summary>
        /// Reads a protected registry value and returns the unprotected data as a Base64 string.
        /// </summary>
        /// <param name="regkey"></param>
        /// <param name="regval"></param>
        /// <returns></returns>
        internal static string GetStringFromRegistry(string regkey, string regval)
        {
            // Returns the unprotected bytes as Base64 without checking their length. It returns
            // null when the key or value is missing or anything fails.
            try
            {
                //use the 32-bit registry
                RegistryKey reg = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(regkey);
                if (reg != null)
                {
                    string encStr = reg.GetValue(regval) as string;
                    reg.Close();
                    if (!string.IsNullOrEmpty(encStr))
                    {
                        byte[] encryptedByte = Convert.FromBase64String(encStr);

                        byte[] bytes = ProtectedData.Unprotect(encryptedByte, null, DataProtectionScope.LocalMachine);
                        return Convert.ToBase64String(bytes);
                    }
                }
            }
            catch
            {
                //If we fail to enrypt/decrypt anything, just skip it
            }
            return null;
        }
        /// <summary>
        /// Decryptor counterpart of Encrypt; the same 16 trailing zero bytes are appended to the
        /// input before it is written.
        /// </summary>
        internal static byte[] Decrypt(byte[] inbuf, EncryptionData encryptionData)
        {
            MemoryStream ms = new MemoryStream();
            SymmetricAlgorithm sa = SymmetricAlgorithm.Create("AES");
            byte[] iobuf = new byte[inbuf.Length + IVBytes];
            Array.Copy(inbuf, iobuf, inbuf.Length);

            CryptoStream cs = new CryptoStream(ms, sa.CreateDecryptor(encryptionData.Key, encryptionData.IV), CryptoStreamMode.Write);
            cs.Write(iobuf, 0, iobuf.Length);
            byte[] buffer = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(buffer, 0, buffer.Length);
            ms.Close();
            ms.Dispose();
            return buffer;
        }
        #endregion


    }
}
