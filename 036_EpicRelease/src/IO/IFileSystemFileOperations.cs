namespace Epic.Release.IO
{
	public interface IFileSystemFileOperations
	{
	}
}
