namespace Epic.Release.IO
{
	public interface IFileSystemInfoFactory
	{
		IFileInfo GetFile(string path);
		IDirectoryInfo GetDirectory(string path);
	}
}
