namespace Epic.Release.IO
{
	public interface IFileSystemJsonOperations
	{
	}
}
