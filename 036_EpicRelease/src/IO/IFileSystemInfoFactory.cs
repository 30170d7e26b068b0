namespace Epic.Release.IO
{
	public interface IFileSystemInfoFactory
	{
	}
}
