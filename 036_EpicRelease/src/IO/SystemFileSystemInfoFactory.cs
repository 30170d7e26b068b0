namespace Epic.Release.IO
{
	public class SystemFileSystemInfoFactory : IFileSystemInfoFactory
	{
	}
}
