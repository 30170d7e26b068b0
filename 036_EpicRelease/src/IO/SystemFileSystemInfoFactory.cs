namespace Epic.Release.IO
{
	/// <summary>
	/// Files and directories of the machine's file system.
	/// </summary>
	public class SystemFileSystemInfoFactory : IFileSystemInfoFactory
	{
		public IFileInfo GetFile(string path) => new FileInfoAdapter(path);

		public IDirectoryInfo GetDirectory(string path) => new DirectoryInfoAdapter(path);
	}
}
