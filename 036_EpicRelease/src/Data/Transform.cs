using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Epic.Release.Data
{
	/// <summary>
	/// Byte conversions: Base64, hexadecimal (upper case) and the hexadecimal SHA-256 hash of a stream.
	/// </summary>
	public static class Transform
	{
		public static string ConvertBytesToBase64(byte[] bytes) => Convert.ToBase64String(bytes);

		public static string ConvertBytesToHex(byte[] bytes)
		{
			if (bytes == null)
			{
				throw new ArgumentNullException(nameof(bytes));
			}

			var builder = new StringBuilder(bytes.Length * 2);
			foreach (byte b in bytes)
			{
				builder.Append(b.ToString("X2"));
			}

			return builder.ToString();
		}

		/// <summary>
		/// Reads pairs of hexadecimal digits (either case); throws FormatException for anything else.
		/// </summary>
		public static byte[] ConvertHexStringToBytes(string hex)
		{
			if (hex == null)
			{
				throw new ArgumentNullException(nameof(hex));
			}

			if (hex.Length % 2 != 0)
			{
				throw new FormatException("A hexadecimal string needs an even number of digits.");
			}

			var bytes = new byte[hex.Length / 2];
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
			}

			return bytes;
		}

		public static string GetHashHex(Stream stream)
		{
			using (var sha = SHA256.Create())
			{
				return ConvertBytesToHex(sha.ComputeHash(stream));
			}
		}
	}
}
