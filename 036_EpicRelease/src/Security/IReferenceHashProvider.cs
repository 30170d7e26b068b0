namespace Epic.Release.Security
{
	/// <summary>
	/// Supplies the hash a file or stream is checked against, and the algorithm that made it.
	/// </summary>
	public interface IReferenceHashProvider
	{
		HashAlgorithmType AlgorithmType { get; }
		string GetReferenceHash();
	}
}
