using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.ComponentModel;
using DorroRio.Extensions;

namespace DorroRio.Communication.Security
{
    /// <summary>
    /// C# wrapper for CAPI crypto API.
    /// </summary>
    internal unsafe class Crypto
    {
        #region Precompiler flags

        /// <summary>
        /// For exporting cryptographic key, when used
        /// the cryptographic service provider will allow key to be exported
        /// from the service provider to blob.
        /// </summary>
        private const uint CRYPT_EXPORTABLE = 0x00000001;

        /// <summary>
        /// Flag for deriving a session key without salt.
        /// </summary>
        private const long NOSALT = 0x00000010;
        
        /// <summary>
        /// Data encryption algorithms.
        /// </summary>
        private const uint ALG_CLASS_DATA_ENCRYPT = (3 << 13);

        /// <summary>
        /// Stream cipher type.
        /// </summary>
        private const uint ALG_TYPE_STREAM = (4 << 9);

        /// <summary>
        /// Symmetric cipher algorithm value.
        /// </summary>
        private const long CALG_RC4 = (ALG_CLASS_DATA_ENCRYPT | ALG_TYPE_STREAM | 1);

        /// <summary>
        /// Microsoft's default cryptographic provider.
        /// </summary>
        private const string MS_DEF_PROV = "Microsoft Base Cryptographic Provider v1.0";

        /// <summary>
        /// Flag for acquiring context. Used for creating and destroying a handle that
        /// references a key container without affecting the contents of the container.
        /// </summary>
        private const uint CRYPT_VERIFYCONTEXT = 0xF0000000;

        /// <summary>
        /// Value for creating a new key container for the calling user.
        /// </summary>
        private const uint CRYPT_NEWKEYSET = 0x00000008;

        /// <summary>
        /// Flag for using vendor-defined keysets scoped at the local machine level.
        /// </summary>
        private const uint CRYPT_MACHINE_KEYSET = 0x00000020;

        /// <summary>
        /// Hash algorithms value.
        /// </summary>
        private const uint CALG_SHA1 = (ALG_CLASS_HASH | ALG_TYPE_ANY | 4);

        /// <summary>
        /// Smallest CSP default value.
        /// </summary>
        private const long PROV_RSA_FULL = 1;

        #endregion

        /// <summary>
        /// Hash class. Refer to http://msdn2.microsoft.com/en-us/library/aa375549.aspx.
        /// </summary>
        internal const uint ALG_CLASS_HASH = (4 << 13);

        /// <summary>
        /// Type of algorithm. Refer to http://msdn2.microsoft.com/en-us/library/aa375549.aspx.
        /// </summary>
        internal const uint ALG_TYPE_ANY = (0);

        /// <summary>
        /// MD2 hash algorithm. Refer to http://msdn2.microsoft.com/en-us/library/aa375549.aspx.
        /// </summary>
        internal const uint ALG_SID_MD2 = 1;

        /// <summary>
        /// MD4 hash algorithm. Refer to http://msdn2.microsoft.com/en-us/library/aa375549.aspx.
        /// </summary>
        internal const uint ALG_SID_MD4 = 2;

        /// <summary>
        /// MD5 Hash algorithm. Refer to http://msdn2.microsoft.com/en-us/library/aa375549.aspx.
        /// </summary>
        internal const uint ALG_SID_MD5 = 3;

        /// <summary>
        /// SHA hash algorithm. Refer to http://msdn2.microsoft.com/en-us/library/aa375549.aspx.
        /// </summary>
        internal const uint ALG_SID_SHA1 = 4;

        /// <summary>
        /// Protection secret key algorithm. Refer to http://msdn2.microsoft.com/en-us/library/aa375549.aspx.
        /// </summary>
        private const uint ALG_SID_RC4 = 26625;

        /// <summary>
        /// Returns hashed key data to be exported. Refer to http://msdn2.microsoft.com/en-us/library/aa380272.aspx.
        /// </summary>
        private const int HP_HASHVAL = 2;

        /// <summary>
        /// Returns hashed key size. Refer to http://msdn2.microsoft.com/en-us/library/aa380272.aspx.
        /// </summary>
        private const int HP_HASHSIZE = 4;

        #region Declarations

        /// <summary>
        /// To estimate the necessary ANSI to Unicode conversions
        /// The CLR will convert UCS-2 (the standard Unicode 
        /// serialization encoding of .NET Framework) byte values into 
        /// ASCII. This setting is useful when having to read or write
        /// string values in ACSII instead of Unicode for legacy reasons.  
        /// </summary>
        private bool _convertStringToAscii = false;

        /// <summary>
        /// For encryption/decryption to be extra nasty. It will slow down
        /// the encryption/decryption process.
        /// </summary>
        private bool _strongInit = false;

        /// <summary>
        /// Refers to the Windows-1252 encoding object of .NET Framework.
        /// </summary>
        private readonly Encoding _encoder = EncodingHelper.GetEncoding(1252);

        /// <summary>
        /// Hash algorithm type.
        /// </summary>
        private HashType _hashType = HashType.SHA1;

        /// <summary>
        /// Type of codec implementation chosen.
        /// </summary>
        private CodecType _codecType = CodecType.Armor;

        /// <summary>
        /// Salting types.
        /// </summary>
        private SaltType _saltType = SaltType.DefaultSalt;

        /// <summary>
        /// 40 bits key length.
        /// </summary>
        private int _keyLength = 40;

        /// <summary>
        /// Local machine cryptographic service provider handle.
        /// </summary>
        private readonly IntPtr _hProv = IntPtr.Zero;

        /// <summary>
        /// Alias for the key container.
        /// </summary>
        private readonly string _container; 

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes the cryptographic object.
        /// </summary>
        public Crypto()
        {
            // _container is never assigned, so the container name passed is always null.
            if (!AcquireContext(this._container, Crypto.MS_DEF_PROV, Crypto.PROV_RSA_FULL, ref this._hProv)) 
            {
                throw new ArgumentException(Properties.Resources.Crypto_UnableToAquireContext);
            }
        }

        /// <summary>
        /// Tries four flag combinations in turn: VERIFYCONTEXT alone, then with NEWKEYSET, then
        /// with MACHINE_KEYSET, then with both. The first success ends the chain. If all four fail,
        /// the caller throws.
        /// </summary>
        private static bool AcquireContext(string container, string providerName, long providerType, ref IntPtr hProv)
        {
            bool retVal = NativeMethods.CryptAcquireContext(out hProv, container, providerName, (uint)providerType, Crypto.CRYPT_VERIFYCONTEXT);
            if (!retVal)
            {
                retVal = NativeMethods.CryptAcquireContext(out hProv, container, providerName, (uint)providerType, Crypto.CRYPT_VERIFYCONTEXT | Crypto.CRYPT_NEWKEYSET);
                if (!retVal)
                {
                    retVal = NativeMethods.CryptAcquireContext(out hProv, container, providerName, (uint)providerType, Crypto.CRYPT_VERIFYCONTEXT | Crypto.CRYPT_MACHINE_KEYSET);
                    if (!retVal)
                    {
                        retVal = NativeMethods.CryptAcquireContext(out hProv, container, providerName, (uint)providerType, Crypto.CRYPT_VERIFYCONTEXT | Crypto.CRYPT_NEWKEYSET | Crypto.CRYPT_MACHINE_KEYSET);
                    }
                }
            }

            return retVal;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the key length, valid range: 40-128 bits.
        /// </summary>
        public int KeyLength
        {
            get { return this._keyLength; }
            set 
            {
                // Valid lengths run from 40 to 128 in steps of 8. For example, 56 is accepted,
                // while 60 and 136 are rejected.
                if (value < 40 || value > 128 || (value % 8) != 0)
                {
                    throw new ArgumentException(Properties.Resources.Crypto_InvalidKeyLength);

                }

                this._keyLength = value;
            }
        }

        /// <summary>
        /// Gets or sets the hash type in hex e.g. 0x00008004 for SHA1. See Microsoft 
        /// developers' HashType enum.
        /// </summary>
        public HashType HashType
        {
            get { return this._hashType; }
            set { this._hashType = value; }
        }

        /// <summary>
        /// Gets or sets the codec type. See the CodecType enum.
        /// </summary>
        public CodecType CodecType
        {
            get { return this._codecType; }
            set { this._codecType = value; }
        }

        /// <summary>
        /// Gets or sets the salting value.
        /// </summary>
        public SaltType SaltType
        {
            get { return this._saltType; }
            set { this._saltType = value; }
        }
        
        /// <summary>
        /// To estimate the necessary ANSI to Unicode conversions
        /// The CLR will convert UCS-2 (the standard Unicode 
        /// serialization encoding of .NET Framework) byte values into 
        /// ASCII. This setting is useful when having to read or write
        /// string values in ACSII instead of Unicode for legacy reasons.  
        /// </summary>
        public bool ConvertStringToAscii
        {
            get { return this._convertStringToAscii; }
            set { this._convertStringToAscii = value; }
        }

        /// <summary>
        /// For encryption/decryption to be extra nasty. It
        /// will slow down the encryption/decryption process.
        /// </summary>
        public bool StrongInit
        {
            get { return _strongInit; }
            set { _strongInit = value; }
        }

        /// <summary>
        /// Encoding scheme object of .NET Framework.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Encoding Encoder
        {
            get { return this._encoder; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Encrypts a string value.
        /// </summary>
        /// <param name="value">Reference to string to encrypt.</param>
        /// <param name="baseKey">Shared password.</param>
        /// <param name="iv">Initialization value.</param>
        /// <returns></returns>
        public string EncryptNetworkString(string value, string baseKey, string iv)
        {
            // Null and empty input both return "" without calling CAPI.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // Convert the string into a byte array using correct encoding. 
            // If ASCII, convert it using the ASCII conversion
            // technique

            byte[] baseKeyValue;
            byte[] valueData;
            byte[] ivValue;

            // Windows-1252 gives one byte per character, while UTF-16 gives two, so "ab" becomes 2
            // or 4 bytes. The key and IV bytes change the same way, so both ends must use the same
            // setting. A null baseKey throws from GetBytes.
            if (this.ConvertStringToAscii)
            {
                valueData = this.Encoder.GetBytes(value);
                baseKeyValue = this.Encoder.GetBytes(baseKey);
                ivValue = iv == null ? null : this.Encoder.GetBytes(iv);
            }
            else
            {
                valueData = UnicodeEncoding.Unicode.GetBytes(value);
                baseKeyValue = UnicodeEncoding.Unicode.GetBytes(baseKey);
                ivValue = iv == null ? null : UnicodeEncoding.Unicode.GetBytes(iv);
            }

            byte[] encryptedValue = this.CoreCryptBytes(valueData, baseKeyValue, ivValue, OperationType.Encrypt);
            if (encryptedValue == null)
            {
                return string.Empty;
            }

            // Only the cipher bytes are base64-encoded.
            return Convert.ToBase64String(encryptedValue);
        }

        /// <summary>
        /// Decrypts a string value.
        /// </summary>
        /// <param name="value">Refrence to string for decryption.</param>
        /// <param name="baseKey">Shared password</param>
        /// <param name="iv">Initialization value</param>
        /// <returns>Decrypted string value if successful, an empty string otherwise.</returns>
        public string DecryptNetworkString(string value, string baseKey, string iv)
        {
            // Base64 is decoded first, so a null value throws and an empty string returns "" at
            // the next check. The bytes go through Windows-1252 to text here and back to bytes
            // below, whatever ConvertStringToAscii says.
            value = this.Encoder.GetString(Convert.FromBase64String(value));

            //The ability to chose between ASCII and Unicode comes as a property of the
            //class ConvertStringToAscii
            if (value.Length == 0)
            {
                return string.Empty;
            }

            byte[] baseKeyValue;
            byte[] encryptedValue = this.Encoder.GetBytes(value);
            byte[] ivValue;

            if (this.ConvertStringToAscii)
            {
                baseKeyValue = this.Encoder.GetBytes(baseKey);
                ivValue = iv == null ? null : this.Encoder.GetBytes(iv);
            }
            else
            {
                baseKeyValue = UnicodeEncoding.Unicode.GetBytes(baseKey);
                ivValue = iv == null ? null : UnicodeEncoding.Unicode.GetBytes(iv);
            }

            byte[] decryptedValue = this.CoreCryptBytes(encryptedValue, baseKeyValue, ivValue, OperationType.Decrypt);
            if (decryptedValue == null)
            {
                return string.Empty;
            }

            // The plaintext is decoded with the same encoding that was used for the key, which
            // must match the one used at encryption.
            if (this.ConvertStringToAscii)
            {
                return this.Encoder.GetString(decryptedValue);
            }
            else
            {
                return UnicodeEncoding.Unicode.GetString(decryptedValue);
            }
        }

        /// <summary>
        /// Encrypts or Decrypts a string
        /// </summary>
        /// <param name="value">Byte array of value to encrypt or decrypt</param>
        /// <param name="key">Protection key</param>
        /// <param name="iv"></param>
        /// <param name="whichOp"></param>
        /// <returns></returns>
        private byte[] CoreCryptBytes(byte[] value, byte[] key, byte[] iv, OperationType whichOp)
        {
            IntPtr hKey = IntPtr.Zero;
            IntPtr hHash = IntPtr.Zero;
            bool retVal;
            // The cipher works in place on this copy, so the caller's array is left unchanged. The
            // output has the same length as the input. A null value throws here.
            byte[] returnValue = new byte[value.Length];
            value.CopyTo(returnValue, 0);

            //build the flags to be use by CAPI in determining key generation
            long dwFlags = ((long)this.KeyLength) * (long)Math.Pow(2, 16) | Crypto.CRYPT_EXPORTABLE;

            // dwFlags puts the key length in its upper 16 bits and sets the exportable bit. For
            // example, 40 bits gives 40 * 65536 | 1 = 0x00280001. NoSalt then adds 0x10.
            if (this.SaltType == SaltType.NoSalt)
            {
                dwFlags = dwFlags | Crypto.NOSALT;
            }

            // Create the hash object
            retVal = NativeMethods.CryptCreateHash(this._hProv, (uint) this._hashType, IntPtr.Zero, 0, ref hHash);
            // This is read immediately after the native call, before another call can replace the
            // last error.
            int intError = Marshal.GetLastWin32Error();
            if (!retVal)
            {
                throw new ArgumentNullException(intError.ToString());
            }

            // Hash the key
            if (key != null && key.Length > 0)
            {
                // The key is hashed before the IV, and swapping them would derive a different key.
                // A null or empty key or IV adds nothing to the hash.
                retVal = NativeMethods.CryptHashData(hHash, key, (uint)key.Length, 0);
                if (!retVal)
                {
                    throw new ArgumentNullException(Convert.ToInt32(retVal).ToString());
                }
            }

            // Hash the IV
            if (iv != null && iv.Length > 0)
            {
                retVal = NativeMethods.CryptHashData(hHash, iv, (uint)iv.Length, 0);
                if (!retVal)
                {
                    throw new ArgumentNullException(Convert.ToInt32(retVal).ToString());
                }
            }


            // Create block cipher session key based on hash of the password.
            retVal = NativeMethods.CryptDeriveKey(this._hProv, Crypto.ALG_SID_RC4, hHash, (uint) dwFlags, ref hKey);
            if (!retVal)
            {
                throw new ArgumentNullException(Convert.ToInt32(retVal).ToString());
            }
            // The derived key does not depend on the hash object, so the hash can be destroyed
            // now.
            retVal = NativeMethods.CryptDestroyHash(hHash);
            if (!retVal)
            {
                throw new ArgumentNullException(Convert.ToInt32(retVal).ToString());
            }
            
            //run random bytes through the key before the real data
            if (_strongInit)
            {
                // The cipher output depends on how many bytes have passed through the key, not on
                // what they were. Random filler is therefore fine, but both ends must agree on
                // StrongInit or they fall out of step.
                WasteBytes(hKey, whichOp, 0);
            }

            if (whichOp == OperationType.Encrypt) //Encrypt data
            {
                uint dataLength = (uint)value.Length;
                // Final is true and the buffer size equals the data length, since a stream cipher
                // adds no padding.
                retVal = NativeMethods.CryptEncrypt(hKey, IntPtr.Zero, true, 0, returnValue, ref dataLength, (uint)value.Length);
                if (!retVal)
                {
                    throw new ArgumentNullException(Marshal.GetLastWin32Error().ToString());
                }
            }
            else //Decrypt data 
            {
                uint dataLength = (uint)value.Length;
                retVal = NativeMethods.CryptDecrypt(hKey, IntPtr.Zero, true, 0, returnValue, ref dataLength);
                if (!retVal)
                {
                    throw new ArgumentNullException(Convert.ToInt32(retVal).ToString());
                }
            }

            //Destroy session key
            retVal = NativeMethods.CryptDestroyKey(hKey);
            // This is reached only when every earlier native call succeeded.
            if (!retVal)
            {
                throw new ArgumentNullException("8. success of " + Convert.ToInt32(retVal).ToString());
            }

            return returnValue;
        }

        private static uint WasteBytes(IntPtr hKey, OperationType whichOperation, uint size)
        {
            // size is unsigned, so this applies only when size is 0, which is the only value
            // passed. The result is 256 filler bytes.
            if (size <= 0)
            {
                //set lower limit
                size = 256;
            }

            byte[] waste = new byte[size];
            // Only the number of filler bytes matters, not their content.
            Random rand = new Random();
            
            for (int i = 0; i < size; i++)
            {
                waste[i] = (byte)(256 * rand.NextDouble());
            }

            if (whichOperation == OperationType.Encrypt)
            {
                // Final is false, so the key's stream position carries on into the real data.
                NativeMethods.CryptEncrypt(hKey, IntPtr.Zero, false, 0, waste, ref size, size);
            }
            else
            {
                NativeMethods.CryptDecrypt(hKey, IntPtr.Zero, false, 0, waste, ref size);
            }
            return size;
        }
        #endregion

        #region helper functions

        /// <summary>
        /// Calls the CAPI hash functions and returns a string representation
        /// of the SHA1 value of input string value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string SHA1(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            IntPtr hHash = IntPtr.Zero;
            int maxLength = 20;
            byte[] hashValue = new byte[maxLength];
            byte[] data;
            int i;
            long number;

            // Each character is cut to its low byte. For example, 'A' becomes 0x41, and characters
            // above U+00FF lose their high byte before hashing.
            data = new byte[value.Length];
            for (i = 0; i < value.Length; i++)
            {
                data[i] = (byte) value.ToCharArray()[i];
            }
            
            
            NativeMethods.CryptCreateHash(this._hProv, Crypto.CALG_SHA1, IntPtr.Zero, 0, ref hHash);
            NativeMethods.CryptHashData(hHash, data, (uint)data.Length, 0);
            NativeMethods.CryptGetHashParam(hHash, Crypto.HP_HASHVAL, hashValue, ref maxLength, 0);
            NativeMethods.CryptDestroyHash(hHash);
            
            string retVal = string.Empty;
            // The 20-byte digest is read as five big-endian 32-bit words and written in decimal,
            // separated by commas. For example, bytes 00 00 01 02 become "258".
            for (i = 0; i < 5; i++)
            {
                // The cast before the shift keeps a top byte of 0x80 or more from making the value
                // negative. The later shifts fit in a positive int.
                number = (long) hashValue[4 * i] << 24;
                number += (long) (hashValue[4 * i + 1] << 16);
                number += (long) (hashValue[4 * i + 2] << 8);
                number += hashValue[4 * i + 3];
                retVal += number + ",";
            }
            // Drops the trailing comma after the fifth number.
            return retVal.Substring(0, retVal.Length - 1);
        }   
        #endregion
    }
}
