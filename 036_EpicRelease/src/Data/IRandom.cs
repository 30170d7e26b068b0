namespace Epic.Release.Data
{
	/// <summary>
	/// A source of random bytes and numbers.
	/// </summary>
	public interface IRandom
	{
		byte[] Get(int count);

		/// <summary>
		/// Random bytes none of which is zero.
		/// </summary>
		byte[] GetNonZero(int count);

		/// <summary>
		/// A number from minValue to maxValue, both included.
		/// </summary>
		int GetInt32(int minValue, int maxValue);
	}
}
