/*
 * Adapts Crypto to the IEDBCommCrypt interface with a fixed key and IV, encrypting and decrypting
 * strings through Windows CryptoAPI calls.
 */
using System;
using DorroRio.Security.Cryptography;

namespace DorroRio.Communication.Security
{
    sealed class StringCrypto : IEDBCommCrypt, IDisposable
    {
        readonly string _key;
        readonly string _iv;
        readonly Crypto _crypto = new Crypto();

        public StringCrypto(string key, string iv)
        {
            _key = key;
            _iv = iv;
            // Both directions depend on these settings: a 40-bit key derived from an unsalted MD5
            // hash of key then IV, with strings read as Windows-1252 bytes, so the peer must use
            // the same ones.
            _crypto.KeyLength = 40;
            _crypto.CodecType = CodecType.Base64;
            _crypto.ConvertStringToAscii = true;
            _crypto.StrongInit = false;
            _crypto.HashType = HashType.MD5;
            _crypto.SaltType = SaltType.NoSalt;
        }
        
        #region IEDBCommCrypt Members

        string IEDBCommCrypt.Encrypt(string value)
        {
            return _crypto.EncryptNetworkString(value, _key, _iv);
        }

        string IEDBCommCrypt.Decrypt(string value)
        {
            return _crypto.DecryptNetworkString(value, _key, _iv);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {

        }

        #endregion
    }
}
