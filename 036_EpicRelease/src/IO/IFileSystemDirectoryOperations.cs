using System.Collections.Generic;
using Epic.Release.Diagnostics;

namespace Epic.Release.IO
{
	/// <summary>
	/// Directory operations that report failures as errors to subscribers and by their result.
	/// </summary>
	public interface IFileSystemDirectoryOperations : IAutomationObservable
	{
		/// <summary>
		/// Deletes the directory and everything in it.
		/// </summary>
		bool ClearDirectory(string path);

		/// <summary>
		/// Deletes everything in the directory and leaves it empty.
		/// </summary>
		bool ClearDirectoryAndRecreateEmpty(string path);

		/// <summary>
		/// Deletes the directory only when it is empty; true when it was deleted.
		/// </summary>
		bool ClearDirectoryIfEmpty(string path);

		bool TryCreateDirectory(string path);
		bool RobustCopyDirectory(string sourcePath, string destinationPath, RobustDirectoryCopyOptions options);

		/// <summary>
		/// Moves the content of the source directory into the destination, replacing files there; the excluded
		/// source paths (and what is under them) stay where they are.
		/// </summary>
		bool RobustMoveDirectory(string sourcePath, string destinationPath, IEnumerable<string> excludedPathsFromSource);
	}
}
