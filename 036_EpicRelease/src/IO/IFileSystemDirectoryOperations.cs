namespace Epic.Release.IO
{
	public interface IFileSystemDirectoryOperations
	{
	}
}
