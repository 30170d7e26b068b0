/*
 * Wraps one Rijndael instance with a matching encryptor and decryptor. A constructor either
 * generates a key of a chosen bit size or adopts given bytes, then CreateCryptoObjects builds both
 * transforms with PKCS7 padding and one shared IV. Two instances built from the same Key bytes can
 * therefore decrypt each other's output. Dispose releases the transforms, which leaves Encrypt and
 * Decrypt with nothing to use.
 */
using System;
using System.Security.Cryptography;
using System.ComponentModel;
using System.IO;

namespace DorroRio.Communication.Internal
{
  internal class RijndaelCrypto : IDisposable
  {

    /// <summary>
    /// One block long: BlockSize bits divided by 8, so the default 128-bit block gives 16 bytes.
    /// Both transforms use this same array.
    /// </summary>
    private static readonly byte[] EmptyIV = new byte[Rijndael.Create().BlockSize / 8];

    private Rijndael _crypto;
    private ICryptoTransform _encryptor;
    private ICryptoTransform _decryptor;


    /// <summary>
    /// Constructor that automatically generates a key.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public RijndaelCrypto(int keySize)
    {
      _crypto = Rijndael.Create();

      // note: when specifying the key size, call set KeySize after Create to get
      // around validate on set.
      _crypto.KeySize = keySize;

      // The generated key has keySize bits; for example, 256 gives a 32-byte Key.
      _crypto.GenerateKey();

      CreateCryptoObjects();
    }


    /// <summary>
    /// Constructor that initializes crypto class from a given key.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public RijndaelCrypto(byte[] key)
    {
      _crypto = Rijndael.Create();

      // The size follows the key's length, so a 32-byte key sets 256 bits.
      _crypto.KeySize = key.Length * 8;
      _crypto.Key = key;

      CreateCryptoObjects();
    }


    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public byte[] Key
    {
      get
      {
        return _crypto.Key;
      }
    }

    private void CreateCryptoObjects()
    {
      if (_encryptor != null)
      {
        _encryptor.Dispose();
        _encryptor = null;
      }

      if (_decryptor != null)
      {
        _decryptor.Dispose();
        _decryptor = null;
      }

      // PKCS7 rounds each message up to whole blocks. For example, 20 plaintext bytes encrypt to
      // 32, and exactly 16 bytes also grow to 32.
      _crypto.Padding = PaddingMode.PKCS7;

      _encryptor = _crypto.CreateEncryptor(_crypto.Key, EmptyIV);
      _decryptor = _crypto.CreateDecryptor(_crypto.Key, EmptyIV);

    }


    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public byte[] Encrypt(byte[] buffer)
    {
      return Encrypt(buffer, 0, buffer.Length);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public byte[] Encrypt(byte[] buffer, int offset, int count)
    {

      using (MemoryStream encryptedBuffer = new MemoryStream())
      {
        using (CryptoStream cs = new CryptoStream(encryptedBuffer, _encryptor, CryptoStreamMode.Write))
        {
          cs.Write(buffer, offset, count);
          // Closing writes the final padded block into encryptedBuffer; without it, ToArray would
          // miss that block.
          cs.Close();
        }

        return encryptedBuffer.ToArray();
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public byte[] Decrypt(byte[] buffer)
    {
      return Decrypt(buffer, 0, buffer.Length);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public byte[] Decrypt(byte[] buffer, int offset, int count)
    {
      using (MemoryStream encryptedBytes = new MemoryStream(buffer, offset, count))
      {
        using (MemoryStream decryptedBytes = new MemoryStream())
        {
          using (CryptoStream cs = new CryptoStream(encryptedBytes, _decryptor, CryptoStreamMode.Read))
          {
            // Reads one block at a time. The decryptor removes the PKCS7 padding from the last
            // block, so the output length matches the original plaintext.
            byte[] decryptedBuffer = new byte[_crypto.BlockSize / 8];

            int decryptedByteCount;
            while ((decryptedByteCount = cs.Read(decryptedBuffer, 0, decryptedBuffer.Length)) != 0)
            {
              decryptedBytes.Write(decryptedBuffer, 0, decryptedByteCount);
            }
          }

          return decryptedBytes.ToArray();
        }
      }

    }


    #region IDisposable Members

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void Dispose()
    {
      if (_encryptor != null)
      {
        _encryptor.Dispose();
        _encryptor = null;
      }

      if (_decryptor != null)
      {
        _decryptor.Dispose();
        _decryptor = null;
      }
    }

    #endregion
  };

}
