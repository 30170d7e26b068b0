using System.Runtime.Serialization;

namespace Epic.Release.Security
{
    /// <summary>
    /// Data encrypted with a one-time AES key, and that key encrypted with the receiver's RSA public key.
    /// </summary>
    [DataContract]
    public class AsymmetricHybridCipherData
    {
        /// <summary>The AES key, RSA-encrypted (OAEP).</summary>
        [DataMember]
        public byte[] SymmetricKey { get; set; }

        /// <summary>The AES initialization vector, in the clear.</summary>
        [DataMember]
        public byte[] SymmetricIV { get; set; }

        /// <summary>The data, AES-encrypted (CBC, PKCS7 padding).</summary>
        [DataMember]
        public byte[] Data { get; set; }
    }
}
