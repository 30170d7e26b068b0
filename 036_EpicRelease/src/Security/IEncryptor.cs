namespace Epic.Release.Security
{
	/// <summary>
	/// Two-way transform: Decrypt(Encrypt(x)) gives x back.
	/// </summary>
	public interface IEncryptor<TIn, TOut>
	{
		TOut Encrypt(TIn plain);
		TIn Decrypt(TOut encrypted);
	}
}
