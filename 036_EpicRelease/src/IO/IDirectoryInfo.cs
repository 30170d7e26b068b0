namespace Epic.Release.IO
{
	public interface IDirectoryInfo
	{
	}
}
