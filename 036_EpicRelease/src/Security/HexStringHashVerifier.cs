using System;
using System.IO;
using System.Linq;

namespace Epic.Release.Security
{
	/// <summary>
	/// Hashes the stream with the reference's algorithm and compares the result, as hexadecimal text (case ignored),
	/// with the reference hash.
	/// </summary>
	public class HexStringHashVerifier : IStreamHashVerifier
	{
		private readonly IReferenceHashProvider _referenceHashProvider;
		private readonly HashAlgorithmFactory _hashAlgorithmFactory;

		public HexStringHashVerifier(IReferenceHashProvider referenceHashProvider, HashAlgorithmFactory hashAlgorithmFactory)
		{
			_referenceHashProvider = referenceHashProvider ?? throw new ArgumentNullException(nameof(referenceHashProvider));
			_hashAlgorithmFactory = hashAlgorithmFactory ?? throw new ArgumentNullException(nameof(hashAlgorithmFactory));
		}

		public bool VerifyHash(Stream stream)
		{
			byte[] hash = _hashAlgorithmFactory.Create(_referenceHashProvider.AlgorithmType).ComputeHash(stream);
			string hex = string.Concat(hash.Select(b => b.ToString("x2")));
			return string.Equals(hex, _referenceHashProvider.GetReferenceHash()?.Trim(), StringComparison.OrdinalIgnoreCase);
		}
	}
}
