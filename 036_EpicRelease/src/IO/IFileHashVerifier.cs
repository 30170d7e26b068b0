namespace Epic.Release.IO
{
	public interface IFileHashVerifier
	{
	}
}
