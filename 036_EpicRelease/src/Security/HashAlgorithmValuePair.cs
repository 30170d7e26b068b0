namespace Epic.Release.Security
{
	/// <summary>
	/// An expected file hash together with the algorithm that produced it.
	/// </summary>
	public class HashAlgorithmValuePair
	{
		public HashAlgorithmValuePair(HashAlgorithmType algorithmType, string hash)
		{
			AlgorithmType = algorithmType;
			Hash = hash;
		}

		public HashAlgorithmType AlgorithmType { get; }

		public string Hash { get; }
	}
}
