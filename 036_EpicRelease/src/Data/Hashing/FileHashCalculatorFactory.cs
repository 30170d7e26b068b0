using System.IO;
using Epic.Release.Security;

namespace Epic.Release.Data.Hashing
{
	/// <summary>
	/// Gives a calculator of files' hashes with the algorithm named.
	/// </summary>
	public class FileHashCalculatorFactory
	{
		public IFileHashCalculator GetHashCalculator(HashAlgorithmType hashAlgorithmType)
		{
			return new FileHashCalculator(new HashAlgorithmFactory().Create(hashAlgorithmType));
		}

		private class FileHashCalculator : IFileHashCalculator
		{
			private readonly IHashAlgorithm _hashAlgorithm;

			public FileHashCalculator(IHashAlgorithm hashAlgorithm)
			{
				_hashAlgorithm = hashAlgorithm;
			}

			public string GetHexHash(string path)
			{
				using (var stream = File.OpenRead(path))
				{
					return Transform.ConvertBytesToHex(_hashAlgorithm.ComputeHash(stream));
				}
			}
		}
	}
}
