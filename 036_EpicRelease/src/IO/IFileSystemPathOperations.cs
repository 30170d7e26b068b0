namespace Epic.Release.IO
{
	public interface IFileSystemPathOperations
	{
	}
}
