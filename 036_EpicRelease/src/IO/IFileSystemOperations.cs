namespace Epic.Release.IO
{
	public interface IFileSystemOperations
	{
	}
}
