namespace Epic.Release.Data.Hashing
{
	public interface IFileHashCalculator
	{
		/// <summary>
		/// The file's hash as a hexadecimal string.
		/// </summary>
		string GetHexHash(string path);
	}
}
