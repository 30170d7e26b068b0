using System;
using System.IO;
using System.Security.Cryptography;

using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace DorroRio.Security.Cryptography
{
	/// <summary>
	/// AES-128 in GCM mode through BouncyCastle. Messages are laid out as [AAD][12-byte
	/// IV][ciphertext][16-byte tag]. The AAD travels in the clear and is only authenticated.
	/// </summary>
	public static class AESGCM
	{
		/// <summary>
		/// Only 16-byte keys are accepted, so this class always runs AES-128.
		/// </summary>
		private const Int32 KEY_BYTE_SIZE = 16;
		private const Int32 MAC_BYTE_SIZE = 16;
		private const Int32 IV_BYTE_SIZE = 12;

		private static readonly SecureRandom random = new SecureRandom();

		/// <summary>
		/// Decrypts a message encrypted with the <see cref="Encrypt"/> method using the
		/// provided encryption key.
		/// </summary>
		/// <param name="message">The message to decrypt.</param>
		/// <param name="key">The encryption key to decrypt the message with.</param>
		/// <param name="addAuthDataLength">The length of any additional authenticated 
		/// data associated with this message.</param>
		/// <returns>The decrypted payload.</returns>
		public static Byte[] Decrypt(Byte[] message, Byte[] key, Int32 addAuthDataLength = 0)
		{
			// Basic Usage Guard
			if (key == null || key.Length != KEY_BYTE_SIZE)
			{
				throw new ArgumentException($"Key needs to be {KEY_BYTE_SIZE} bytes: ", "key");
			}

			if (message == null || message.Length == 0)
			{
				throw new ArgumentException("Message required:", "message");
			}

			// Read in the (optionally) additional authenticated data, IV, encrypted payload, and 
			// MAC tag from the given message.
			using (var source = new MemoryStream(message))
			using (var reader = new BinaryReader(source))
			{
				// The layout does not record the AAD length, so addAuthDataLength must equal the
				// AAD length given to Encrypt or the tag check fails.
				var addAuthData = reader.ReadBytes(addAuthDataLength);
				var iv = reader.ReadBytes(IV_BYTE_SIZE);
				var cipher = new GcmBlockCipher(new AesEngine());
				var parameters = new AeadParameters(new KeyParameter(key), MAC_BYTE_SIZE * 8, iv,
					addAuthData);

				cipher.Init(false, parameters);
				// The rest of the message is ciphertext plus tag; GetOutputSize below leaves the
				// 16-byte tag out of the plaintext buffer.
				var payload = reader.ReadBytes(message.Length - addAuthDataLength - iv.Length);
				var plainText = new Byte[cipher.GetOutputSize(payload.Length)];

				try
				{
					Int32 len = cipher.ProcessBytes(payload, 0, payload.Length, plainText, 0);
					cipher.DoFinal(plainText, len);
				}
				catch (InvalidCipherTextException)
				{
					// Return null if it doesn't authenticate
					return null;
				}

				return plainText;
			}
		}

		/// <summary>
		/// Generates a new encryption key using the default random number generator.
		/// </summary>
		/// <returns>A new cryptographically strong 128-bit encryption key.</returns>
		public static String NewKey()
		{
			// Returned as Base64 (16 bytes give 24 characters); callers must decode it before
			// passing it to Encrypt or Decrypt.
			var key = new Byte[KEY_BYTE_SIZE];

			random.NextBytes(key);

			return Convert.ToBase64String(key);
		}


		/// <summary>
		/// Encrypts any data using AES GCM to garuntee the origins of the data.
		/// </summary>
		/// <param name="text">The data to encrypt.</param>
		/// <param name="key">The key to perform AES-GCM</param>
		/// <param name="addAuthData">The Additiona Authenticated Data (AAD) used for encryption.</param>
		/// <returns>Returns the Additional Auth Data + IV + cipher text + MAC</returns>
		public static Byte[] Encrypt(Byte[] text, Byte[] key, Byte[] addAuthData = null, Byte[] iv = null)
		{
			// Basic usage guard
			if (key == null || key.Length != KEY_BYTE_SIZE)
			{
				throw new ArgumentException($"Key needs to be {KEY_BYTE_SIZE} bytes: ", "key");
			}

			// Avoid null values to avoid casting issues
			text = text ?? new Byte[0];
			addAuthData = addAuthData ?? new Byte[0];
			// A caller-supplied iv is not length-checked, but Decrypt always reads back 12 bytes,
			// so only a 12-byte iv round-trips. Each call without one draws a fresh random IV.
			if (iv == null)
			{
				iv = new Byte[IV_BYTE_SIZE];
				random.NextBytes(iv, 0, iv.Length);
			}

			// Set up the cipher
			var cipher = new GcmBlockCipher(new AesEngine());
			var parameters = new AeadParameters(
				new KeyParameter(key),
				MAC_BYTE_SIZE * 8,
				iv,
				addAuthData
			);

			cipher.Init(true, parameters);

			// Calculate the amount of space needed for the full payload
			var payload = new Byte[cipher.GetOutputSize(text.Length)];
			// Example: 5 bytes of text and no AAD give 0 + 12 + (5 + 16) = 33 bytes.
			var result = new Byte[payload.Length + addAuthData.Length + iv.Length];

			// Encrypt the data
			Int32 len = cipher.ProcessBytes(text, 0, text.Length, payload, 0);
			cipher.DoFinal(payload, len);

			// Build the payload as [additionalAuthData + iv + cipherText + mac]
			Buffer.BlockCopy(addAuthData, 0, result, 0, addAuthData.Length);
			Buffer.BlockCopy(iv, 0, result, addAuthData.Length, iv.Length);
			Buffer.BlockCopy(payload, 0, result, addAuthData.Length + iv.Length, payload.Length);

			return result;
		}
	}
}
