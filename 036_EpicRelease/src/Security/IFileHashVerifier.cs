namespace Epic.Release.Security
{
	public interface IFileHashVerifier
	{
		bool VerifyHash();
	}
}
