namespace Epic.Release.IO
{
	public class FileInfoAdapter : IFileInfo
	{
	}
}
