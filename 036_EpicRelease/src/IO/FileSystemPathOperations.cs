using System;
using System.IO;

namespace Epic.Release.IO
{
	public class FileSystemPathOperations : IFileSystemPathOperations
	{
		public string GetRandomFileName() => Path.GetRandomFileName();

		public string GetApplicationDrive(string path)
		{
			if (!FileSystemOperations.IsWindowsPathValid(path) || !FileSystemOperations.IsPathLocal(path))
			{
				throw new ArgumentException("\"" + path + "\" is not a valid local application path.", nameof(path));
			}

			return FileSystemOperations.FormatAsDrivePath(path.Substring(0, 1));
		}
	}
}
