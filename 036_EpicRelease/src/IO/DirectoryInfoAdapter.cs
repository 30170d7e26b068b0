using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Epic.Release.IO
{
	public class DirectoryInfoAdapter : IDirectoryInfo
	{
		private readonly DirectoryInfo _directoryInfo;

		public DirectoryInfoAdapter(string path) : this(new DirectoryInfo(path))
		{
		}

		public DirectoryInfoAdapter(DirectoryInfo directoryInfo)
		{
			_directoryInfo = directoryInfo ?? throw new ArgumentNullException(nameof(directoryInfo));
		}

		public string Name => _directoryInfo.Name;
		public string FullName => _directoryInfo.FullName;
		public bool Exists => _directoryInfo.Exists;
		public IDirectoryInfo Parent => _directoryInfo.Parent == null ? null : new DirectoryInfoAdapter(_directoryInfo.Parent);
		public IDirectoryInfo Root => new DirectoryInfoAdapter(_directoryInfo.Root);

		public void Create() => _directoryInfo.Create();
		public void Delete() => _directoryInfo.Delete();
		public void Delete(bool recursive) => _directoryInfo.Delete(recursive);
		public void Refresh() => _directoryInfo.Refresh();

		public IEnumerable<IDirectoryInfo> EnumerateDirectories(string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
			=> _directoryInfo.EnumerateDirectories(searchPattern, searchOption).Select(d => (IDirectoryInfo)new DirectoryInfoAdapter(d));

		public IEnumerable<IDirectoryInfo> EnumerateDirectoriesWithoutReparsePoints()
			=> _directoryInfo.EnumerateDirectories()
				.Where(d => (d.Attributes & FileAttributes.ReparsePoint) == 0)
				.Select(d => (IDirectoryInfo)new DirectoryInfoAdapter(d));

		public IEnumerable<IFileInfo> EnumerateFiles(string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
			=> _directoryInfo.EnumerateFiles(searchPattern, searchOption).Select(f => (IFileInfo)new FileInfoAdapter(f));

		public IFileInfo GetFile(string relativePath) => new FileInfoAdapter(FileSystemOperations.CombinePath(FullName, relativePath));

		public FileSystemInfo[] GetFileSystemInfos() => _directoryInfo.GetFileSystemInfos();

		public override string ToString() => FullName;
	}
}
