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
	}
}
