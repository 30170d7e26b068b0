/*
 * Encrypts code page 1252 strings to Base64 with AES-256 in CBC mode with PKCS7 padding, and
 * decrypts them back. The constructor fixes the key, a 16-byte IV, the padding and the mode on one
 * shared _aes instance. BaseEncrypt and BaseDecrypt each build a transform from it per call, so
 * every message uses the same key and IV. Calls after Dispose fail because _aes is null.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DorroRio.Security.Cryptography
{
	public sealed class DBCommCrypt : IEDBCommCrypt, IDisposable
	{
		private AesCryptoServiceProvider _aes;
		private ICryptoTransform _encryptor;

		#region Constructor

		/// <summary>
		/// Only a 32-byte key is accepted. Null or any other length throws before any cryptographic
		/// object is created.
		/// </summary>
		public DBCommCrypt(Byte[] key)
		{
			// 256 bits
			if (key == null || key.Length != 32)
			{
				throw new ArgumentException("Invalid key", "key");
			}

			_aes = new AesCryptoServiceProvider();
			_aes.KeySize = 256;
			_aes.Key = key;
			_aes.IV = new Byte[16];
			_aes.Padding = PaddingMode.PKCS7;
			_aes.Mode = CipherMode.CBC;

			_encryptor = _aes.CreateEncryptor();
		}
		#endregion

		#region Encrypt

		public String Encrypt(String data)
		{
			return Convert.ToBase64String(BaseEncrypt(EncodingHelper.GetEncoding(1252).GetBytes(data)));
		}

		public String Decrypt(String data)
		{
			// Reverses Encrypt: Base64-decodes, decrypts with the same key and IV, then decodes
			// with code page 1252.
			return EncodingHelper.GetEncoding(1252).GetString(BaseDecrypt(Convert.FromBase64String(data)));
		}
		#endregion

		#region AES Helper Methods

		private Byte[] BaseEncrypt(Byte[] plainText)
		{
			// Empty plaintext returns an empty array, so Encrypt("") yields "" and Decrypt("")
			// yields "".
			if (plainText.Length == 0)
				return new Byte[] { };

			Byte[] result;

			// A fresh encryptor each message, so that no message chains on from the one before.
			var encryptor = _aes.CreateEncryptor();

			using (MemoryStream msEncrypt = new MemoryStream())
			{
				using (CryptoStream encryptionStream = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
				{
					encryptionStream.Write(plainText, 0, plainText.Length);
				}
				result = msEncrypt.ToArray();
			}

			return result;
		}

		private Byte[] BaseDecrypt(Byte[] cipherText)
		{
			if (cipherText.Length == 0)
				return new Byte[] { };

			Byte[] result;

			var decryptor = _aes.CreateDecryptor();

			using (MemoryStream msDecrypt = new MemoryStream())
			{
				// Padding is validated when this stream is disposed, so corrupt input or input
				// from another key throws here.
				using (CryptoStream decryptionStream = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Write))
				{
					decryptionStream.Write(cipherText, 0, cipherText.Length);
				}
				result = msDecrypt.ToArray();
			}

			return result;
		}
		#endregion

		#region Dispose

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Releases and nulls each field, so a second Dispose call does nothing.
		/// </summary>
		private void Dispose(Boolean fromDispose)
		{
			if (fromDispose)
			{
				if (_aes != null)
				{
					_aes.Dispose();
					_aes = null;
				}

				if (_encryptor != null)
				{
					_encryptor.Dispose();
					_encryptor = null;
				}
			}
		}
		#endregion
	}
}
