using System;
using System.Security.Cryptography;

namespace Epic.Release.Security
{
	public class HashAlgorithmFactory
	{
		public virtual IHashAlgorithm Create(HashAlgorithmType type)
		{
			switch (type)
			{
				case HashAlgorithmType.MD5:
					return new CryptoHashAlgorithmAdapter<MD5CryptoServiceProvider>();
				case HashAlgorithmType.Sha256:
					return new CryptoHashAlgorithmAdapter<SHA256Managed>();
				default:
					throw new ArgumentOutOfRangeException(nameof(type), type, "No hash algorithm for this type.");
			}
		}
	}
}
