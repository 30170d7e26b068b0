using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DorroRio.Security
{
	public static class TotpProvider
	{
		/// <summary>
		/// 32 random bytes become 32 characters, each carrying 5 bits.
		/// </summary>
		public const int SecretKeyLength = 32;

		/// <summary>
		/// Returns a base32 string using the custom EAS character set
		/// </summary>
		public static string GenerateSecretKey()
		{
			byte[] token = GetToken(SecretKeyLength);
			StringBuilder base32String = new StringBuilder(SecretKeyLength);
			foreach (byte b in token)
			{
				// 256 is a multiple of 32, so b % 32 gives each character equal probability.
				base32String.Append(AllowedCharacters[b % AllowedCharacters.Length]);
			}
			return base32String.ToString();
		}
		
		#region members
		public static readonly string AllowedCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

		private static byte[] GetToken(int size = 128)
		{
			byte[] nonce = new byte[size];
			using(RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider()) 
			{ 
				rng.GetBytes(nonce); 
			}
			return nonce;
		}

		public static long GetInterval(DateTime datetime, int intervalSeconds)
		{
			// Whole seconds since the Unix epoch divided by the interval; for example 59 s with a
			// 30 s interval gives 1. An interval of zero throws.
			return (long)(datetime.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc))).TotalSeconds / intervalSeconds;
		}
		#endregion
		
		#region methods

		/// <summary>
		/// Will generate the TOTP value for the given key and epoch index
		/// </summary>
		/// <remarks>
		/// See: https://www.ietf.org/rfc/rfc4226.txt
		/// </remarks>
		public static string GenerateTotp(string key, long timeIndex)
		{
			//Convert the timeIndex to array of bytes b, 'most significant byte first'.  Note that .Net is little endian
			var timeIndexBytes = BitConverter.GetBytes(timeIndex);
			// The counter must be 8 bytes, most significant byte first.
			if (BitConverter.IsLittleEndian)
				Array.Reverse(timeIndexBytes); //convert from little endian to big endian

			byte[] hash;
			// Base32Encode turns the key text into the HMAC key bytes.
			using (var hmac = new HMACSHA1(Base32Encode(key)))
			{
				hash = hmac.ComputeHash(timeIndexBytes);
			}

			//Take a segment of four (4) consecutive bytes in the result: <<Offset>><<Segment>>
			var offset = hash[hash.Length - 1] & 0x0F; //Offset is the low 4 bits of the last byte
			
			//Construct 'Segment' (4 bytes) from given offset from result
			var code = hash[offset] & 0x7f;   //start at byte[offset], cap at 127 to ensure result is <= int.MaxValue
			// The offset is at most 15, so bytes up to index 18 are read, within the 20-byte SHA-1
			// result.
			for (int i = 1; i < 4; i++)
			{
				code = code << 8;       // shift left up a byte (8 bits) 
				code = code | (hash[offset + i] & 0xff); // append the next byte in the sequence
			}

			//Mod with the appropriate sized number
			code = code % 1000000;
			
			//Left pad with zeros to six digits
			return code.ToString("D6");
		}

		static public byte[] Base32Encode(string input)
		{
			if (string.IsNullOrWhiteSpace(input))
			{
				throw new ArgumentNullException("input");
			}
			// Lower-case input is accepted; each character becomes a 5-bit group.
			string bits = input.ToUpper().ToCharArray()
				.Select(c => Convert.ToString(AllowedCharacters.IndexOf(c), 2).PadLeft(5, '0'))
				.Aggregate((a, b) => a + b);
			
			// Trailing bits short of a full byte are dropped; 32 characters give 160 bits, which
			// is 20 bytes.
			return Enumerable.Range(0, bits.Length / 8).Select(i => (Convert.ToByte(bits.Substring(i * 8, 8), 2))).ToArray();
		}
		
		/// <summary>
		/// Used for constant time equal length string comparison to mitigate potential for timing attacks.
		/// </summary>
		/// <remarks>
		/// Returns TRUE if a == b, FALSE if not.  Will return FALSE if lengths are not the same
		/// Please noet that if a.count != b.count, the 'constant time' is still '(smallerOfTheTwo * 2) + '|' (cost of an || operator)
		/// </remarks>
		public static bool ConstantTimeEquals(string a, string b)
		{
			//Cache the initial xor to enforce constant time
			var canary = (uint)(a.Length ^ b.Length);
			
			//Loop for length of the shortest, xor the arrays while setting canary to 1 if largest != shortest			 
			for (var i = 0; (i < a.Length) && (i < b.Length); i++)
			{
				// OR-ing never clears bits, so any differing character keeps the result false.
				canary |= (uint)(a[i]) ^ (uint)(b[i]);
			}
			
			//did we have a mismatch of length at some point?
			return canary==0;
		}
		#endregion
	}
}
