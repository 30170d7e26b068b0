namespace Epic.Release.IO
{
	public interface IStreamHashVerifier
	{
	}
}
