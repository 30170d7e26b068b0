namespace Epic.Release.IO
{
	public class DirectoryInfoAdapter : IDirectoryInfo
	{
	}
}
