namespace Epic.Release.IO
{
	public class SystemFileSystemOperations : IFileSystemOperations
	{
	}
}
