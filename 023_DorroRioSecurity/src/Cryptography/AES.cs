/*
 * Provides AES encryption and decryption in CBC mode with PKCS7 padding at 128-, 192- and 256-bit
 * sizes, over raw bytes, code page 1252 strings and Base64 text. Each public method turns its
 * input into bytes (Base64-decoding or 1252-encoding), swaps a null IV for a new 16-byte array,
 * and ends in the private Encrypt or Decrypt. The Base64 and String methods wrap the Bytes methods
 * of the same size. Decryption only reproduces the plaintext when key, IV and encoding match the
 * encrypting call. CreateRandomIV supplies an IV that the caller must keep, because the ciphertext
 * does not carry it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DorroRio.Security.Cryptography
{
	public static class AES
	{
		public static Byte[] AesEncryptBytes(Byte[] plainText, Byte[] key, Byte[] IV = null)
		{
			return Encrypt(plainText, key, IV ?? new Byte[16], 128);
		}
		
		public static Byte[] AesEncryptBytes(String plainText, Byte[] key, Byte[] IV = null)
		{
			// The String-returning decrypt methods decode with the same code page 1252, so text
			// comes back unchanged only if both sides use these overloads.
			return Encrypt(EncodingHelper.GetEncoding(1252).GetBytes(plainText), key, IV ?? new Byte[16], 128);
		}

		public static String AesEncryptBase64(Byte[] plainText, Byte[] key, Byte[] IV = null)
		{
			return Convert.ToBase64String(AesEncryptBytes(plainText, key, IV ?? new Byte[16]));
		}
		
		public static String AesEncryptBase64(String plainText, Byte[] key, Byte[] IV = null)
		{
			return Convert.ToBase64String(AesEncryptBytes(plainText, key, IV ?? new Byte[16]));
		}

		public static Byte[] Aes192EncryptBytes(Byte[] plainText, Byte[] key, Byte[] IV = null)
		{
			return Encrypt(plainText, key, IV ?? new Byte[16], 192);
		}

		public static Byte[] Aes192EncryptBytes(String plainText, Byte[] key, Byte[] IV = null)
		{
			return Encrypt(EncodingHelper.GetEncoding(1252).GetBytes(plainText), key, IV ?? new Byte[16], 192);
		}

		public static String Aes192EncryptBase64(Byte[] plainText, Byte[] key, Byte[] IV = null)
		{
			return Convert.ToBase64String(Aes192EncryptBytes(plainText, key, IV ?? new Byte[16]));
		}

		public static String Aes192EncryptBase64(String plainText, Byte[] key, Byte[] IV = null)
		{
			return Convert.ToBase64String(Aes192EncryptBytes(plainText, key, IV ?? new Byte[16]));
		}

		public static Byte[] Aes256EncryptBytes(Byte[] plainText, Byte[] key, Byte[] IV = null)
		{
			return Encrypt(plainText, key, IV ?? new Byte[16], 256);
		}

		public static Byte[] Aes256EncryptBytes(String plainText, Byte[] key, Byte[] IV = null)
		{
			return Encrypt(EncodingHelper.GetEncoding(1252).GetBytes(plainText), key, IV ?? new Byte[16], 256);
		}

		public static String Aes256EncryptBase64(Byte[] plainText, Byte[] key, Byte[] IV = null)
		{
			return Convert.ToBase64String(Aes256EncryptBytes(plainText, key, IV ?? new Byte[16]));
		}

		public static String Aes256EncryptBase64(String plainText, Byte[] key, Byte[] IV = null)
		{
			return Convert.ToBase64String(Aes256EncryptBytes(plainText, key, IV ?? new Byte[16]));
		}

		public static Byte[] AesDecryptBytes(Byte[] cipherText, Byte[] key, Byte[] IV = null)
		{
			return Decrypt(cipherText, key, IV ?? new Byte[16], 128);
		}

		public static String AesDecryptString(Byte[] cipherText, Byte[] key, Byte[] IV = null)
		{
			return EncodingHelper.GetEncoding(1252).GetString(Decrypt(cipherText, key, IV ?? new Byte[16], 128));
		}
		
		public static Byte[] AesDecryptBytes(String cipherText, Byte[] key, Byte[] IV = null)
		{
			// Convert.FromBase64String throws FormatException before any decryption if the text is
			// not valid Base64.
			return AesDecryptBytes(Convert.FromBase64String(cipherText), key, IV ?? new Byte[16]);
		}
		
		public static String AesDecryptString(String cipherText, Byte[] key, Byte[] IV = null)
		{
			return AesDecryptString(Convert.FromBase64String(cipherText), key, IV ?? new Byte[16]);
		}

		public static Byte[] Aes192DecryptBytes(Byte[] cipherText, Byte[] key, Byte[] IV = null)
		{
			return Decrypt(cipherText, key, IV ?? new Byte[16], 192);
		}

		public static String Aes192DecryptString(Byte[] cipherText, Byte[] key, Byte[] IV = null)
		{
			return EncodingHelper.GetEncoding(1252).GetString(Decrypt(cipherText, key, IV ?? new Byte[16], 192));
		}

		public static Byte[] Aes192DecryptBytes(String cipherText, Byte[] key, Byte[] IV = null)
		{
			return Aes192DecryptBytes(Convert.FromBase64String(cipherText), key, IV ?? new Byte[16]);
		}

		public static String Aes192DecryptString(String cipherText, Byte[] key, Byte[] IV = null)
		{
			return Aes192DecryptString(Convert.FromBase64String(cipherText), key, IV ?? new Byte[16]);
		}

		public static Byte[] Aes256DecryptBytes(Byte[] cipherText, Byte[] key, Byte[] IV = null)
		{
			return Decrypt(cipherText, key, IV ?? new Byte[16], 256);
		}

		public static String Aes256DecryptString(Byte[] cipherText, Byte[] key, Byte[] IV = null)
		{
			return EncodingHelper.GetEncoding(1252).GetString(Decrypt(cipherText, key, IV ?? new Byte[16], 256));
		}

		public static Byte[] Aes256DecryptBytes(String cipherText, Byte[] key, Byte[] IV = null)
		{
			return Aes256DecryptBytes(Convert.FromBase64String(cipherText), key, IV ?? new Byte[16]);
		}

		public static String Aes256DecryptString(String cipherText, Byte[] key, Byte[] IV = null)
		{
			return Aes256DecryptString(Convert.FromBase64String(cipherText), key, IV ?? new Byte[16]);
		}

		/// <summary>
		/// Returns 16 random bytes, one AES block, the IV length CBC requires.
		/// </summary>
		public static Byte[] CreateRandomIV()
		{
			var IV = new Byte[16];

			using (var rng = new RNGCryptoServiceProvider())
			{
				rng.GetBytes(IV);
			}

			return IV;
		}

		private static Byte[] Encrypt(Byte[] plainText, Byte[] key, Byte[] IV, Int32 keySize)
		{
			// Empty input returns an empty array instead of one padding block. For example, zero
			// bytes under PKCS7 would otherwise encrypt to 16 bytes. Decrypt mirrors this, so
			// empty input round-trips to empty.
			if (plainText.Length == 0)
			{
				return new Byte[] { };
			}

			Byte[] result;

			using (var aes = new AesCryptoServiceProvider())
			{
				// KeySize is set before Key because setting KeySize clears any key already
				// assigned. Assigning Key then accepts only 16, 24 or 32 bytes and resets the size
				// to the key's own length.
				aes.KeySize = keySize;
				aes.Key = key;
				aes.IV = IV;
				aes.Padding = PaddingMode.PKCS7;
				aes.Mode = CipherMode.CBC;

				var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

				using (var msEncrypt = new MemoryStream())
				{
					// Disposing the CryptoStream writes the final padded block. PKCS7 always adds
					// 1 to 16 bytes, so 20 bytes of plaintext become 32 and 16 bytes also become
					// 32.
					using (var encryptionStream = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
					{
						encryptionStream.Write(plainText, 0, plainText.Length);
					}
					// ToArray still works on the MemoryStream after the CryptoStream has closed
					// it, so reading here captures the padded final block.
					result = msEncrypt.ToArray();
				}
			}

			return result;
		}

		private static Byte[] Decrypt(Byte[] cipherText, Byte[] key, Byte[] IV, Int32 keySize)
		{
			if (cipherText.Length == 0)
			{
				return new Byte[] { };
			}

			Byte[] result;

			using (var aes = new AesCryptoServiceProvider())
			{
				aes.KeySize = keySize;
				aes.Key = key;
				aes.IV = IV;
				aes.Padding = PaddingMode.PKCS7;
				aes.Mode = CipherMode.CBC;

				var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

				using (var msDecrypt = new MemoryStream())
				{
					// Decryption also uses write mode. Padding is checked and stripped when this
					// stream is disposed, so a wrong key, wrong IV or damaged data can raise a
					// CryptographicException at the end of this block rather than at Write.
					using (var decryptionStream = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Write))
					{
						decryptionStream.Write(cipherText, 0, cipherText.Length);
					}
					result = msDecrypt.ToArray();
				}
			}

			return result;
		}
	}
}
