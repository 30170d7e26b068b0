using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace DorroRio.Printing.Deployment.Configuration
{
    /// <summary>
    /// Data class for storing encryption key/IV
    /// </summary>
    [Serializable]
    [SensitiveConfigurationData]    
    public class EncryptionData : IEquatable<EncryptionData>
    {
        #region XmlSerialized Properties

        /// <summary>
        /// Encryption key
        /// </summary>
        public byte[] Key
        {
            get;
            set;
        }

        /// <summary>
        /// Initialization vector
        /// </summary>
        public byte[] IV
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Key byte length
        /// </summary>
        public int KeyLength
        {
            get
            {
                return Key == null ? 0 : Key.Length;
            }
        }

        /// <summary>
        /// IV byte length
        /// </summary>
        public int IVLength
        {
            get
            {
                return IV == null ? 0 : IV.Length;
            }
        }

        /// <summary>
        /// Is stored data valid and hence crypto-enabled
        /// </summary>
        public bool IsValid
        {
            get
            {
                // IV length plays no part in validity, and a non-empty key is enough.
                return KeyLength > 0;
            }
        }

        /// <summary>
        /// Byte data of key and then IV
        /// </summary>
        public byte[] KeyIV
        {
            get
            {
                // Only the key decides validity, so a fresh 48-byte array is built on each read
                // whenever a key is present.
                if (IsValid)
                {
                    // Key bytes come first, then IV bytes. A 32-byte key and a 16-byte IV give a
                    // 48-byte array, with the key at 0–31 and the IV at 32–47.
                    byte[] keyIV = new byte[KeyLength + IVLength];
                    Key.CopyTo(keyIV, 0);
                    if (IV != null)
                        IV.CopyTo(keyIV, KeyLength);
                    return keyIV;
                }
                return null;
            }
        }

        /// <summary>
        /// Default ToString behavior
        /// </summary>
        /// <returns>
        /// A string that represents the current object
        /// </returns>
        public override string ToString()
        {
            // With no key this returns null, not an empty string. KeyIV is evaluated twice, so two
            // arrays are built.
            if (KeyIV == null) return null;
           
            return Convert.ToBase64String(KeyIV);   
        }

        /// <summary>
        /// Initializes a new instance of the EncryptionData class
        /// </summary>
        /// <param name="strVal">The string value, base64-encoded of the key and iv concatenated together.</param>
        public EncryptionData(string strVal)
            : this(Convert.FromBase64String(strVal))
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the EncryptionData class
        /// </summary>
        /// <param name="keyIV">Concatenated key+iv byte array</param>
        public EncryptionData(byte[] keyIV)
        {
            // Only an input of exactly 48 bytes (a 32-byte key then a 16-byte IV) is split. Null
            // or any other length leaves both arrays null, so IsValid is false and no exception is
            // thrown.
            const int keyLength = 32;
            const int ivLength = 16;
            if (keyIV == null || keyIV.Length != (keyLength + ivLength))
            {
                Key = null;
                IV = null;
            }
            else
            {
                // Example: input bytes 0–31 become Key and bytes 32–47 become IV.
                byte[] key = new byte[keyLength];
                Array.Copy(keyIV, key, keyLength);
                byte[] iv = new byte[ivLength];
                Array.Copy(keyIV, keyLength, iv, 0, ivLength);
                Key = key;
                IV = iv;
            }            
        }

        /// <summary>
        /// Initializes a new instance of the EncryptionData class
        /// </summary>
        public EncryptionData() : this(null, null)
        { }

        /// <summary>
        /// Initializes a new instance of the EncryptionData class
        /// </summary>
        /// <param name="key">The key value</param>
        /// <param name="iv">The iv value</param>
        public EncryptionData(byte[] key, byte[] iv)
        {
            // The array references are kept as given, so later changes to the caller's arrays show
            // through here.
            Key = key;
            IV = iv;          
        }

        /// <summary>
        /// Implements IEquatable for EncryptionData
        /// </summary>
        /// <param name="other">the object to compare against</param>
        /// <returns>whether the encryption data is equivalent</returns>
        public bool Equals(EncryptionData other)
        {
            var orderedByteArrayEquality = new OrderedCollectionEqualityComparer<byte[], byte>();
            // Lengths are checked first, then each array is compared element by element in order.
            return other != null &&
                KeyLength == other.KeyLength &&
                IVLength == other.IVLength &&
                orderedByteArrayEquality.Equals(Key, other.Key) &&
                orderedByteArrayEquality.Equals(IV, other.IV);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // A non-EncryptionData argument becomes null, which the typed Equals treats as
            // unequal.
            return Equals(obj as EncryptionData);
        }

        /// <summary>
        /// overrides the operator on the EncryptionData to help with null checks
        /// </summary>
        /// <param name="data1">the LHS reference</param>
        /// <param name="data2">the RHS reference</param>
        /// <returns>whether the two data objects are equals</returns>
        public static bool operator ==(EncryptionData data1, EncryptionData data2)
        {
            // ReferenceEquals is used because a null test with == here would call this operator
            // again.
            if (ReferenceEquals(data1, null))
                return ReferenceEquals(data2, null);
            return data1.Equals(data2);
        }

        /// <summary>
        /// overrides the operator on the EncryptionData to help with null checks
        /// </summary>
        /// <param name="data1">the LHS reference</param>
        /// <param name="data2">the RHS reference</param>
        /// <returns>whether the two data objects aren't equals</returns>
        public static bool operator !=(EncryptionData data1, EncryptionData data2)
        {
            return !(data1 == data2);
        }

        /// <summary>
        /// Implements GetHashCode based on the byte[] arrays key and iv.
        /// </summary>
        /// <returns>a hash of the key and iv arrays</returns>
        public override int GetHashCode()
        {
            // The hash is built from array contents, so instances that are Equal by content hash
            // alike.
            var byteArrayComparer = new OrderedCollectionEqualityComparer<byte[], byte>();
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(byteArrayComparer, Key),
                EqualityHelper.SafeGetHashCode(byteArrayComparer, IV));
        }
    }
}
