using System;
using System.Security.Cryptography;

namespace Epic.Release.Data
{
	/// <summary>
	/// IRandom from the cryptographic random number generator.
	/// </summary>
	public class SecureRandom : IRandom
	{
		private static readonly RandomNumberGenerator Generator = RandomNumberGenerator.Create();

		public byte[] Get(int count)
		{
			var bytes = new byte[count];
			lock (Generator)
			{
				Generator.GetBytes(bytes);
			}

			return bytes;
		}

		public byte[] GetNonZero(int count)
		{
			var bytes = new byte[count];
			lock (Generator)
			{
				Generator.GetNonZeroBytes(bytes);
			}

			return bytes;
		}

		public int GetInt32(int minValue, int maxValue)
		{
			if (minValue > maxValue)
			{
				throw new ArgumentOutOfRangeException(nameof(minValue), "minValue is greater than maxValue.");
			}

			ulong range = (ulong)((long)maxValue - minValue) + 1;
			// rejects the top of the 64-bit range so that every value is equally likely
			ulong limit = ulong.MaxValue - (ulong.MaxValue % range) - 1;
			ulong sample;
			do
			{
				sample = BitConverter.ToUInt64(Get(sizeof(ulong)), 0);
			}
			while (sample > limit);

			return (int)(minValue + (long)(sample % range));
		}
	}
}
