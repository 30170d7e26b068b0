using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DorroRio.Security
{
    /// <summary>
    /// The class that is used to hash and verify passwords
    /// </summary>
    public static class EpicPassword
    {
        /// <summary>
        /// One generator is shared by all salt generation.
        /// </summary>
        static RandomNumberGenerator s_rng = new RNGCryptoServiceProvider();

        /// <summary>
        /// Hashes a password for storage in a database
        /// </summary>
        /// <param name="password">Plaintext password to hash</param>
        /// <param name="hashVersion">Method of hashing the password. The types of hashing are defined in the hashFunctions array below</param>
        /// <param name="caseSensitive">If true, the password will be hashed as is. If false, the Epic Auth Server expects that the password is all caps (will check- there is no need to apply .ToUpper() to the password)</param>
        /// <param name="salt">Salt to add to the password before it is hashed. If nothing is passed in, the password will be hashed with a random salt that is stored within the hashed password. Pass in the salt from the returned value of CheckPassword to generate a hashed password with a changed casing</param>
        /// <returns>Hashed password value for storage</returns>
        public static string HashPassword(string password, int hashVersion = 1, bool caseSensitive = true, string salt = "")
        {
            if (password == null)
                throw new ArgumentNullException("password");
            // Only the first 55 characters count; longer passwords sharing those characters hash
            // identically.
            if (password.Length > 55)
                password = password.Substring(0, 55);
            // Upper-casing happens after truncation. Checks must pass the same caseSensitive value
            // that was used when storing.
            if (!caseSensitive)
                password = password.ToUpper();

            // Valid versions are 1 and 2, because slot 0 is null. Adding an entry to hashFunctions
            // adds a version.
            if (hashVersion < 1 || hashVersion >= hashFunctions.Length)
                throw new ArgumentOutOfRangeException("hashVersion");

            // The bytes come from Encoding.Default, so non-ASCII passwords must be hashed and
            // checked under the same default encoding.
            byte[] passwordBytes = Encoding.Default.GetBytes(password);
            byte[] saltBytes;
            
            // No salt passed in; generate a new random salt
            if (String.IsNullOrEmpty(salt))
                if (1 == hashVersion)
                {
                    // Version 1 uses 6 bytes of characters with their ASCII value in 0x41(A) - 0x5A(Z) range.
                    saltBytes = new byte[6];
                    s_rng.GetBytes(saltBytes);
                    // Maps each random byte to a letter A–Z; for example 200 % 26 = 18, and 18 +
                    // 65 = 83, which is 'S'.
                    saltBytes = Array.ConvertAll(saltBytes, b => (byte)((b % 26) + 65));
                }
                else
                {
                    // Other versions use 8 random bytes, stored as base64.
                    saltBytes = new byte[8];
                    s_rng.GetBytes(saltBytes);
                }
            // Convert the passed in salt into an array of bytes
            else
                saltBytes = 1 == hashVersion ? Encoding.Default.GetBytes(salt)
                    : Convert.FromBase64String(salt);

            // Prepend the salt to the array of password bytes
            byte[] allBytes = new byte[passwordBytes.Length + saltBytes.Length];
            // Layout is salt followed by password.
            Array.Copy(saltBytes, allBytes, saltBytes.Length);
            Array.Copy(passwordBytes, 0, allBytes, saltBytes.Length, passwordBytes.Length);

            // Hash the combined bytes
            Func<byte[], byte[]> hashFunction = hashFunctions[hashVersion];
            byte[] hashResultBytes = hashFunction(allBytes);

            // Combine the hex of the hash and the salt in our proprietary password format.
            if (1 == hashVersion)
            {
                // Six comma-separated fields: the salt, then five unsigned decimal numbers.
                string[] hashReturnVal = new string[6];
                hashReturnVal[0] = Encoding.Default.GetString(saltBytes);
                // After reversing, reads at offsets 16, 12, 8, 4 and 0 fill fields 1 to 5. On
                // little-endian hosts each field is four original hash bytes in order, read
                // big-endian. This needs a 20-byte hash.
                Array.Reverse(hashResultBytes);
                for (int i = 16; i >= 0; i += -4)
                    hashReturnVal[1 + ((16 - i) / 4)] = BitConverter.ToUInt32(hashResultBytes, i) + "";
                return String.Join(",", hashReturnVal);
            }
            
            // Generic return value
            return String.Join("$", "",
                    hashVersion,
                    Convert.ToBase64String(saltBytes),
                    Convert.ToBase64String(hashResultBytes));
        }

        /// <summary>
        /// Checks if a password matches the stored password hash
        /// </summary>
        /// <param name="passwordCandidate">The password that you want to check for validity.</param>
        /// <param name="passwordHash">The hashed representation of the password to check against.</param>
        /// <param name="caseSensitive">If true, the password will be hashed as is. If false, the Epic Auth Server expects that the password is all caps (will check- there is no need to apply .ToUpper() to the password)</param>
        /// <returns>Boolean indicating whether the password candidate is a valid representation of the password hash</returns>
        public static bool CheckPassword(string passwordCandidate, string passwordHash, bool caseSensitive = true)
        {
            if (String.IsNullOrEmpty(passwordHash))
                throw new ArgumentNullException("passwordHash");

            // See if this is implementation (0x) or Version 1 password
            int hashVersionNumber = passwordHash.Contains(",") ? 1 :
                int.Parse(passwordHash.Substring(1, passwordHash.IndexOf('$', 1) - 1));
            // Get the salt from the password hash
            string salt = 1 == hashVersionNumber ? passwordHash.Substring(0, passwordHash.IndexOf(","))
                : passwordHash.Split('$')[2];

            // Hash the password candidate using the salt in the passwordHash. If they match, return true
            return HashPassword(passwordCandidate, hashVersionNumber, caseSensitive, salt) == passwordHash;
        }

        /// <summary>
        /// Encryption options for passwords, in indexed order.
        /// 
        /// 0: reserved for future generic hashing methods
        /// 1: Implementation (0x) style portal password hashing
        /// 2: SHA-256 hashing
        /// </summary>
        static Func<byte[], byte[]>[] hashFunctions = 
        {
            // slot 0, never used
            null,
            // slot 1
            (bytesToHash) =>
            {
                // SHA-1 yields the 20 bytes that the version 1 formatting requires.
                using (HashAlgorithm algorithm = new SHA1CryptoServiceProvider())
                {
                    return algorithm.ComputeHash(bytesToHash);
                }
            },
            // slot 2
            (bytesToHash) =>
            {
                // SHA-256 yields 32 bytes, which become 44 base64 characters.
                using (HashAlgorithm algorithm = new SHA256CryptoServiceProvider())
                {
                    return algorithm.ComputeHash(bytesToHash);
                }
            }
        };
    }
}
