using System.Collections.Generic;
using System.IO;

namespace Epic.Release.IO
{
	/// <summary>
	/// A directory, as DirectoryInfo gives it, behind an interface.
	/// </summary>
	public interface IDirectoryInfo
	{
		string Name { get; }
		string FullName { get; }
		bool Exists { get; }
		IDirectoryInfo Parent { get; }
		IDirectoryInfo Root { get; }

		void Create();
		void Delete();
		void Delete(bool recursive);
		void Refresh();
		IEnumerable<IDirectoryInfo> EnumerateDirectories(string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly);

		/// <summary>
		/// The immediate subdirectories that are not reparse points (junctions, symbolic links).
		/// </summary>
		IEnumerable<IDirectoryInfo> EnumerateDirectoriesWithoutReparsePoints();

		IEnumerable<IFileInfo> EnumerateFiles(string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly);

		/// <summary>
		/// The file at the given path relative to this directory.
		/// </summary>
		IFileInfo GetFile(string relativePath);

		FileSystemInfo[] GetFileSystemInfos();
	}
}
