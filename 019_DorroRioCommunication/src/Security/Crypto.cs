using System.ComponentModel;
using System.Text;
using DorroRio.Communication.Properties;
using DorroRio.Extensions;

namespace DorroRio.Communication.Security
{
    /// <summary>
    /// Provides basic cryptographic functions.
    /// </summary>
    internal class Crypto
    {
        #region Constants

        /// <summary>
        /// Private const: CRYPT_EXPORTABLE - Indicator of export status. Used
        /// in conjunction with CALG_RC4.
        /// </summary>
        private const uint CRYPT_EXPORTABLE = 0x00000001;

        /// <summary>
        /// Private const: NOSALT - RC2 and RC4 algorithms have a salt built into
        /// them, so this flag must be sent without a salt.
        /// </summary>
        private const long NOSALT = 16;

        /// <summary>
        /// Private Const: ALG_CLASS_DATA_ENCRYPT - 'Data Encryption' algorithm
        /// indicator.
        /// </summary>
        private const uint ALG_CLASS_DATA_ENCRYPT = (3 << 13);

        /// <summary>
        /// Private Const: ALG_TYPE_STREAM - Stream cipher indicator.
        /// </summary>
        private const uint ALG_TYPE_STREAM = (4 << 9);

        /// <summary>
        /// Private Const: CALG_RC4 - "Algorithm ID" expected by the crypto APIs,
        /// a c-style const.
        /// </summary>
        private const long CALG_RC4 = (ALG_CLASS_DATA_ENCRYPT | ALG_TYPE_STREAM | 1);

        /// <summary>
        /// Private Const: MS_DEF_PROV - The name of the Balanced provider.
        /// </summary>
        private const string MS_DEF_PROV = "Microsoft Base Cryptographic Provider v1.0";

        /// <summary>
        /// Private Const: CRYPT_VERIFYCONTEXT - "Non-secret" context preferred
        /// in cases where keys are not created. Microsoft says it saves time.
        /// </summary>
        private const uint CRYPT_VERIFYCONTEXT = 0xF0000000;

        /// <summary>
        /// Private Const: CRYPT_NEWKEYSET - Preferred creation flag. Forms a
        /// context when verification fails.
        /// </summary>
        private const uint CRYPT_NEWKEYSET = 0x00000008;

        /// <summary>
        /// Private Const: CRYPT_MACHINE_KEYSET - Shouod not need to impersonate
        /// a user when using the .Net framework in dll form.
        /// </summary>
        private const uint CRYPT_MACHINE_KEYSET = 0x00000020;

        /// <summary>
        /// Private Const: CALG_SHA1 -.Net SHA1 HashAlgorithm type indicator.
        /// </summary>
        private const uint CALG_SHA1 = (ALG_CLASS_HASH | ALG_TYPE_ANY | ALG_SID_SHA1);

        /// <summary>
        /// Private Const: PROV_RSA_FULL - RSA under CryptoAPI. Sufficient for
        /// native processes or those running in a user assigned process. Doesn't
        /// work well with ASP.NET in the DLL form.
        /// </summary>
        private const long PROV_RSA_FULL = 1;
        /// <summary>
        /// Internal Const: ALG_CLASS_HASH - hash algorithm class indicator. 
        /// </summary>
        internal const uint ALG_CLASS_HASH = (4 << 13);

        /// <summary>
        /// Internal Const: ALG_TYPE_ANY - Any Type indicator.
        /// </summary>
        internal const uint ALG_TYPE_ANY = (0);

        /// <summary>
        /// Internal Const: ALG_SID_MD2 - MD2 algorithm identifier.
        /// </summary>
        internal const uint ALG_SID_MD2 = 1;

        /// <summary>
        /// Internal Const: ALG_SID_MD4 - MD4 algorithm identifier.
        /// </summary>
        internal const uint ALG_SID_MD4 = 2;

        /// <summary>
        /// Internal Const: ALG_SID_MD5 - MD5 algorithm identifier.
        /// </summary>
        internal const uint ALG_SID_MD5 = 3;

        /// <summary>
        /// Internal Const: ALG_SID_SHA1 - SHA1 algorithm identifier
        /// </summary>
        internal const uint ALG_SID_SHA1 = 4;

        /// <summary>
        /// Private Const: ALG_SID_RC4 - The algorithm identifier that StringCrypt
        /// supports. Not all CryptoAPIs support the RC2 and RC4 algorithm.
        /// </summary>
        private const uint ALG_SID_RC4 = 26625;

        /// <summary>
        /// Private Const: HP_HASHVAL - Op code to interact with hash values when
        /// the hash is created. Creates a hash identifier key.
        /// </summary>
        private const int HP_HASHVAL = 2;

        /// <summary>
        /// Private Const: HP_HASHSIZE - Op code that creates a hash of variable
        /// size.
        /// </summary>
        private const int HP_HASHSIZE = 4;
        #endregion

        #region Private variable for properties
        /// <summary>
        /// Private Var: _convertStringToAscii - Determines if the string to
        /// encrypt is converted to ascii before encoding, or not.
        /// </summary>
        private bool _convertStringToAscii;

        /// <summary>
        /// Private Var: _strongInit - Extra insurance when encrypting, throws 
        /// bytes at the key.
        /// </summary>
        private bool _strongInit;
        #endregion

         
        /// <summary>
        /// This provider handle is acquired in the constructor and used by every hash and key
        /// operation for the life of the instance.
        /// </summary>
        private System.IntPtr _hProv;
        private string _container;
        /// <summary>
        /// Code page 1252 is a single-byte encoding. It is used for text when ConvertStringToAscii
        /// is set, and always for the ciphertext string in DecryptNetworkString.
        /// </summary>
        private Encoding _encoder = EncodingHelper.GetEncoding(1252);
        private HashType _hashType;
        private CodecType _codecType;
        private SaltType _saltType;
        private int _keyLength;

        #region Constructors

        /// <summary>
        /// Public Constructor: The default constructor for StringCrypt. 
        /// See also, StringCrypt.ConvertToAscii, StringCrypt.StrongInit, 
        /// StringCrypt.
        /// </summary>
        public Crypto()
        {
            this._container = null;
            this._hashType = HashType.SHA1;
            this._codecType = CodecType.Armor;
            this._saltType = SaltType.DefaultSalt;
            // 40 bits is the default key length and also the lowest value KeyLength accepts.
            this._keyLength = 40;
            if (!AcquireContext(this._container, MS_DEF_PROV, PROV_RSA_FULL, ref this._hProv))
            {
                throw new System.ArgumentException(Resources.Crypto_UnableToAquireContext);
            }
        }

        /// <summary>
        /// Tries four flag combinations, each keeping CRYPT_VERIFYCONTEXT and adding
        /// CRYPT_NEWKEYSET, then CRYPT_MACHINE_KEYSET, then both. It stops at the first success and
        /// returns false only if all four fail.
        /// </summary>
        private static bool AcquireContext(string container, string providerName, long providerType, ref System.IntPtr hProv)
        {
            bool okay = NativeMethods.CryptAcquireContext(out hProv, container, providerName, (uint)providerType, CRYPT_VERIFYCONTEXT);

            if (!okay)
            {
                okay = NativeMethods.CryptAcquireContext(out hProv, container, providerName, (uint)providerType, CRYPT_VERIFYCONTEXT | CRYPT_NEWKEYSET);
                if (!okay)
                {
                    okay = NativeMethods.CryptAcquireContext(out hProv, container, providerName, (uint)providerType, CRYPT_VERIFYCONTEXT | CRYPT_MACHINE_KEYSET);
                    if (!okay)
                    {
                        okay = NativeMethods.CryptAcquireContext(out hProv, container, providerName, (uint)providerType, CRYPT_VERIFYCONTEXT | CRYPT_NEWKEYSET | CRYPT_MACHINE_KEYSET);
                    }
                }
            }

            return okay;
        }

        #endregion

        #region Newly added properties
        /// <summary>
        /// Public Property: KeyLength - Defines the length of the key being used
        /// on the backend of the algorithm. Ranges from 40 to 128 bits and
        /// must be a multiple of 8.
        /// </summary>
        public int KeyLength
        {
            get { return _keyLength; }
            set
            {
                // Accepted values are 40, 48, 56 and so on up to 128. A value such as 44 or 136
                // throws.
                if (value < 40 || value > 128 || value % 8 != 0)
                {
                    throw new System.ArgumentException(Resources.Crypto_InvalidKeyLength);
                }
                _keyLength = value;
            }
        }
        /// <summary>
        /// Public Property: HashType - defines the type of hashing being used to 
        /// encode the key or initialization vector (IV).
        /// </summary>
        public HashType HashType
        {
            get { return _hashType; }
            set { _hashType = value; }
        }
        /// <summary>
        /// Public Property: CodecType - deprecated. defines how (if) the resulting
        /// hash is encoded after being hashed, using the Hashtype above.
        /// </summary>
        public CodecType CodecType
        {
            get { return _codecType; }
            set { _codecType = value; }
        }
        /// <summary>
        /// Public Property: SaltType - determines whether the derived key is
        /// created without a salt.
        /// </summary>
        public SaltType SaltType
        {
            get { return _saltType; }
            set { _saltType = value; }
        }

        /// <summary>
        /// Public Property: ConvertStringToAscii - Converts the string to Ascii
        /// before encoding instead of using UTF16.
        /// </summary>
        public bool ConvertStringToAscii
        {
            get { return _convertStringToAscii; }
            set { _convertStringToAscii = value; }
        }

        /// <summary>
        /// Public Property: StrongInit -  Runs throw-away bytes through the key
        /// before the actual data is processed.
        /// </summary>
        public bool StrongInit
        {
            get { return _strongInit; }
            set { _strongInit = value; }
        }
        /// <summary>
        /// Gets the encoder ignoring recommendations.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Encoding Encoder
        {
            get { return _encoder; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// This method encrypts a string and returns it to the caller.
        /// </summary>
        /// <param name="value">The input string that will be encrypted.</param>
        /// <param name="baseKey">
        /// The keyword to be used to encrypt the input string. 
        /// This parameter may not accept a blank value.
        /// </param>
        /// <param name="iv">
        /// The encrypted keyword to be used to decrypt the input 
        /// string. This parameter may be optional.
        /// </param>
        /// <returns>A Base64 encoded string.</returns>
        public string EncryptNetworkString(string value, string baseKey, string iv)
        {
            // A null or empty value returns an empty string without touching the provider, and the
            // decrypt side maps an empty decoded input back to empty.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            byte[] keyArray;
            byte[] valArray;
            byte[] IVArray;

            // The key and IV bytes feed the key derivation, so both sides must use the same
            // ConvertStringToAscii setting or they derive different keys.
            if (this.ConvertStringToAscii)
            {
                valArray = _encoder.GetBytes(value);
                keyArray = _encoder.GetBytes(baseKey);
                // A null IV skips IV hashing, so the key then depends on baseKey alone.
                IVArray = iv == null ? null : _encoder.GetBytes(iv);
            }
            else
            {
                valArray = System.Text.Encoding.Unicode.GetBytes(value);
                keyArray = System.Text.Encoding.Unicode.GetBytes(baseKey);
                IVArray = iv == null ? null : System.Text.Encoding.Unicode.GetBytes(iv);
            }

            byte[] result = CoreCryptBytes(valArray, keyArray, IVArray, OperationType.Encrypt);

            if (result == null)
            {
                return string.Empty;
            }

            return System.Convert.ToBase64String(result, System.Base64FormattingOptions.None);
        }

        /// <summary>
        /// This method decrypts a string and returns the result to the caller.
        /// </summary>
        /// <param name="value">The input string that will be decrypted.</param>
        /// <param name="baseKey">
        /// The keyword to be used to decrypt the input string. This parameter 
        /// may not accept a blank value.
        /// </param>
        /// <param name="iv">
        /// The encrypted keyword to be used to decrypt the input 
        /// string, or null.
        /// </param>
        /// <returns>
        /// The decrypted string. If failed - String.Empty.
        /// </returns>
        public string DecryptNetworkString(string value, string baseKey, string iv)
        {
            // Invalid Base64 throws FormatException here. The decoded bytes pass through a code
            // page 1252 string and back to bytes before decryption.
            value = _encoder.GetString(System.Convert.FromBase64String(value));

            // An empty ciphertext decodes to nothing and returns empty, matching what
            // EncryptNetworkString returns for empty input.
            if (value.Length == 0)
            {
                return string.Empty;
            }

            byte[] keyArray;
            byte[] valArray = _encoder.GetBytes(value);
            byte[] IVArray;

            if (this.ConvertStringToAscii)
            {
                keyArray = _encoder.GetBytes(baseKey);
                IVArray = iv == null ? null : _encoder.GetBytes(iv);
            }
            else
            {
                keyArray = System.Text.Encoding.Unicode.GetBytes(baseKey);
                IVArray = iv == null ? null : System.Text.Encoding.Unicode.GetBytes(iv);
            }

            byte[] result = CoreCryptBytes(valArray, keyArray, IVArray, OperationType.Decrypt);

            if (result == null)
            {
                return string.Empty;
            }

            // The result is decoded with the same encoding that the encrypt side used for the
            // plain text.
            if (this.ConvertStringToAscii)
            {
                return _encoder.GetString(result);
            }

            return System.Text.Encoding.Unicode.GetString(result);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Core method that calls the bullets of the RSA_FULL CryptoAPI's
        /// cryptographic service provider and returns an array of encrypted
        /// or decrypted bytes.
        /// </summary>
        /// <param name="value">The input bytes to Enrcypt/Decrypt.</param>
        /// <param name="key">The key array to be used with the crypto algorithm.</param>
        /// <param name="iv">
        /// An array for initializing the vector of the symmetric encoding 
        /// algorithm.
        /// </param>
        /// <param name="whichOp">
        /// Indication of whether or not to Encrypt or Decrypt the input bytes.
        /// </param>
        /// <returns>
        /// Encyrpted/Decrypted Bytes when successfully run.
        /// </returns>
        private byte[] CoreCryptBytes(byte[] value, byte[] key, byte[] iv, OperationType whichOp)
        {
            System.IntPtr hKey = System.IntPtr.Zero;
            System.IntPtr hHash = System.IntPtr.Zero;
            bool okay;

            // Copy the string to a byte array in preparation for
            // encryption of the *bytes*.
            byte[] data = new byte[value.Length];
            // The native calls encrypt or decrypt in place, so they work on this copy instead of
            // the caller's array.
            value.CopyTo(data, 0);

            // The key length goes in the upper 16 bits of the flags. For 40 bits: 40 * 65536 =
            // 0x00280000, and with CRYPT_EXPORTABLE this becomes 0x00280001.
            long keySize;

            // Specify the length of the key being used (KeyLength)
            // shift left by 16 places
            keySize = (((long)this.KeyLength) * (long)System.Math.Pow(2, 16)) |
                CRYPT_EXPORTABLE;

            // signal no salt
            if (this.SaltType == SaltType.NoSalt)
            {
                // Adds the NOSALT flag (16) to the same flags word.
                keySize = keySize | NOSALT;
            }

            // Create an empty Hash object.  
            okay = NativeMethods.CryptCreateHash(this._hProv, (uint)this._hashType,
                System.IntPtr.Zero, 0, ref hHash);

            // Hash some bytes...This is where the real work is done by the 
            // API
            int err = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
            // The error code is read straight after CryptCreateHash, before later calls can change
            // it.
            if (!okay)
            {
                throw new System.ArgumentNullException(err.ToString());
            }

            // The key is hashed before the IV. The derived key depends on both inputs and on this
            // order, and a null or empty key or IV is skipped.
            if (key != null && key.Length > 0)
            {
                okay = NativeMethods.CryptHashData(hHash, key, (uint)key.Length, 0);
                if (!okay)
                {
                    throw new System.ArgumentNullException(System.Convert.ToInt32(okay).ToString());
                }
            }

            if (iv != null && iv.Length > 0)
            {
                okay = NativeMethods.CryptHashData(hHash, iv, (uint)iv.Length, 0);
                if (!okay)
                {
                    throw new System.ArgumentNullException(System.Convert.ToInt32(okay).ToString());
                }
            }

            //the "encryption key" is generated by hashing the two pieces of data
            //but is still a SYM_ALG_RC4 "key"
            okay = NativeMethods.CryptDeriveKey(this._hProv, ALG_SID_RC4,
                hHash, (uint)keySize, ref hKey);

            if (!okay)
            {
                throw new System.ArgumentNullException(System.Convert.ToInt32(okay).ToString());
            }

            // The hash is only needed to derive the key, so it is destroyed once hKey exists.
            okay = NativeMethods.CryptDestroyHash(hHash);
            if (!okay)
            {
                throw new System.ArgumentNullException(System.Convert.ToInt32(okay).ToString());
            }

            // Do I really need to waste some bytes?
            if (this.StrongInit)
            {
                // RC4 is a stream cipher whose keystream does not depend on the data, so only the
                // 256-byte count must match. Both sides must agree on StrongInit or their
                // keystreams are out of step.
                WasteBytes(hKey, whichOp, 0);
            }

            // Encrypt/Decrypt the bytes. Result will be stored in the same byte
            // array given.
            if (whichOp == OperationType.Encrypt)
            {
                uint sz = (uint)value.Length;
                // RC4 output is the same length as its input, so a buffer of value.Length is large
                // enough with final set to true.
                okay = NativeMethods.CryptEncrypt(hKey, System.IntPtr.Zero, true, 0, data, ref sz, (uint)value.Length);
                if (!okay)
                {
                    throw new System.ArgumentNullException(System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
                }
            }
            else
            {
                uint sz = (uint)value.Length;
                okay = NativeMethods.CryptDecrypt(hKey, System.IntPtr.Zero, true, 0, data, ref sz);
                if (!okay)
                {
                    throw new System.ArgumentNullException(System.Convert.ToInt32(okay).ToString());
                }
            }

            // Destroy key so cannot be reused.
            okay = NativeMethods.CryptDestroyKey(hKey);
            if (!okay)
            {
                throw new System.ArgumentNullException("8. success of " + System.Convert.ToInt32(okay).ToString());
            }

            // The returned array holds the result in place, and every call derives a new key from
            // the key and IV bytes.
            return data;
        }

        /// <summary>
        /// This method is called by the crypt methods, that seems to help
        /// "strong encrypt" encryptions made.
        /// </summary>
        /// <param name="hKey">A pointer to the hashed encrypt/decrypt keys.</param>
        /// <param name="whichOperation">
        /// An enumeration that indicates if the hKey is of an operation type; 
        /// either encrypt or decrypt.
        /// </param>
        /// <param name="size">
        /// The length of the data. Will be set to 256 if this parameter is zero.
        /// </param>
        /// <returns>The actual length of the wasted bytes.</returns>
        /// <remarks>
        /// Do not use, unless you know what you are doing.
        /// </remarks>
        private static uint WasteBytes(System.IntPtr hKey, OperationType whichOperation, uint size)
        {
            // The only caller passes 0, so 256 bytes are always run through the key.
            if (size < 1)
            {
                size = 256;
            }
            byte[] waste = new byte[size];

            // The content of these bytes is irrelevant to the keystream position, so an unseeded
            // Random is enough here.
            System.Random r = new System.Random();

            for (int i = 0; i < size; i++)
            {
                waste[i] = (byte)(256 * r.NextDouble());
            }

            if (whichOperation == OperationType.Encrypt)
            {
                // The final flag is false, which leaves the key state open for the real data that
                // follows.
                NativeMethods.CryptEncrypt(hKey, System.IntPtr.Zero, false, 0, waste, ref size, size);
            }
            else
            {
                NativeMethods.CryptDecrypt(hKey, System.IntPtr.Zero, false, 0, waste, ref size);
            }

            return size;
        }

        /// <summary>
        /// Computes the SHA-1 hash of the input string.
        /// </summary>
        /// <param name="value">The input string to compute the hash of.</param>
        /// <returns>A hash computed with the SHA-1 algorithm.</returns>
        public string SHA1(string value)
        {
            // A null or empty input returns an empty string rather than the hash of no bytes.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // Convert chars to bytes.
            byte[] data = new byte[value.Length];
            char[] cc = value.ToCharArray();
            for (int i = 0; i < cc.Length; i++)
            {
                // Only the low byte of each char is hashed. For example, 'A' becomes 0x41, and a
                // char above 255 loses its high byte.
                data[i] = (byte)cc[i];
            }
            cc = null;


            System.IntPtr thisHash = System.IntPtr.Zero;
            // A SHA-1 digest is 20 bytes, which is read below as five 4-byte groups.
            int size = 20;
            byte[] hashValue = new byte[size];

            // Create an empty Hash object.  
            NativeMethods.CryptCreateHash(this._hProv, CALG_SHA1, System.IntPtr.Zero, 0, ref thisHash);

            // Hash some bytes...This is where the real work is done by the 
            // API
            NativeMethods.CryptHashData(thisHash, data, (uint)data.Length, 0);

            // Obtain the actual value of the hash created.
            NativeMethods.CryptGetHashParam(thisHash, HP_HASHVAL, hashValue, ref size, 0);

            // Destroy the hash object immediately so it cannot be reused.
            NativeMethods.CryptDestroyHash(thisHash);

            // Convert the hashed object to a string of encoded bytes
            // by bit shifting over to create five 32 bit strings.
            string result = "";
            for (int i = 0; i < 5; i++)
            {
                // Each group is read big-endian into a long, so a leading 0xFF byte stays
                // positive. For example, bytes 00 00 01 02 give 258, and the output is five
                // decimal numbers joined by commas.
                long temp = (((long)hashValue[4 * i]) << 24);
                temp = temp + (((long)hashValue[4 * i + 1]) << 16);
                temp = temp + (((long)hashValue[4 * i + 2]) << 8);
                temp = temp + hashValue[4 * i + 3];

                result = result + temp.ToString() + ",";
            }

            // return the substring of the welll formed hash string, 
            // not including the extra comma
            return result.Substring(0, result.Length - 1);
        }
        #endregion
    }
}
