using System;
using System.IO;
using System.Security.AccessControl;

namespace Epic.Release.IO
{
	public class FileInfoAdapter : IFileInfo
	{
		private readonly FileInfo _fileInfo;

		public FileInfoAdapter(string path) : this(new FileInfo(path))
		{
		}

		public FileInfoAdapter(FileInfo fileInfo)
		{
			_fileInfo = fileInfo ?? throw new ArgumentNullException(nameof(fileInfo));
		}

		public string Name => _fileInfo.Name;
		public string FullName => _fileInfo.FullName;
		public string DirectoryName => _fileInfo.DirectoryName;
		public IDirectoryInfo Directory => _fileInfo.Directory == null ? null : new DirectoryInfoAdapter(_fileInfo.Directory);
		public bool Exists => _fileInfo.Exists;
		public long Length => _fileInfo.Length;
		public FileAttributes Attributes => _fileInfo.Attributes;

		public void Delete() => _fileInfo.Delete();
		public void Refresh() => _fileInfo.Refresh();
		public Stream Open(FileMode mode, FileAccess access, FileShare share) => _fileInfo.Open(mode, access, share);
		public Stream OpenAsync(FileMode mode, FileAccess access, FileShare share) => new FileStream(FullName, mode, access, share, 4096, true);
		public FileSecurity GetAccessControl() => _fileInfo.GetAccessControl();
		public void SetAccessControl(FileSecurity fileSecurity) => _fileInfo.SetAccessControl(fileSecurity);

		public override string ToString() => FullName;
	}
}
