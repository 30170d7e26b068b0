using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Epic.Release.Diagnostics;

namespace Epic.Release.IO
{
	public class SystemFileSystemDirectoryOperations : AutomationObservableBase, IFileSystemDirectoryOperations
	{
		public bool ClearDirectory(string path)
		{
			OnDebug("Deleting directory \"" + path + "\".");
			return Report(FileSystemOperations.ClearDirectory(path, true), "ClearDirectory", "Failed to delete the directory \"" + path + "\".");
		}

		public bool ClearDirectoryAndRecreateEmpty(string path)
		{
			OnDebug("Emptying directory \"" + path + "\".");
			bool succeeded = FileSystemOperations.ClearDirectory(path, false) && FileSystemOperations.TryCreateDirectory(path);
			return Report(succeeded, "ClearDirectoryAndRecreateEmpty", "Failed to empty the directory \"" + path + "\".");
		}

		public bool ClearDirectoryIfEmpty(string path)
		{
			if (!FileSystemOperations.IsEmptyDirectory(path))
			{
				return false;
			}

			OnDebug("Deleting empty directory \"" + path + "\".");
			return Report(FileSystemOperations.ClearDirectory(path, true), "ClearDirectoryIfEmpty", "Failed to delete the directory \"" + path + "\".");
		}

		public bool TryCreateDirectory(string path)
		{
			return Report(FileSystemOperations.TryCreateDirectory(path), "TryCreateDirectory", "Failed to create the directory \"" + path + "\".");
		}

		/// <summary>
		/// Copies the files of the directory, and with IncludeChildFolders its subdirectories, replacing existing
		/// files. Hidden subdirectories are copied only with IncludeHiddenFolders; subdirectories whose full path
		/// matches a SkipChildDirectoryPatterns expression are left out.
		/// </summary>
		public bool RobustCopyDirectory(string sourcePath, string destinationPath, RobustDirectoryCopyOptions options)
		{
			options = options ?? new RobustDirectoryCopyOptions();
			var skipPatterns = (options.SkipChildDirectoryPatterns ?? Enumerable.Empty<string>())
				.Select(p => new Regex(p, RegexOptions.IgnoreCase)).ToList();

			bool Copy(DirectoryInfo source, string destination)
			{
				if (!FileSystemOperations.TryCreateDirectory(destination))
				{
					return false;
				}

				foreach (FileInfo file in source.GetFiles())
				{
					if (!FileSystemOperations.RobustFileCopy(file.FullName, FileSystemOperations.CombinePath(destination, file.Name)))
					{
						return false;
					}
				}

				if (!options.IncludeChildFolders)
				{
					return true;
				}

				foreach (DirectoryInfo child in source.GetDirectories())
				{
					if ((!options.IncludeHiddenFolders && (child.Attributes & FileAttributes.Hidden) != 0)
						|| skipPatterns.Any(p => p.IsMatch(child.FullName)))
					{
						continue;
					}

					if (!Copy(child, FileSystemOperations.CombinePath(destination, child.Name)))
					{
						return false;
					}
				}

				return true;
			}

			OnDebug("Copying directory \"" + sourcePath + "\" to \"" + destinationPath + "\".");
			bool succeeded;
			try
			{
				var sourceDirectory = new DirectoryInfo(sourcePath);
				succeeded = sourceDirectory.Exists && Copy(sourceDirectory, destinationPath);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				OnDebug(ex);
				succeeded = false;
			}

			return Report(succeeded, "RobustCopyDirectory", "Failed to copy the directory \"" + sourcePath + "\" to \"" + destinationPath + "\".");
		}

		public bool RobustMoveDirectory(string sourcePath, string destinationPath, IEnumerable<string> excludedPathsFromSource)
		{
			var excluded = (excludedPathsFromSource ?? Enumerable.Empty<string>())
				.Select(p => Path.GetFullPath(FileSystemOperations.TrimEndSeparators(p))).ToList();

			bool IsExcluded(string path) => excluded.Any(e => string.Equals(e, path, StringComparison.OrdinalIgnoreCase));

			bool Move(DirectoryInfo source, string destination)
			{
				if (!FileSystemOperations.TryCreateDirectory(destination))
				{
					return false;
				}

				foreach (FileInfo file in source.GetFiles().Where(f => !IsExcluded(f.FullName)))
				{
					if (!FileSystemOperations.RobustFileMove(file.FullName, FileSystemOperations.CombinePath(destination, file.Name)))
					{
						return false;
					}
				}

				foreach (DirectoryInfo child in source.GetDirectories().Where(d => !IsExcluded(d.FullName)))
				{
					if (!Move(child, FileSystemOperations.CombinePath(destination, child.Name)))
					{
						return false;
					}

					if (!child.EnumerateFileSystemInfos().Any())
					{
						child.Delete();
					}
				}

				return true;
			}

			OnDebug("Moving directory \"" + sourcePath + "\" to \"" + destinationPath + "\".");
			bool succeeded;
			try
			{
				var sourceDirectory = new DirectoryInfo(sourcePath);
				succeeded = sourceDirectory.Exists && Move(sourceDirectory, destinationPath);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				OnDebug(ex);
				succeeded = false;
			}

			return Report(succeeded, "RobustMoveDirectory", "Failed to move the directory \"" + sourcePath + "\" to \"" + destinationPath + "\".");
		}

		private bool Report(bool succeeded, string errorId, string message)
		{
			if (!succeeded)
			{
				OnError(new ErrorData(new IOException(message), errorId, ErrorDataType.FileOperation, this));
			}

			return succeeded;
		}
	}
}
